/*
 * Keeps this object's audio in step with the music setting: each frame it finds the object named
 * Extra, reads MainMenue.MusicBool, and sets volume to 1 or 0.
 */
using System;
using UnityEngine;

[Serializable]
public class r1 : MonoBehaviour
{	
	public static Survival SurvivalObject;
	public static MainMenue MainMenueObject;
	
	public void Start ()
	{
		SurvivalObject=(Survival)GameObject.Find("Extra").GetComponent(typeof(Survival));
		MainMenueObject=(MainMenue)GameObject.Find("Extra").GetComponent(typeof(MainMenue));
	}
	
	public void Update ()
	{
		if(((MainMenue)GameObject.Find("Extra").GetComponent(typeof(MainMenue))).MusicBool)
		audio.volume=1;
		else
		audio.volume=0;
	}
}
