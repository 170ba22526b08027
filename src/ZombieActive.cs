/*
 * Each frame sets this object's audio volume to 1 or 0 from the MusicBool flag on the Main
 * Camera's d component. When ActivePowerfullZombiesBool is raised, it is handled once. If the
 * object named PowerfullZombie has its PowerfullZombieMovement marked LastBigZombie, that zombie
 * gets speed1 back as its speed and ComeToTarget set; then the flag is cleared.
 */
using UnityEngine;

public class ZombieActive : MonoBehaviour {
	
	public GameObject[] ZombiesArray;
	public bool ActivePowerfullZombiesBool, ActivePowerFullTexture = true;
	public GameObject obj;
	public static Rect PowerfulZombieRect;
	public GameObject[] ZombieQuantity, PowerFullZombies;
	
	void Start () 
	{		
		
		// A fixed screen rectangle at x 450, y 100, 500 wide and 300 high, shared through a static
		// field.
		PowerfulZombieRect = new Rect(450, 100, 500, 300);
	}
	
	void Update () 
	{
		if (( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).MusicBool == true)
			audio.volume = 1;
		else
			audio.volume = 0;
			
		if (ActivePowerfullZombiesBool ) 
		{
			if ( ( (PowerfullZombieMovement) GameObject.Find("PowerfullZombie").GetComponent(typeof(PowerfullZombieMovement))).LastBigZombie)
			{
				( (PowerfullZombieMovement) GameObject.Find("PowerfullZombie").GetComponent(typeof(PowerfullZombieMovement))).speed 
					= ( (PowerfullZombieMovement) GameObject.Find("PowerfullZombie").GetComponent(typeof(PowerfullZombieMovement))).speed1;
				( (PowerfullZombieMovement) GameObject.Find("PowerfullZombie").GetComponent(typeof(PowerfullZombieMovement))).ComeToTarget 
					= true;
			}//if ( ( (PowerfullZombieMovement) GameObject.Find("PowerfullZombie").GetComponent(typeof(PowerfullZombieMovement))).LastBigZombie)
			ActivePowerfullZombiesBool = false;
		}//if (ActivePowerfullZombiesBool)
		
		if (!( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).GamePlayAllow)
		{
		}
		
	}//update
}
