/*
 * Moves a zombie toward a target, attacks it once in range, and handles particle hits, death and
 * respawn. Update runs a per-frame state machine keyed by ZombieAnimationNo. In it, delay is both
 * a countdown and, at 1000, a hold value that keeps the current state from timing out.
 * OnParticleCollision pushes hit and death states into that machine, and the death state starts
 * the Waite coroutine, which later resets the fields the machine reads. Counters and flags live on
 * the d component of the object named "Main Camera", which is looked up by name on each access.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerfullZombieMovement : MonoBehaviour
{

	public Transform target;
	public float dist;
	public float step;
	public float speed = 2;
	public float speed1 = 2;
	/// <summary>
	/// Distance at which the zombie locks into attacking. It is set to -40 once reached, so the
	/// check, which compares a non-negative distance, cannot fire again until Waite restores it.
	/// </summary>
	public int PlayerKillDist = 4;
	public int killAnimation = 3;
	public int ZombieAnimationNo = 2;
	public int ZombieAnimationNo1 = 2;
	public int DieChances = 1;
	/// <summary>
	/// Countdown in seconds, decremented in Update while unpaused; once it drops below zero the
	/// state becomes ZombieAnimationafterDamage. A value of 1000 holds a state, and hits are
	/// ignored while it is above zero.
	/// </summary>
	public float delay;
	public int ZombieAnimationafterDamage = 1;
	public int ZombieAnimationPause = 9;	
			public	bool ComeToTarget = true;
            /// <summary>
            /// Attack timer: an attack runs while it is at or below 2, and KillAfterDelay raises it
            /// to 5, so attacks repeat every 3 s of unpaused time.
            /// </summary>
            public  float killdelay = 3f;
			public  bool FollowTargetBool;
			public	Vector3 ZombiePosition;
			public	int HealthDecreaseValue = 5;
			/// <summary>
			/// These fields are static, so every instance shares one collider backup; each death
			/// overwrites it and Waite restores from it.
			/// </summary>
			public static float CenterX;
			public static float CenterY=0.42F;
			public static float CenterZ;
			
			public static float SizeX=0.3f;
			public static float SizeY=0.64f;
			public static float SizeZ=0.5f;
			public	bool TakeColliderInfo = true;
			public HeadShoot myscript;
			public bool NearToTarget;
			public bool StopAllTimes;
			public bool AttackInRange;
			public bool LastBigZombie;
			public float Radius;
			public float Height;
			public int DieChancesOnBomb = 2;
			/// <summary>
			/// Set while the last zombie is held by a pause; it also stops both timers from
			/// counting down until the pause ends.
			/// </summary>
			public bool StartBool;
			public int DeathAinmationNo = 6;
			public int DamageAinmationNo = 5;
			public AudioClip[] Sounds;
			public bool WaiteBool = true;
	public void Start()
	{
	}

	public void Update()
	{
		// Volume follows the camera's SoundBool every frame.
		if (GameObject.Find("Main Camera").GetComponent<d>().SoundBool==true)
		audio.volume=1;
		else
		audio.volume=0;
		// Pause handling applies only once CountZombiesQuantity reaches zero, and only to the
		// zombie flagged LastBigZombie. Pausing freezes it in the pause animation; unpausing
		// restores its speed and either the attack state or the ZombieAnimationNo1 state.
		if(GameObject.Find("Main Camera").GetComponent<d>().CountZombiesQuantity <=0){
			if(GameObject.Find("Main Camera").GetComponent<d>().PauseBool && LastBigZombie){
				speed = 0;
				delay = 1000;
				ZombieAnimationNo = ZombieAnimationPause;
				StartBool = true;
			}
			if(!GameObject.Find("Main Camera").GetComponent<d>().PauseBool && LastBigZombie && StartBool){
				speed = speed1;
				delay = 0;
				if(NearToTarget){
				ZombieAnimationNo = killAnimation;
				delay = 1000;
				}
				else ZombieAnimationNo = ZombieAnimationNo1;
				StartBool =false;
			}
		
		}
		
		if(!GameObject.Find("Main Camera").GetComponent<d>().PauseBool && !StartBool){
			delay -= UnityEngine.Time.deltaTime;
			killdelay -= UnityEngine.Time.deltaTime;
			StartBool = false;
		}
		
		BoxCollider _collider = GetComponent<BoxCollider>();

			Vector3 position = transform.position;
			position.y = -1.274262f;
			transform.position = position;
			Quaternion rotation = transform.rotation;
			rotation.x = 350;
			transform.rotation = rotation;
			transform.LookAt(target);
			// With speed 2 at 60 fps the step is about 0.033 units per frame, and MoveTowards
			// never carries the zombie past the target.
			step = speed * UnityEngine.Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position , target.position , step);
			dist =Vector3.Distance(target.position,transform.position);

			// Entering attack range sets delay to 1000 to hold the attack state. killdelay 2 lets
			// the first attack fire in this same frame when killAnimation is 3 or 7. The stored
			// position lets FollowTargetBool pin the zombie there.
			if(dist <= PlayerKillDist){
			delay = 1000;
			FollowTargetBool = true;			
			ZombieAnimationNo = killAnimation;
			killdelay = 2;
			ZombiePosition = transform.position;
			GameObject.Find("Main Camera").GetComponent<d>().PlayKillAnimation = true;
			GameObject.Find("Main Camera").GetComponent<d>().delay = 6;
			PlayerKillDist = -40;
			NearToTarget = true;
			}
		
		
		      	if(ZombieAnimationNo==1)
      				animation.Play("Walk");

			if(ZombieAnimationNo==2)
      				animation.Play("Run");

			// Each attack calls KillAfterDelay, which pushes killdelay to 5, so the next attack
			// waits until it counts back down to 2.
			if(ZombieAnimationNo==3 && killdelay<=2 )
			{
					animation.Play("Attack Jaw");
					GameObject.Find("Main Camera").GetComponent<d>().PlayerKillSoundAllow =true;
					ComeToTarget = false;
					speed = 0;
					step = 0;
					KillAfterDelay();
			}
			
			// Damage state lasts while delay, set to 0.5 on a hit, is still positive.
			if(ZombieAnimationNo==5 && delay >= 0)
			{
					animation.Play("Hit Front");
					if(NearToTarget&& delay <= 0.2f){
					AttackInRange= true;
					}
			}
			
			// Set when a zombie already beside the target is ending its 0.5 s hit reaction. It
			// sends the zombie back to attacking with a held delay instead of falling back to
			// ZombieAnimationafterDamage.
			if(AttackInRange){
			ZombieAnimationNo = killAnimation;
			delay = 1000;
			AttackInRange = false;
			}
			
			// First frame of death: plays the second clip in Sounds, backs the box collider up
			// into the static fields and shrinks it to zero. TakeColliderInfo limits this to once
			// per death.
			if(ZombieAnimationNo==6 && TakeColliderInfo)
			{
			audio.PlayOneShot(Sounds[1],1.0f);
			TakeColliderInfo = false;	
			CenterX = _collider.center.x;
			CenterY = _collider.center.y;
			CenterZ = _collider.center.z;
			
			SizeX = _collider.size.x;
			SizeY = _collider.size.y;
			SizeZ = _collider.size.z;
			
			_collider.center = new Vector3(0 , 0, 0);
			_collider.size = new Vector3(0 ,0 ,0);
			}
			
			// Death sets delay to 1000, so this block starts 0.5 s later; Death01 is played only
			// while delay is still at least 999.2, the first 0.3 s of this window.
			if(ZombieAnimationNo==6 && delay <= 999.5f){					
					StopZombie();
					if(delay >= 999.2f)
					animation.Play("Death01");
					// Waite is started once per death; its respawn sets WaiteBool again.
					if(WaiteBool){
					WaiteBool = false;
					StartCoroutine(Waite());
					}
			}
			
			if(ZombieAnimationNo==7 &&  killdelay <= 2)
			{
					animation.Play("Attack Head");
					ComeToTarget = false;
					GameObject.Find("Main Camera").GetComponent<d>().PlayerKillSoundAllow = true;
					speed = 0;
					step = 0;
					KillAfterDelay();
					GameObject.Find("Main Camera").GetComponent<d>().PlayKillAnimation = true;
					GameObject.Find("Main Camera").GetComponent<d>().delay = 5;
			}
			
			if(ZombieAnimationNo==8)
      				animation.Play("Creeping");
				
			if(ZombieAnimationNo==9)
      				animation.Play("Idle");				
					
			if(ZombieAnimationNo==10)
      				animation.Play("Looking up");
			
			// Ends timed states: 0.5 s after a hit the zombie switches to
			// ZombieAnimationafterDamage, which is Walk by default.
			if(delay < 0 )
			ZombieAnimationNo = ZombieAnimationafterDamage;
			// Overrides the MoveTowards result, so a zombie that reached attack range stays put
			// while LookAt still turns it toward the target.
			if(FollowTargetBool){
				transform.position = ZombiePosition;
			}
	}
	
	public void StopZombie(){
		gameObject.GetComponent<PowerfullZombieMovement>().speed = 0;
	}
	
	public void OnParticleCollision(GameObject collision)
	
		{		
			 // Damage applies only to objects tagged BigZombie with delay at or below zero, so
			 // hits during a hit reaction or a held state are ignored.
			 if(gameObject.tag == "BigZombie" && delay <=0){
				// Example: DieChances 15 with DieChancesOnBomb 2 falls to 1 after seven hits and
				// dies on the eighth; the default DieChances of 1 dies on the first hit.
				gameObject.GetComponent<PowerfullZombieMovement>().DieChances -= DieChancesOnBomb;			
				if(gameObject.GetComponent<PowerfullZombieMovement>().DieChances <=0){
					// A death decrements the camera's zombie count, then either sets GameWinBool
					// for the last zombie or adds one to KillsCounter.
					GameObject.Find("Main Camera").GetComponent<d>().CountZombiesQuantity = GameObject.Find("Main Camera").GetComponent<d>().CountZombiesQuantity - 1;
					if(gameObject.GetComponent<PowerfullZombieMovement>().LastBigZombie)
					GameObject.Find("Main Camera").GetComponent<d>().GameWinBool = true;
					else
					GameObject.Find("Main Camera").GetComponent<d>().KillsCounter = GameObject.Find("Main Camera").GetComponent<d>().KillsCounter + 1;
					gameObject.GetComponent<PowerfullZombieMovement>().StopZombie();
					gameObject.GetComponent<PowerfullZombieMovement>().ZombieAnimationNo = DeathAinmationNo;
					gameObject.GetComponent<PowerfullZombieMovement>().delay = 1000;
				}
				else{
					// Non-lethal hit: delay 0.5 times the hit reaction and blocks further hits
					// until it runs out, and the first clip in Sounds plays.
					gameObject.GetComponent<PowerfullZombieMovement>().delay = 0.5f;
					gameObject.GetComponent<PowerfullZombieMovement>().ZombieAnimationNo = DamageAinmationNo;
					audio.PlayOneShot(Sounds[0],1.0f);
				}
			}
			
		}
		
/// <summary>
/// Runs 3 s after being started from the death state. While the camera's StageZombiesQuantity is at
/// least 1 it consumes one and respawns the zombie; otherwise it destroys the object.
/// </summary>
public IEnumerator Waite(){
yield return new WaitForSeconds(3);

		if(GameObject.Find("Main Camera").GetComponent<d>().StageZombiesQuantity >=1){
			GameObject.Find("Main Camera").GetComponent<d>().StageZombiesQuantity --;
			gameObject.SetActive(false);
			Vector3 position = gameObject.transform.position;
			// Random.Range with int arguments excludes the maximum, so x is a whole number from
			// -12 to 7.
			position.x = Random.Range(-12, 8);
			gameObject.transform.position = position;
			position = gameObject.transform.position;
			position.z = Random.Range(-20, -25);
			gameObject.transform.position = position;
			gameObject.SetActive(true);
			BoxCollider boxCollider = GetComponent<BoxCollider>();
			boxCollider.center = new Vector3(CenterX,CenterY,CenterZ);
			boxCollider.size = new Vector3(SizeX,SizeY,SizeZ);
			boxCollider.isTrigger = true;
			// This state is overwritten by ZombieAnimationNo1 at the end. The other resets give
			// DieChances 15, a 15-unit attack range and full speed, and re-enable the collider
			// backup and Waite for the next death.
			gameObject.GetComponent<PowerfullZombieMovement>().ZombieAnimationNo = 2;
			gameObject.GetComponent<PowerfullZombieMovement>().DieChances = 15;
			gameObject.GetComponent<PowerfullZombieMovement>().delay = 0;
			gameObject.GetComponent<PowerfullZombieMovement>().WaiteBool = true;
			gameObject.GetComponent<PowerfullZombieMovement>().ComeToTarget = true;			
			gameObject.GetComponent<PowerfullZombieMovement>().speed = gameObject.GetComponent<PowerfullZombieMovement>().speed1;
			gameObject.GetComponent<PowerfullZombieMovement>().TakeColliderInfo = true;
			gameObject.GetComponent<PowerfullZombieMovement>().NearToTarget = false;
			gameObject.GetComponent<PowerfullZombieMovement>().FollowTargetBool = false;
			gameObject.GetComponent<PowerfullZombieMovement>().PlayerKillDist = 15;
			gameObject.GetComponent<PowerfullZombieMovement>().dist = 15;
			gameObject.GetComponent<PowerfullZombieMovement>().ZombieAnimationNo = gameObject.GetComponent<PowerfullZombieMovement>().ZombieAnimationNo1;
		}
		else{
		   Destroy(this.gameObject);
		   Vector3 position = gameObject.transform.position;
		   position.x = Random.Range(-12, 8);
		   gameObject.transform.position = position;
		   position = gameObject.transform.position;
		   position.z = Random.Range(-20, -25);
		   gameObject.transform.position = position;
		   gameObject.GetComponent<PowerfullZombieMovement>().speed = 0;	
			gameObject.GetComponent<PowerfullZombieMovement>().ComeToTarget = false;
			gameObject.GetComponent<PowerfullZombieMovement>().FollowTargetBool = false;
			gameObject.GetComponent<PowerfullZombieMovement>().NearToTarget = false;
		}

}

/// <summary>
/// Lowers the static d.health by HealthDecreaseValue, clamped at zero, and restarts the attack
/// timer at 5, so the next attack comes 3 s later.
/// </summary>
public void KillAfterDelay(){
	d.health = d.health - HealthDecreaseValue;
	if(d.health <= 0)
	d.health = 0;
	killdelay = 5;
}
}
