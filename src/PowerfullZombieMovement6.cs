/*
 * Drives one large zombie: each frame it keeps the body on the ground, walks toward target and
 * uses ZombieAnimationNo to pick the clip and what follows. The float delay is a countdown shared
 * by all states: 1000 holds a state, and a value below zero drops to ZombieAnimationafterDamage.
 * Particle hits start either a short hit reaction or a death. A death leads through the crawl
 * state to the Waite coroutine, which respawns the zombie or parks it. Reaching PlayerKillDist
 * starts repeated strikes that lower health through KillAfterDelay, and the zombie counts and win
 * state sit on the d component of the Main Camera object.
 */
using UnityEngine;
using System.Collections;

public class PowerfullZombieMovement6 : MonoBehaviour {
	
	public Transform target;
	/// <summary>
	/// speed is the current move rate, and speed1 holds the rate restored after pauses and
	/// respawns.
	/// </summary>
	public float dist, step, speed = 2, speed1 = 2;
	public int PlayerKillDist = 4;
	/// <summary>
	/// ZombieAnimationNo selects the state in Update: 1 Walk01, 2 QuickWalk, 3 and 7 attacks, 5 hit
	/// reaction, 6 death and crawl, 8 Walk02, 9 Idle01, 10 Idle02.
	/// </summary>
	public int killAnimation = 3, ZombieAnimationNo = 2, ZombieAnimationNo1 = 2, DieChances = 1;
	public float delay;
	public int ZombieAnimationafterDamage = 1;
	public int ZombieAnimationPause = 9;
	public bool ComeToTarget = true;
	public float killdelay = 3;
	public bool FollowTargetBool;
	public Vector3 ZombiePosition;		
	public int HealthDecreaseValue = 5;
	public static float CenterX;
	public static float CenterY = 0.42f;
	public static float CenterZ; 
	public static float SizeX = 0.3f;
	public static float SizeY = 0.64f;
	public static float SizeZ = 0.5f;
	public bool TakeColliderInfo = true;
	public HeadShoot myscript;
	public bool NearToTarget, StopAllTimes, AttackInRange, LastBigZombie;
	public float Radius, Height;
	public int DieChancesOnBomb = 2;
	public bool StartBool;
	public bool WaiteBool = true;
	
	void Start () 
	{
		
	}
	
