/*
 * Holds no behaviour: only an empty constructor and an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class GrnadeCollision : MonoBehaviour 
{

	public GrnadeCollision(){
	}
	
	public virtual void Main(){
	}
}
