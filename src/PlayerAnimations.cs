/*
 * Plays the Fire or Reload clip when its flag is set, then clears the flag so each request starts
 * the clip once.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerAnimations : MonoBehaviour
{	
	public bool PlayerFireAnimation;
	public bool GunReloadBool;
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
		if(PlayerFireAnimation)
		{
			animation.Play("Fire");
			PlayerFireAnimation=false;
		}
		if(GunReloadBool)
		{
			animation.Play("Reload");
			GunReloadBool=false;
		}
	}
	
	public void OnGUI ()
	{
	}
}
