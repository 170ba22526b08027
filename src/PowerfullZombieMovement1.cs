/*
 * Moves a zombie toward a target, attacks it in range, and turns particle hits into a hit reaction
 * or a death. Update steps a state machine keyed by ZombieAnimationNo, timed by delay and
 * killdelay; a delay of 1000 holds a state. A death shrinks the capsule collider and starts Waite.
 * After 3 s, Waite either respawns the zombie at a random spot with its fields reset or leaves it
 * stopped in place. Counters and flags are read and written on the d component of the object named
 * "Main Camera", found by name on each use.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerfullZombieMovement1 : MonoBehaviour
{

	public Transform target;
	public float dist;
	public float step;
	public float speed = 2;
	public float speed1 = 2;
	/// <summary>
	/// Attack range; set to -40 when reached so the distance check cannot fire again until Waite
	/// sets it back to 4.
	/// </summary>
	public int PlayerKillDist = 4;
	public int killAnimation = 3;
	public int ZombieAnimationNo = 2;
	public int ZombieAnimationNo1 = 2;
	public int DieChances = 1;
	/// <summary>
	/// Countdown in seconds: 0.5 after a hit, 1000 to hold a state; below zero it switches the
	/// state to ZombieAnimationafterDamage.
	/// </summary>
	public float delay;
	public int ZombieAnimationafterDamage = 1;
	public int ZombieAnimationPause = 9;	
			public	bool ComeToTarget = true;
            /// <summary>
            /// Attacks run while this is at or below 2; KillAfterDelay raises it to 5, giving one
            /// attack per 3 s of unpaused time.
            /// </summary>
            public  float killdelay = 3f;
			public  bool FollowTargetBool;
			public	Vector3 ZombiePosition;
			public	int HealthDecreaseValue = 5;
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
			/// <summary>
			/// Unlike a static backup, these instance fields hold this zombie's own capsule size
			/// between death and respawn.
			/// </summary>
			public float Radius;
			public float Height;
			public int DieChancesOnBomb = 2;
			public bool StartBool;
			public bool WaiteBool = true;
	public void Start()
	{
	}

	public void Update()
	{
			// Only the LastBigZombie, and only after CountZombiesQuantity reaches zero, is frozen
			// by the camera's pause and restored afterward.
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
		
		// StartBool, set during a pause, also stops both timers here until the unpause branch
		// clears it.
		if(!GameObject.Find("Main Camera").GetComponent<d>().PauseBool && !StartBool){
			delay -= UnityEngine.Time.deltaTime;
			killdelay -= UnityEngine.Time.deltaTime;
			StartBool = false;
		}
		
				CapsuleCollider _collider2 = GetComponent<CapsuleCollider>();
				

			Vector3 position = transform.position;
			position.y = -0.08f;
			transform.position = position;
			Quaternion rotation = transform.rotation;
			rotation.x = 350;
			transform.rotation = rotation;
			transform.LookAt(target);
			step = speed * UnityEngine.Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position , target.position , step);
			dist =Vector3.Distance(target.position,transform.position);
	
			// On reaching range, delay 1000 holds the attack state and killdelay 2 lets the first
			// attack run in this same frame when killAnimation is 3 or 7.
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
      				animation.Play("Walk01");

			if(ZombieAnimationNo==2)
      				animation.Play("QuickWalk");

			// Each attack lowers the static d.health through KillAfterDelay.
			if(ZombieAnimationNo==3 && killdelay<=2 )
			{
					animation.Play("Attack01");
					ComeToTarget = false;
					speed = 0;
					step = 0;
					KillAfterDelay();
			}
			
			// Hit reaction lasts while delay, set to 0.5 by a hit, is not yet negative.
			if(ZombieAnimationNo==5 && delay >= 0)
			{
					animation.Play("Hit02");
					if(NearToTarget&& delay <= 0.2f){
					AttackInRange= true;
					}
			}
			
			// A zombie already at the target goes back to attacking after its hit reaction instead
			// of dropping to ZombieAnimationafterDamage.
			if(AttackInRange){
			ZombieAnimationNo = killAnimation;
			delay = 1000;
			AttackInRange = false;
			}
			
			
			
			// Once per death, the capsule size is saved and then zeroed; Waite puts it back on
			// respawn.
			if(ZombieAnimationNo==6 && TakeColliderInfo)
			{
			TakeColliderInfo = false;
			
			Radius = _collider2.radius;
			Height = _collider2.height;
			_collider2.radius = 0;
		    _collider2.height = 0;
			}
			
			// Runs each frame from 0.5 s after death; Waite is started once per death and its
			// respawn sets WaiteBool again.
			if(ZombieAnimationNo==6 && delay <= 999.5f){					
					StopZombie();
					// Crawl is requested every frame of the death window.
					animation.Play("Crawl");
					if(WaiteBool){
					WaiteBool = false;
					StartCoroutine(Waite());
					}
			}
			
			// Same attack as state 3, but it also sets the camera's PlayKillAnimation and its
			// delay to 5 each time it fires.
			if(ZombieAnimationNo==7 &&  killdelay <= 2)
			{
					animation.Play("Attack02");
					ComeToTarget = false;
					speed = 0;
					step = 0;
					KillAfterDelay();
					GameObject.Find("Main Camera").GetComponent<d>().PlayKillAnimation = true;
					GameObject.Find("Main Camera").GetComponent<d>().delay = 5;
			}
			
			if(ZombieAnimationNo==8)
      				animation.Play("Walk02");
				
			if(ZombieAnimationNo==9)
      				animation.Play("Idle01");				
					
			if(ZombieAnimationNo==10)
      				animation.Play("Idle02");
			
			if(delay < 0 )
			ZombieAnimationNo = ZombieAnimationafterDamage;
			// Holds the zombie at the stored position after MoveTowards, while LookAt keeps it
			// facing the target.
			if(FollowTargetBool){
				transform.position = ZombiePosition;
			}
	}
	
	public void StopZombie(){
		gameObject.GetComponent<PowerfullZombieMovement1>().speed = 0;
	}
	
	public void OnParticleCollision(GameObject collision)
	
		{		
			 // Only BigZombie-tagged objects with delay at or below zero take damage, so hits
			 // during a hit reaction or a held state are ignored.
			 if(gameObject.tag == "BigZombie" && delay <=0){
				// Example: after respawn DieChances is 2, and with DieChancesOnBomb 2 it drops to
				// 0, so the first hit kills.
				gameObject.GetComponent<PowerfullZombieMovement1>().DieChances -= DieChancesOnBomb;			
				if(gameObject.GetComponent<PowerfullZombieMovement1>().DieChances <=0){
					GameObject.Find("Main Camera").GetComponent<d>().CountZombiesQuantity = GameObject.Find("Main Camera").GetComponent<d>().CountZombiesQuantity - 1;
					if(gameObject.GetComponent<PowerfullZombieMovement1>().LastBigZombie)
					GameObject.Find("Main Camera").GetComponent<d>().GameWinBool = true;
					else
					GameObject.Find("Main Camera").GetComponent<d>().KillsCounter = GameObject.Find("Main Camera").GetComponent<d>().KillsCounter + 1;
					gameObject.GetComponent<PowerfullZombieMovement1>().StopZombie();
					gameObject.GetComponent<PowerfullZombieMovement1>().ZombieAnimationNo = 6;
					// Delay 1000 makes the death branch start 0.5 s later.
					gameObject.GetComponent<PowerfullZombieMovement1>().delay = 1000;
				}
				else{
					gameObject.GetComponent<PowerfullZombieMovement1>().delay = 0.5f;
					gameObject.GetComponent<PowerfullZombieMovement1>().ZombieAnimationNo = 5;
				}
			}
			
		}
		
/// <summary>
/// Three seconds after death: respawns while the camera's StageZombiesQuantity is at least 1,
/// consuming one; otherwise it only moves the zombie and stops it.
/// </summary>
public IEnumerator Waite(){
yield return new WaitForSeconds(3);

		if(GameObject.Find("Main Camera").GetComponent<d>().StageZombiesQuantity >=1){
			GameObject.Find("Main Camera").GetComponent<d>().StageZombiesQuantity --;
			gameObject.SetActive(false);
			Vector3 position = gameObject.transform.position;
			// Integer Random.Range excludes the maximum, so x is from -12 to 7.
			position.x = Random.Range(-12, 8);
			gameObject.transform.position = position;
			position = gameObject.transform.position;
			position.z = Random.Range(-20, -25);
			gameObject.transform.position = position;
			gameObject.SetActive(true);
			CapsuleCollider capsuleCollider = GetComponent<CapsuleCollider>();
			capsuleCollider.radius = Radius;
			capsuleCollider.height = Height;
			capsuleCollider.isTrigger = true;
			this.gameObject.collider.isTrigger = true;
			// This state is replaced by ZombieAnimationNo1 at the end. The resets give DieChances
			// 2, attack range 4, full speed, and re-arm the collider backup and Waite.
			gameObject.GetComponent<PowerfullZombieMovement1>().ZombieAnimationNo = 1;
			gameObject.GetComponent<PowerfullZombieMovement1>().DieChances = 2;
			gameObject.GetComponent<PowerfullZombieMovement1>().delay = 0;
			gameObject.GetComponent<PowerfullZombieMovement1>().WaiteBool = true;
			gameObject.GetComponent<PowerfullZombieMovement1>().ComeToTarget = true;			
			gameObject.GetComponent<PowerfullZombieMovement1>().speed = gameObject.GetComponent<PowerfullZombieMovement1>().speed1;
			gameObject.GetComponent<PowerfullZombieMovement1>().TakeColliderInfo = true;
			gameObject.GetComponent<PowerfullZombieMovement1>().NearToTarget = false;
			gameObject.GetComponent<PowerfullZombieMovement1>().FollowTargetBool = false;
			gameObject.GetComponent<PowerfullZombieMovement1>().PlayerKillDist = 4;
			gameObject.GetComponent<PowerfullZombieMovement1>().dist = 4;
			gameObject.GetComponent<PowerfullZombieMovement1>().ZombieAnimationNo = gameObject.GetComponent<PowerfullZombieMovement1>().ZombieAnimationNo1;
		}
		else{
		   // WaiteBool stays false in this branch, so the death block does not start Waite again.
		   Vector3 position = gameObject.transform.position;
		   position.x = Random.Range(-12, 8);
		   gameObject.transform.position = position;
		   position = gameObject.transform.position;
		   position.z = Random.Range(-20, -25);
		   gameObject.transform.position = position;
		   gameObject.GetComponent<PowerfullZombieMovement1>().speed = 0;	
			gameObject.GetComponent<PowerfullZombieMovement1>().ComeToTarget = false;
			gameObject.GetComponent<PowerfullZombieMovement1>().FollowTargetBool = false;
			gameObject.GetComponent<PowerfullZombieMovement1>().NearToTarget = false;
		}

}

/// <summary>
/// Subtracts HealthDecreaseValue from the static d.health, clamped at zero, and sets killdelay to 5
/// so the next attack comes after 3 s.
/// </summary>
public void KillAfterDelay(){
	d.health = d.health - HealthDecreaseValue;
	if(d.health <= 0)
	d.health = 0;
	killdelay = 5;
}
}