	void Update (){
		// The pause flag is followed only once CountZombiesQuantity is zero or less, and only by
		// the last big zombie. Pausing freezes it in idle state 9 and sets StartBool; the first
		// unpaused frame after that restores speed1 and either the attack or the walk, then clears
		// StartBool so the restore runs once.
		if ( ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d)) ).CountZombiesQuantity <= 0 ) 
		{
			if (  ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d)) ).PauseBool && LastBigZombie)
			{
				speed = 0;
				delay = 1000;
				ZombieAnimationNo = ZombieAnimationPause;
				StartBool = true;
			}
			
			if ( !( (d) GameObject.Find ("Main Camera").GetComponent (typeof(d)) ).PauseBool && LastBigZombie && StartBool)
			{
				speed = speed1;
				delay = 0;
				if(NearToTarget)
				{
					ZombieAnimationNo = killAnimation;
					delay = 1000;
				}
				else
					ZombieAnimationNo = ZombieAnimationNo1;
				StartBool = false;
			}
		}
		
		// Countdowns advance only while unpaused and StartBool is clear, so a pause freezes both
		// delay and killdelay.
		if (!( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).PauseBool && !StartBool)
		{
			delay -= UnityEngine.Time.deltaTime;
			killdelay -= UnityEngine.Time.deltaTime;
			StartBool = false;
		}
		
		Vector3 position = transform.position;
		// Height is forced to -0.08 every frame, so the zombie stays on the ground wherever
		// MoveTowards moves it.
		position.y = -0.08f;
		transform.position = position;
		Quaternion rotation = transform.rotation;
		rotation.x = 350;
		transform.rotation = rotation;
		transform.LookAt (target);
		step = speed * UnityEngine.Time.deltaTime;
		// MoveTowards never passes the target, and step is speed times frame time, so a speed of 0
		// leaves the zombie in place.
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		dist = Vector3.Distance (target.position, transform.position);
		
		// Worked case: at 3.5 units from the target with PlayerKillDist 4, this fires once, locks
		// the position and starts the attack with killdelay 2. It then sets PlayerKillDist to -40,
		// which no distance can reach, so it cannot fire again until Waite resets it to 4.
		if (dist <= PlayerKillDist) 
		{
			delay = 1000;
			FollowTargetBool = true;
			ZombieAnimationNo = killAnimation;
			killdelay = 2f;
			ZombiePosition = transform.position;			
			( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).PlayKillAnimation = true;
			( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).delay = 6;
			PlayerKillDist = -40;
			NearToTarget = true;
		}

		if (ZombieAnimationNo == 1)
			animation.Play ("Walk01");
		
		if (ZombieAnimationNo == 2)
			animation.Play ("QuickWalk");

		if (ZombieAnimationNo == 3) 
		{
			// KillAfterDelay sets killdelay to 5, and the countdown must fall back to 2, so a
			// strike repeats every 3 unpaused seconds; with HealthDecreaseValue 5, health of 20
			// goes 15, 10, 5, 0.
			if (killdelay <= 2)
			{
				animation.Play ("Attack01");
				ComeToTarget = false;
				speed = 0f;
				step = 0f;
				KillAfterDelay ();
			}
		}

		if (ZombieAnimationNo == 5)
		{
			if (delay >= 0)
			{
				animation.Play ("Hit02");
				// A hit reaction that starts near the target hands back to the attack state in its
				// last 0.2 seconds, instead of falling to the damage state.
				if ( NearToTarget && delay <= 0.2f)
				{
					AttackInRange = true;
				}
			}
		}
		
		if ( AttackInRange )
		{
			ZombieAnimationNo = killAnimation;
			delay = 1000f;
			AttackInRange = false;
		}

		// On the first frame of death the capsule's radius and height are saved and set to zero.
		// TakeColliderInfo stops a later frame from overwriting the saved size with zeros before
		// Waite restores it.
		if ( ZombieAnimationNo == 6 && TakeColliderInfo == true) 
		{
			TakeColliderInfo = false;
			CapsuleCollider curveCollider = GetComponent(typeof(CapsuleCollider)) as CapsuleCollider;
			Radius = curveCollider.radius;
			Height = curveCollider.height;			
			curveCollider.radius = 0;
			curveCollider.height = 0;
		}
		
		// Fires once delay has ticked 0.5 seconds below 1000; Waite is started once per death and
		// its respawn sets WaiteBool again.
		if (ZombieAnimationNo == 6 && delay <= 999.5f )
		{
			StopZombie ();
			animation.Play ("Crawl");
			if (WaiteBool)
			{
				WaiteBool = false;
				StartCoroutine(Waite());
			}
		}

		if (ZombieAnimationNo == 7) 
		{
			if (killdelay <= 2)
			{
				animation.Play ("Attack02");
				ComeToTarget = false;
				speed = 0f;
				step = 0f;
				KillAfterDelay ();
				( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).PlayKillAnimation = true;
				( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).delay = 5;			
				
				
			}
		}
		
		if (ZombieAnimationNo == 8)
		{
			animation.Play ("Walk02");
		}

		if (ZombieAnimationNo == 9)
		{
			animation.Play ("Idle01");
		}

		if (ZombieAnimationNo == 10)
		{
			animation.Play ("Idle02");		
		}
		
		// A countdown below zero falls back to ZombieAnimationafterDamage, 1 by default; this is
		// how a 0.5-second hit reaction ends.
		if (delay < 0)
					ZombieAnimationNo = ZombieAnimationafterDamage;

		if (FollowTargetBool)
			transform.position = ZombiePosition;



		
	}

	public virtual void StopZombie ()
	{
		speed = 0f; 
	}
	
	void OnParticleCollision (GameObject collision)
	{
		print("BigZombie6");
		// delay must be 0 or less, so hits are ignored during a hit reaction, an attack or a
		// death, since each of these holds delay above zero.
		if (gameObject.tag == "BigZombie" && delay <= 0)
		{
			( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).DieChances = 
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).DieChances - DieChancesOnBomb ;
			
			if ( ( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).DieChances <= 0)
			{
				( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).CountZombiesQuantity =
					 ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).CountZombiesQuantity - 1;
				
				if ( ( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).LastBigZombie )
					( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).GameWinBool = true;
				else
					( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).KillsCounter =
						 ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).KillsCounter + 1;				
				
				
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).StopZombie();
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ZombieAnimationNo = 6;
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).delay = 1000;


			}
			else
			{
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).delay = 0.5f;
				( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ZombieAnimationNo = 5;
			}
		}
		
	}
	
	public virtual IEnumerator Waite(){
		yield return new WaitForSeconds (3);

	// If stage zombies remain, one is spent and the object is deactivated, moved to a random x and
	// z, and reactivated. It then gets its saved collider size back and its state fields reset,
	// ending in ZombieAnimationNo1.
	if ( ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).StageZombiesQuantity >= 1)
	{
		
		( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).StageZombiesQuantity =
			( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).StageZombiesQuantity - 1;

		gameObject.SetActive (false);

		float x = Random.Range (-12,8);
		
		Vector3 position = gameObject.transform.position;
		position.x = x;
		gameObject.transform.position = position;
		
		float z = Random.Range (-20,-25);
		
		position = gameObject.transform.position;
		position.z = z;
		gameObject.transform.position = position;
		
		gameObject.SetActive (true);
				
		CapsuleCollider capsuleCollider = (CapsuleCollider) GetComponent(typeof(CapsuleCollider));
		capsuleCollider.radius = Radius;
		capsuleCollider.height = Height;
		capsuleCollider.isTrigger = true;
		gameObject.collider.isTrigger = true;
		
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ZombieAnimationNo = 1;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).DieChances = 2;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).delay = 0;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).WaiteBool = true;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ComeToTarget = true;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).speed 
			= ( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).speed1;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).TakeColliderInfo = true;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).NearToTarget = false;
		
		
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).FollowTargetBool = false;
		
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).PlayerKillDist = 4; 
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).dist = 4;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ZombieAnimationNo 
			= ( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ZombieAnimationNo1;
		

	}//if ( ( (d)GameObject.Find ("Main Camera").GetComponent (typeof(d))).StageZombiesQuantity >= 1)
else
	{
		// With no stage zombies left, it is moved off the same way but stays at speed 0 in state
		// 6; WaiteBool stays false, so Update only replays the crawl.
		float x = Random.Range (-12,8);
		
		Vector3 position = gameObject.transform.position;
		position.x = x;
		gameObject.transform.position = position;
		
		float z = Random.Range (-20,-25);
		
		position = gameObject.transform.position;
		position.z = z;
		gameObject.transform.position = position;

		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).speed = 0;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).ComeToTarget = false;

		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).FollowTargetBool = false;
		( (PowerfullZombieMovement6) gameObject.GetComponent(typeof(PowerfullZombieMovement6))).NearToTarget = false;
		
		
	}		
	}//ienumerator waite
	
	public virtual void KillAfterDelay ()
	{
		
		// d.health is static, so each strike lowers one shared value, and the value is floored at
		// 0.
		d.health = d.health - HealthDecreaseValue;
		if (d.health <= 0)
			d.health = 0;
		killdelay = 5;
	}
	
}
