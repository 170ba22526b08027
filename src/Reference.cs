/*
 * On start, stores the PlayerAnimations component of the object named Player in a static field;
 * the other two static fields are not set here.
 */
using UnityEngine;

public class Reference : MonoBehaviour {
	
	public static ZombieMovement ZombieMovementObject;
	public static PlayerAnimations PlayerAnimationsObject;
	public static d PlayerFireObject;
	
	void Start () 
	{
		PlayerAnimationsObject = (PlayerAnimations)GameObject.Find ("Player").GetComponent (typeof(PlayerAnimations));
	}
	
	void Update () 
	{
		
	}
}
