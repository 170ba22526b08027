/*
 * Every frame asks Unity to destroy this object four seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyZombieNewDeath : MonoBehaviour
{
public DestroyZombieNewDeath(){
}

public virtual void Start(){
}

public virtual void Update(){
Destroy(gameObject, 4);
}

public virtual void Main(){
}
}
