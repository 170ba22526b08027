/*
 * Drives one enemy every frame. It pins the enemy's height, turns it toward a target and walks it
 * there, at a speed plus a shared time bonus. It then plays an animation chosen by the integer
 * code in ZombieAnimationNo. Most steps read or write the CatchSwitchScript on the "Main Camera"
 * object, which holds the pause and mode flags, the kill and remaining-enemy counters, the speed
 * bonus and player health. The timers delay, killdelay and delay2 tick only while unpaused and
 * gate each state change; setting delay to 1000 holds a state. Particle hits or leaving the kill
 * box lead to the death state, after which Waite either respawns the enemy at a random spot or
 * destroys it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

[System.Serializable]
public class ZombieMovement : MonoBehaviour
{
    /// <summary>
    /// Must be assigned, because Update reads its position every frame to turn, move and measure
    /// distance.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Distance to target, recomputed each frame after moving and compared with PlayerKillDist.
    /// </summary>
    public float dist;
    public float step;
    /// <summary>
    /// Live speed: zeroed by StopZombie and the attack states, and refilled from speed1 on respawn.
    /// </summary>
    public float speed = 2;
    public float speed1 = 2;
    /// <summary>
    /// Reach distance. It is set to -40 once reached, and because a distance is never negative the
    /// reach check stays off until Waite restores DistFromZDino.
    /// </summary>
    public int PlayerKillDist = 4;
    public int killAnimation = 3;
    /// <summary>
    /// State code: 1 walk, 2 run, 3 head attack, 5 hit, 6 death, 7 tail attack, 8 start jump, 9
    /// idle, 10 jaw attack, 11 looking up.
    /// </summary>
    public int ZombieAnimationNo = 2;
    public int ZombieAnimationNo1 = 2;
    /// <summary>
    /// Hits left before death; each particle hit subtracts DieChancesOnBomb, and DieChances1 is the
    /// refill value on respawn.
    /// </summary>
    public int DieChances = 1;
    public int DieChances1 = 1;
    /// <summary>
    /// Once negative, the state falls back to ZombieAnimationafterDamage. A value of 1000 keeps the
    /// current state for the rest of the round in practice.
    /// </summary>
    public float delay;
    public int ZombieAnimationafterDamage = 1;
    public int ZombieAnimationPause = 9;
    public bool ComeToTarget = true;
    /// <summary>
    /// Attack states act only while this is 2 or less. KillAfterDelay raises it to 5, so attacks
    /// repeat every 3 unpaused seconds.
    /// </summary>
    public float killdelay = 3f;
    /// <summary>
    /// When true, the end of Update snaps the position back to ZombiePosition, cancelling that
    /// frame's movement.
    /// </summary>
    public bool FollowTargetBool = false;
    public Vector3 ZombiePosition;
    public int HealthDecreaseValue = 5;
    /// <summary>
    /// Static, so every enemy shares one saved collider center; each death overwrites it, and each
    /// respawn restores from it.
    /// </summary>
    static public float CenterX, CenterY = 0.42f, CenterZ;
    static public float SizeX = 0.3f, SizeY = 0.64f, SizeZ = 0.5f;
    /// <summary>
    /// Lets the one-time death setup run only once per death; Waite sets it back to true.
    /// </summary>
    public bool TakeColliderInfo = true;
    public HeadShoot myscript;
    /// <summary>
    /// Set once the target is reached, so a hit that wears off near the target turns into an
    /// attack.
    /// </summary>
    public bool NearToTarget = false;
    public bool StopAllTimes = false;
    public bool AttackInRange = false;
    public int DieChancesOnBomb = 1;
    public float ZAxisLowerLimit = -20.07546f;
    public float ZAxisUpperLimit = -50.07546f;
    /// <summary>
    /// Index 0 plays on a non-fatal hit, index 1 on death.
    /// </summary>
    public AudioClip[] Sounds;
    /// <summary>
    /// Particle hits count only while this is 0 or less. Death sets it to 1000, blocking further
    /// hits, and respawn sets it to 0.
    /// </summary>
    public float delay2 = 0;
    public bool SurvivalZombie = true;
    public bool RescueZombie = false;
    public Transform ZombieNewDeathPrefabe;
    public bool ZombieNewDeathPrefabebool = true;
    /// <summary>
    /// When true, Waite respawns without its 3-second wait.
    /// </summary>
    public bool ZombieNewDeathbool = false;
    public float XAxisLowerLimit = -12;
    public float XAxisUpperLimit = 8;
    /// <summary>
    /// Corners of the kill box; an enemy outside it on X or Z is counted as killed.
    /// </summary>
    public float XAxisLowerAautomaticKill = -14.4f;
    public float XAxisUpperAautomaticKill = 12;
    public float ZAxisLowerAautomaticKill = -67;
    public float ZAxisUpperAautomaticKill = 13;
    public float ZombieYAxis = -0.34f;
    public float ZombieXRotation = 350;
    /// <summary>
    /// Code written on death; the death blocks below test for 6.
    /// </summary>
    public int DeathAinmationNo = 6;
    public int DamageAinmationNo = 5;
    /// <summary>
    /// False mutes the death sound in Rescue or Arcade mode; the death block sets it back to true.
    /// </summary>
    public bool ZombieDeathSoundAllow = true;
    public int DistFromZDino = 1;
    /// <summary>
    /// Guards the death block so that it starts Waite only once.
    /// </summary>
    public bool WaiteBool = true;

    void Start()
    {
    }

    void Update()
    {

        // Volume follows the global sound switch each frame.
        if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().SoundBool)
        {
            GetComponent<AudioSource>().volume = 1;
        }
        else
        {
            GetComponent<AudioSource>().volume = 0;
        }

        // After a win in Rescue or Arcade mode, zeroing the stage quantity makes any running Waite
        // destroy its enemy instead of respawning it.
        if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean && GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().GameWinBool)
        {
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().StageZombiesQuantity = 0;
            Destroy(this.gameObject);
        }

        if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean && GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().GameWinBool)
        {
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().StageZombiesQuantity = 0;
            Destroy(this.gameObject);
        }

        // Outside this box the enemy counts as a kill, once: DieChances 0 marks it dead until
        // respawn.
        if (transform.position.z > ZAxisLowerAautomaticKill && transform.position.z < ZAxisUpperAautomaticKill && transform.position.x > XAxisLowerAautomaticKill && transform.position.x < XAxisUpperAautomaticKill)
        {
        }
        else if (DieChances > 0)
        {
            // DieChances already 0 from a particle hit skips this branch, so the kill is never
            // counted twice.
            delay = 1000;
            ZombieAnimationNo = DeathAinmationNo; //Death
            DieChances = 0;
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().KillsCounter = GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().KillsCounter + 1;
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().CountZombiesQuantity = GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().CountZombiesQuantity - 1;
        }

        // Pausing freezes all three countdowns as well as movement.
        if (!GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PauseBool)
        {
            delay -= UnityEngine.Time.deltaTime;
            killdelay -= UnityEngine.Time.deltaTime;
            delay2 -= UnityEngine.Time.deltaTime;
        }

        BoxCollider boxCollider;

        Vector3 YAxisLock = transform.position;
        YAxisLock.y = ZombieYAxis;
        transform.position = YAxisLock;

        Quaternion XAxisRotation = transform.rotation;
        XAxisRotation.x = ZombieXRotation;
        transform.rotation = XAxisRotation;


        transform.LookAt(target);

        if (!GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PauseBool)
        {
            // Example: speed 2 and a bonus of 0.5 at 60 frames per second give 2.5 / 60 ≈ 0.042
            // units per frame; MoveTowards never overshoots the target.
            step = (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().ZombieSpeedIncreaseByTime + speed) * UnityEngine.Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }

        dist = Vector3.Distance(target.position, transform.position);

        // Runs once per life, because PlayerKillDist is made negative inside.
        if (dist <= PlayerKillDist)
        {
            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean)
            {
                // In Arcade or Rescue mode, reaching the target starts the respawn countdown at
                // once.
                StartCoroutine(Waite());
            }
            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean)
            {
                StartCoroutine(Waite());
            }

            // Hold the state with delay 1000, fix the position and set killdelay to 2 so that the
            // attack block below fires this same frame.
            delay = 1000;
            FollowTargetBool = true;
            ZombieAnimationNo = killAnimation;
            killdelay = 2;
            ZombiePosition = transform.position;

            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayKillAnimation = true;
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().delay = 6;
            // Disables this check until Waite restores DistFromZDino.
            PlayerKillDist = -40;
            NearToTarget = true;

            // In Rescue mode, reaching the target costs health once (while game time remains) and
            // the enemy dies silently, replacing the attack state with death.
            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean)
            {
                this.gameObject.GetComponent<ZombieMovement>().ZombieDeathSoundAllow = false;
                if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().GameTime > 0)
                {
                    KillAfterDelay();
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayKillAnimation = true;
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().delay = 5;
                }
                this.gameObject.GetComponent<ZombieMovement>().delay = 1000;
                this.gameObject.GetComponent<ZombieMovement>().ZombieAnimationNo = DeathAinmationNo; //Death
            }

            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean)
            {
                this.gameObject.GetComponent<ZombieMovement>().ZombieDeathSoundAllow = false;
                if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().GameTime > 0)
                {                    
                    // KillAfterDelay skips the health loss in Arcade mode, so here it only resets
                    // killdelay.
                    KillAfterDelay();
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayKillAnimation = true;
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().delay = 5;
                }
                this.gameObject.GetComponent<ZombieMovement>().delay = 1000;
                this.gameObject.GetComponent<ZombieMovement>().ZombieAnimationNo = DeathAinmationNo; //Death
            }
        }

        if (ZombieAnimationNo == 1)
        {
            if(SurvivalZombie) 
            GetComponent<Animation>().Play("Walk");
            if (RescueZombie)
                GetComponent<Animation>().Play("Walk");
        }

        if (ZombieAnimationNo == 2)
        {
            
            if (SurvivalZombie)
                GetComponent<Animation>().Play("Run");
            if (RescueZombie)
                GetComponent<Animation>().Play("Run");

        }

        // Trace: killdelay 2 lets this run, and KillAfterDelay sets it to 5. After 3 unpaused
        // seconds it is back to 2, and the attack and health loss happen again.
        if (ZombieAnimationNo == 3 && killdelay <= 2)
        {

            if (SurvivalZombie)
            {
                GetComponent<Animation>().Play("Attack Head");
                GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayerKillSoundAllow = true;
            }
            if (RescueZombie)
                GetComponent<Animation>().Play("Attack Head");
            ComeToTarget = false;
            speed = 0;
            step = 0;
            KillAfterDelay();
        }

        // A non-fatal hit sets delay to 0.5. After 0.3 unpaused seconds it reaches 0.2; if the
        // target was reached, the enemy then switches to attacking.
        if (ZombieAnimationNo == 5 && delay >= 0)
        {
            if (SurvivalZombie)            
            GetComponent<Animation>().Play("Hit Front");
            if (RescueZombie)
                GetComponent<Animation>().Play("Hit Front");

            if (NearToTarget && delay <= 0.2f)
                AttackInRange = true;
        }


        // Turns the hit into the attack state and holds it with delay 1000.
        if (AttackInRange)
        {
            ZombieAnimationNo = killAnimation;
            delay = 1000;
            AttackInRange = false;
        }


        // One-time death setup. It plays the death sound unless muted, then saves the collider's
        // center and size into the static fields and shrinks the collider to zero.
        if (ZombieAnimationNo == 6 && TakeColliderInfo)
        {
            if (((this.gameObject.GetComponent<ZombieMovement>().ZombieDeathSoundAllow == false) && (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean || GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean)) || ((this.gameObject.GetComponent<ZombieMovement>().ZombieDeathSoundAllow == false) && (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean || GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean))) { } else
                GetComponent<AudioSource>().PlayOneShot(Sounds[1]);
            this.gameObject.GetComponent<ZombieMovement>().ZombieDeathSoundAllow = true;
            StopZombie();
            TakeColliderInfo = false;
            // The child HeadShoot is kept here because Waite later calls RestoreColliderInfo on
            // it.
            myscript = (HeadShoot)gameObject.GetComponentInChildren(typeof(HeadShoot)); //child script control
            myscript.ChangeColliderInfo();
            boxCollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
            CenterX = boxCollider.center.x;
            CenterY = boxCollider.center.y;
            CenterZ = boxCollider.center.z;

            SizeX = boxCollider.size.x;
            SizeY = boxCollider.size.y;
            SizeZ = boxCollider.size.z;

            boxCollider.center = new Vector3(0, 0, 0);
            boxCollider.size = new Vector3(0, 0, 0);
        }

        // Death sets delay to 1000, so this begins after 0.5 unpaused seconds. The Death clip is
        // started only while delay stays above 999.4, a window of about 0.1 s.
        if (ZombieAnimationNo == 6 && delay <= 999.5f)
        {
            StopZombie();
            if (SurvivalZombie && delay >= 999.4f)
                GetComponent<Animation>().Play("Death");
            // The death prefab is spawned once per death; Waite re-arms the flag for rescue
            // enemies.
            if (RescueZombie && ZombieNewDeathPrefabebool)
            {
                ZombieNewDeathPrefabebool = false;
                Instantiate(ZombieNewDeathPrefabe, transform.position, Quaternion.identity);

            }
            // Waite is started once per death; its respawn sets WaiteBool again.
            if (WaiteBool)
            {
                WaiteBool = false;
                StartCoroutine(Waite());
            }
        }

        // Same pattern as the head attack, and it also asks the camera script to play the kill
        // animation with delay 5.
        if (ZombieAnimationNo == 7 && killdelay <= 2)
        {
            if (SurvivalZombie){
                GetComponent<Animation>().Play("Attack Tail");
                GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayerKillSoundAllow = true;
            }
            if (RescueZombie)
                GetComponent<Animation>().Play("Attack Tail");
            ComeToTarget = false;
            speed = 0;
            step = 0;
            KillAfterDelay();

            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayKillAnimation = true;
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().delay = 5;
        }

        if (ZombieAnimationNo == 8)
        {
            if (SurvivalZombie)
                GetComponent<Animation>().Play("Start Jump");
            if (RescueZombie)
                GetComponent<Animation>().Play("Start Jump");
        }

        if (ZombieAnimationNo == 9)
        {
            if (SurvivalZombie)
                GetComponent<Animation>().Play("Idle");
            if (RescueZombie)
                GetComponent<Animation>().Play("Idle");
        }

        if (ZombieAnimationNo == 10 && killdelay <= 2)
        {

            if (SurvivalZombie)
            {
                GetComponent<Animation>().Play("Attack Jaw");
                GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayerKillSoundAllow = true;
            }
            if (RescueZombie)
                GetComponent<Animation>().Play("Attack Jaw");
            ComeToTarget = false;
            speed = 0;
            step = 0;
            KillAfterDelay();

            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PlayKillAnimation = true;
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().delay = 5;
        }

        if (ZombieAnimationNo == 11)
        {
            if (SurvivalZombie)
                GetComponent<Animation>().Play("Looking up");
            if (RescueZombie)
                GetComponent<Animation>().Play("Looking up");
        }

        // Example: after a hit, delay 0.5 runs out and the state returns to
        // ZombieAnimationafterDamage (1, walk, by default).
        if (delay < 0)
        {
            ZombieAnimationNo = ZombieAnimationafterDamage;
        }
        // Applied last, so it overrides the MoveTowards step above.
        if(FollowTargetBool)
        transform.position = ZombiePosition;

    }

    /// <summary>
    /// Unity calls this when a particle system's particles collide with this object; only objects
    /// tagged "Zombie" react.
    /// </summary>
    public void OnParticleCollision(GameObject collision)
    {
        if (gameObject.tag == ("Zombie"))
        {
            // Example: DieChances 1 and DieChancesOnBomb 1 give 0, so the hit is fatal. The kill
            // is counted here, and delay2 = 1000 ignores further hits until respawn.
            if (((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).delay2 <= 0)
            {
                ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).DieChances = ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).DieChances - DieChancesOnBomb;
                if (((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).DieChances <= 0)
                {
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().CountZombiesQuantity = GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().CountZombiesQuantity - 1;
                    GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().KillsCounter = GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().KillsCounter + 1;
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).StopZombie();
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo = DeathAinmationNo; //Death
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).delay = 1000;
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).delay2 = 1000;
                }
                else
                {
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).delay = 0.5f;
                    ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo = DamageAinmationNo;
                    // On a survived hit, the hit state runs for 0.5 s with the hit sound.
                    GetComponent<AudioSource>().PlayOneShot(Sounds[0]);
                }

            }
        }
    }


    /// <summary>
    /// The speed bonus lives on the shared camera script, so zeroing it slows the step of every
    /// enemy, not just this one.
    /// </summary>
    public void StopZombie()
    {
        this.gameObject.GetComponent<ZombieMovement>().speed = 0;
        GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().ZombieSpeedIncreaseByTime = 0;
    }

    /// <summary>
    /// Waits 3 seconds unless ZombieNewDeathbool is set. While the stage still has enemies left to
    /// send, it takes one from that count and respawns this enemy; otherwise it destroys it.
    /// </summary>
    public IEnumerator Waite()
    {
        if (!ZombieNewDeathbool)
            yield return new WaitForSeconds(3);

        if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().StageZombiesQuantity >= 1)
        {
            GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().StageZombiesQuantity = GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().StageZombiesQuantity - 1;

            // The object is hidden while it is moved to a random X and Z inside the spawn limits,
            // then shown again before its collider is restored.
            this.gameObject.SetActive(false);
            myscript.RestoreColliderInfo(); //child script control
            float RandomX = Random.Range(XAxisLowerLimit, XAxisUpperLimit);
            Vector3 temp = gameObject.transform.position;
            temp.x = RandomX;
            gameObject.transform.position = temp;
            float RandomZ = Random.Range(ZAxisLowerLimit, ZAxisUpperLimit);
            Vector3 temp1 = gameObject.transform.position;
            temp1.z = RandomZ;
            gameObject.transform.position = temp1;

            this.gameObject.SetActive(true);
            BoxCollider boxCollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
            // Restores from the static fields, so the values come from the most recent death of
            // any enemy.
            boxCollider.center = new Vector3(CenterX, CenterY, CenterZ);
            boxCollider.size = new Vector3(SizeX, SizeY, SizeZ);
            boxCollider.isTrigger = true;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo = ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo1;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).DieChances = ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).DieChances1;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ComeToTarget = true;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).speed = ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).speed1;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo = ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).ZombieAnimationNo1;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).TakeColliderInfo = true;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).NearToTarget = false;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).FollowTargetBool = false;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).PlayerKillDist = DistFromZDino;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).dist = DistFromZDino;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).delay2 = 0;
            ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).WaiteBool = true;
            if (RescueZombie)
                ZombieNewDeathPrefabebool = true;

            // An enemy respawned during a pause in Arcade or Rescue mode starts with zero speed.
            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PauseBool && GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean)
                ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).speed = 0;

            if (GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().PauseBool && GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Rescueboolean)
                ((ZombieMovement)this.gameObject.GetComponent(typeof(ZombieMovement))).speed = 0;

        }
        else
        {

            // No enemies left in the stage count, so this one is removed instead of recycled.
            Destroy(this.gameObject);
        }


    }

    /// <summary>
    /// Health is a static field on CatchSwitchScript and is left unchanged in Arcade mode. Example:
    /// HealthDecreaseValue 5 takes health 12 to 7, then 2, then to -3, which is clamped to 0.
    /// Setting killdelay to 5 spaces the next attack 3 unpaused seconds later.
    /// </summary>
    public void KillAfterDelay()
    {
        if (!GameObject.Find("Main Camera").GetComponent<CatchSwitchScript>().Arcadeboolean)
            CatchSwitchScript.health -= HealthDecreaseValue;

        if (CatchSwitchScript.health <= 0)
            CatchSwitchScript.health = 0;
        killdelay = 5;
    }
}
