// The host's scenes, built in code where Unity would load scene files (not written here): 0 is the
// main menu, 1-10 survival, 11-20 rescue and 21-30 arcade stages. Art and sounds are blank named
// placeholders, and every value is a plain one.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Build(int n)
	{
		// This goes to standard output, not to Run's writer.
		Console.WriteLine("scene " + n);
		if (n == 0) Menu();
		else Stage(n);
	}

	static void Menu()
	{
		new GameObject("Main Camera");
		GameObject extra = new GameObject("Extra");
		MainMenue menu = extra.AddComponent<MainMenue>();
		menu.TextureArray = Textures("TextureArray", 22);
		menu.MainMenueSounds = new[] { new AudioClip("MainMenueSounds[0]") };
		menu.PointsSize = new GUIStyle();
		menu.MissionLoacked = new GUIStyle();
		Survival stages = extra.AddComponent<Survival>();
		stages.SurvivalStatges = Textures("SurvivalStatges", 3);
		stages.RescueTextures = Textures("RescueTextures", 3);
		stages.ArcadeTextures = Textures("ArcadeTextures", 3);
		stages.SurvivalButtons = Textures("SurvivalButtons", 9);
		stages.ButtonSound = new AudioClip("ButtonSound");
		// All five names point to one shared GUIStyle, so changing one changes them all.
		stages.StagesNo = stages.StagesDiscription = stages.StagesKill = stages.StagesReward = stages.TextStringSize = new GUIStyle();
		// Table(10, 5) gives stage 1 a value of 15 and stage 2 a value of 20, which are the values
		// the stage screen tests expect.
		stages.ZombiesPerStage = Table(10, 5);
		stages.RewardPerStage = Table(100, 50);
		stages.ArcadeZombiesPerStage = Table(20, 5);
		stages.ArcadeRewardPerStage = Table(150, 50);
		stages.ArcadeTimePerStage = Table(90, 10);
		stages.RescueTimePerStage = Table(60, 10);
		stages.RescueRewardPerStage = Table(120, 40);
		MenueStore store = extra.AddComponent<MenueStore>();
		store.StoreTexture = new Texture("StoreTexture");
		store.HomeTexture = new Texture("HomeTexture");
		extra.AddComponent<AudioSource>();
		Make("Music", new Vector3(), typeof(AudioSource), typeof(r1));
		Make("AdmobVNTISObject", new Vector3(), typeof(AdmobVNTIS));
		Make("AdmobVNTISInterstitialObject", new Vector3(), typeof(AdmobVNTIS_Interstitial));
	}

	static void Stage(int n)
	{
		GameObject camera = Make("Main Camera", new Vector3(0, 1.5f, 2), typeof(CatchSwitchScript), typeof(check), typeof(Time));
		CatchSwitchScript state = camera.GetComponent<CatchSwitchScript>();
		// Scene numbers 1–10 are survival, 11–20 rescue and 21 and up arcade, so exactly one flag
		// is true; scene 13, for example, is rescue.
		state.Survivalboolean = n <= 10;
		state.Rescueboolean = n > 10 && n <= 20;
		state.Arcadeboolean = n > 20;
		// Both counts start at 10 in every stage. One kill takes CountZombiesQuantity to 9.
		state.StageZombiesQuantity = 10;
		state.CountZombiesQuantity = 10;
		state.GameTime = 120;
		Transform player = Make("Player", new Vector3(), typeof(PlayerAnimations), typeof(Animation)).transform;
		Make("Reference", new Vector3(), typeof(Reference));

		Transform death = null;
		// The death effect exists only in rescue, and its presence is also what turns the zombies
		// below into rescue zombies.
		if (state.Rescueboolean)
			death = Engine.Prefab(Make("ZombieNewDeath", new Vector3(), typeof(DestroyZombieNewDeath))).transform;
		for (int i = 1; i <= 2; i++)
		{
			// Zombie1 starts at z -25 and Zombie2 at z -35. Tests use -25 as the spot where a
			// rescue death leaves its effect.
			GameObject zombie = Make("Zombie" + i, new Vector3(i == 1 ? -4 : 4, -0.34f, i == 1 ? -25 : -35), typeof(ZombieMovement), typeof(AudioSource), typeof(Animation));
			zombie.tag = "Zombie";
			// The centre sits at half the height, so the box spans from the ground to 1.8. Tests
			// expect size.y to return to 1.8 after a respawn.
			Box(zombie, new Vector3(0, 0.9f, 0), new Vector3(0.8f, 1.8f, 0.8f));
			ZombieMovement movement = zombie.GetComponent<ZombieMovement>();
			movement.target = player;
			movement.ZombieAnimationafterDamage = 2;
			movement.Sounds = Clips("Zombie");
			if (death != null)
			{
				movement.SurvivalZombie = false;
				movement.RescueZombie = true;
				movement.ZombieNewDeathPrefabe = death;
			}
			// Both heads are named "Head". A lookup by name returns the first one created, which
			// is Zombie1's.
			GameObject head = Make("Head", new Vector3(), typeof(HeadShoot));
			head.transform.SetParent(zombie.transform);
			Box(head, new Vector3(0, 1.7f, 0), new Vector3(0.3f, 0.3f, 0.3f));
		}

		GameObject big = Make("PowerfullZombie", new Vector3(0, -1.274262f, -22), typeof(PowerfullZombieMovement), typeof(PowerfullZombieParticlCollision), typeof(AudioSource), typeof(Animation));
		big.tag = "BigZombie";
		Box(big, new Vector3(0, 1.5f, 0), new Vector3(1.5f, 3, 1.5f));
		PowerfullZombieMovement bigMovement = big.GetComponent<PowerfullZombieMovement>();
		bigMovement.target = player;
		bigMovement.LastBigZombie = true;
		// The last big zombie stands still until it is woken. Tests then expect a speed of 2, the
		// same as speed1.
		bigMovement.speed = 0;
		bigMovement.speed1 = 2;
		bigMovement.DieChances = 15;
		bigMovement.Sounds = Clips("PowerfullZombie");
		// Capsule also tags these two "BigZombie".
		PowerfullZombieMovement1 one = Capsule(Make("PowerfullZombie1", new Vector3(-6, -0.08f, -22), typeof(PowerfullZombieMovement1), typeof(Animation))).GetComponent<PowerfullZombieMovement1>();
		one.target = player;
		one.DieChances = 4;
		PowerfullZombieMovement6 six = Capsule(Make("PowerfullZombie6", new Vector3(6, -0.08f, -22), typeof(PowerfullZombieMovement6), typeof(Animation))).GetComponent<PowerfullZombieMovement6>();
		six.target = player;
		six.DieChances = 4;
		Make("ZombieActive", new Vector3(), typeof(ZombieActive), typeof(AudioSource));

		Grenade grenade = Make("Grenade", new Vector3(2, 0, -5), typeof(Grenade), typeof(GrnadeCollision)).GetComponent<Grenade>();
		grenade.BombExplosion = Engine.Prefab(Make("BombExplosion", new Vector3(), typeof(BombExplosionDestory)));
		grenade.ExplosionSound = new AudioClip("ExplosionSound");
		ParticleSystem flame = Make("Flame", new Vector3(0, 1, -2), typeof(ParticleSystem), typeof(dhamka)).GetComponent<ParticleSystem>();
		flame.hits = 20;
		flame.startSpeed = 5;
		Make("Barrel", new Vector3(3, 1, -6), typeof(Rigidbody));
		Make("SpotLight", new Vector3(0, 6, -10), typeof(SpotLight));
		MoveToPoint runner = Make("Runner", new Vector3(-10, 0, 10), typeof(MoveToPoint), typeof(Animation)).GetComponent<MoveToPoint>();
		// The runner covers the 20 units from x -10 to x 10. Tests expect x -5 after 0.5 s and x
		// 10 after 2 s.
		runner.target1 = Make("RunPoint", new Vector3(10, 0, 10)).transform;
		Make("jan", new Vector3(), typeof(jan));
	}

	/// <summary>
	/// Components are added in the order given, and each script's Awake runs as it is added to the
	/// active object. A script's Awake therefore sees only the components listed before it.
	/// </summary>
	static GameObject Make(string name, Vector3 position, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		foreach (Type type in components) g.AddComponent(type);
		return g;
	}

	static void Box(GameObject g, Vector3 center, Vector3 size)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
	}

	static GameObject Capsule(GameObject g)
	{
		g.tag = "BigZombie";
		CapsuleCollider capsule = g.AddComponent<CapsuleCollider>();
		capsule.radius = 0.6f;
		capsule.height = 2.2f;
		return g;
	}

	static Texture[] Textures(string name, int count)
	{
		// Textures are named "name[i]" with i from 0 to count-1, and tests tap and look them up by
		// these names.
		return Enumerable.Range(0, count).Select(i => new Texture(name + "[" + i + "]")).ToArray();
	}

	static AudioClip[] Clips(string name)
	{
		// Index 0 is the hit sound and index 1 the death sound.
		return new[] { new AudioClip(name + "Hit"), new AudioClip(name + "Death") };
	}

	// One plain value per stage, 1 to 10, at indexes 1 to 10 (index 0 is not shown).
	static int[] Table(int first, int step)
	{
		// There are 11 entries, so index 10 is stage 10. For example, Table(60, 10) gives 70 for
		// stage 1.
		return Enumerable.Range(0, 11).Select(i => first + step * i).ToArray();
	}
}
