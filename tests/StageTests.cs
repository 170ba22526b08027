/*
 * Runs the gameplay scenes 3, 13 and 23, which are stage 3 of survival, rescue and arcade by the
 * menu's offsets of 0, 10 and 20. Each test loads a scene straight away, then drives zombies, the
 * player and effects with host commands. Kill stands in for a flame particle hit, and Near moves
 * an object next to the player. Results are checked through object positions, colliders,
 * animations, component fields, the shared d.health and the fields read through Game.State.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	static void Kill(string name)
	{
		// Calls OnParticleCollision on the named object, passing the Flame object as the argument.
		Game.Run("send " + name + " OnParticleCollision Flame");
	}

	static void Near(string name)
	{
		// Puts the object at z = -4.2 and runs 10 frames, so any reaction on arrival has taken
		// place.
		Game.Run("set " + name + " Transform position 0,0,-4.2");
		Game.Frames(10);
	}

	[Fact]
	public void HostRunsAStageZombieTowardsThePlayer()
	{
		Game.Load(0);
		Game.Run("load 3");
		Game.Run("frames 120");
		Game.Run("show Zombie1");
		string output = Game.Output.ToString();
		// Pulls z from the show output. After 120 frames (two seconds) the zombie must be more
		// than 3.9 units ahead of -25, which is z > -21.1.
		float z = float.Parse(System.Text.RegularExpressions.Regex.Match(output, @"Zombie1 active=True position=\([^,]+, [^,]+, ([^)]+)\)").Groups[1].Value);
		Assert.True(z > -25 + 3.9f);
		Assert.Contains("    playing = Run", output);
	}

	/// <summary>
	/// Arrival hits for 5 in survival (100 to 95) with animation 3. In rescue and arcade it plays
	/// animation 6, and health stays the same afterwards.
	/// </summary>
	[Theory]
	[InlineData(3, 95, 90, 3)]
	[InlineData(13, 95, 95, 6)]
	[InlineData(23, 100, 100, 6)]
	public void ZombieReachingThePlayerAttacksInSurvivalAndDiesInRescueAndArcade(int level, int health, int healthLater, int animation)
	{
		Game.Load(level);
		Near("Zombie1");
		Assert.Equal(health, d.health);
		Assert.Equal(animation, Game.Get<ZombieMovement>("Zombie1").ZombieAnimationNo);
		// 2.9 seconds is 174 frames, still before the next hit. 0.2 seconds more (12 frames)
		// passes three seconds, which brings the second hit in survival only.
		Game.Seconds(2.9);
		Assert.Equal(health, d.health);
		Game.Seconds(0.2);
		Assert.Equal(healthLater, d.health);
	}

	[Fact]
	public void AttackFloorsHealthAtZero()
	{
		Game.Load(3);
		// A hit of 5 on 3 health would give -2, so the result must stop at 0.
		d.health = 3;
		Near("Zombie1");
		Assert.Equal(0, d.health);
	}

	[Fact]
	public void FlameKillShrinksTheBoxesAndRespawnsTheZombieOnceInTheSpawnArea()
	{
		Game.Load(3);
		Game.Frames(1);
		Kill("Zombie1");
		Assert.Equal(1, Game.State.KillsCounter);
		Assert.Equal(9, Game.State.CountZombiesQuantity);
		Game.Frames(1);
		BoxCollider body = Game.Get<BoxCollider>("Zombie1");
		BoxCollider head = Game.Get<BoxCollider>("Head");
		Assert.Equal(0, body.size.y);
		Assert.Equal(0, head.size.y);
		// 3.4 seconds (204 frames) is still before the respawn, so the quota holds at 10. The next
		// 12 frames pass about 3.5 seconds, when the quota drops to 9 and the colliders, spawn
		// area and animation 2 come back. One further second at 9 shows the respawn was counted
		// only once.
		Game.Seconds(3.4);
		Assert.Equal(10, Game.State.StageZombiesQuantity);
		Game.Seconds(0.2);
		Assert.Equal(9, Game.State.StageZombiesQuantity);
		Assert.Equal(1.8f, body.size.y);
		Assert.Equal(0.3f, head.size.y);
		Vector3 p = Game.Find("Zombie1").transform.position;
		Assert.InRange(p.x, -12, 8);
		Assert.InRange(p.z, -50.1f, -20);
		Assert.Equal(2, Game.Get<ZombieMovement>("Zombie1").ZombieAnimationNo);
		Game.Seconds(1);
		Assert.Equal(9, Game.State.StageZombiesQuantity);
	}

	[Fact]
	public void ZombieLeavingTheFieldCountsOneKillAndRespawnsInTheSpawnArea()
	{
		Game.Load(3);
		// x = 20 is outside the field, so within a second this counts as one kill. The zombie then
		// respawns, and the kill is not counted again.
		Game.Run("set Zombie1 Transform position 20,0,-30");
		Game.Seconds(1);
		Assert.Equal(1, Game.State.KillsCounter);
		Assert.Equal(9, Game.State.CountZombiesQuantity);
		Game.Seconds(3);
		Assert.InRange(Game.Find("Zombie1").transform.position.x, -12, 8);
		Assert.Equal(1, Game.State.KillsCounter);
	}

	[Fact]
	public void ZombieIsRemovedWhenTheQuotaIsOut()
	{
		Game.Load(3);
		// With the quota at 0, the killed zombie is destroyed after its death delay instead of
		// respawning. Other zombies stay.
		Game.Run("set \"Main Camera\" d StageZombiesQuantity 0");
		Kill("Zombie1");
		Game.Seconds(3.6);
		Assert.Null(Game.Find("Zombie1"));
		Assert.NotNull(Game.Find("Zombie2"));
	}

	[Fact]
	public void RescueDeathLeavesOneEffectThatGoesFourSecondsAfterItsFirstFrame()
	{
		Game.Load(13);
		Kill("Zombie1");
		// 27 frames is too early for the effect. The loop waits for its first frame, then the
		// effect stays for 240 frames (four seconds) and is gone on the next frame.
		Game.Seconds(0.45);
		Assert.Null(Game.Find("ZombieNewDeath(Clone)"));
		while (Game.Find("ZombieNewDeath(Clone)") == null) Game.Frames(1);
		Assert.Equal(-25, Game.Find("ZombieNewDeath(Clone)").transform.position.z);
		Game.Frames(240);
		Assert.Single(Engine.objects, o => o.name == "ZombieNewDeath(Clone)");
		Game.Frames(1);
		Assert.Null(Game.Find("ZombieNewDeath(Clone)"));
	}

	[Fact]
	public void PauseFreezesTheZombie()
	{
		Game.Load(3);
		Game.Run("set \"Main Camera\" d PauseBool true");
		Vector3 p = Game.Find("Zombie1").transform.position;
		Game.Seconds(1);
		Assert.Equal(p.z, Game.Find("Zombie1").transform.position.z);
		Game.Run("set \"Main Camera\" d PauseBool false");
		Game.Seconds(1);
		Assert.True(Game.Find("Zombie1").transform.position.z > p.z + 1.9f);
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(13, true)]
	[InlineData(23, true)]
	public void WinClearsZombiesInRescueAndArcade(int level, bool cleared)
	{
		Game.Load(level);
		// Winning removes zombies and sets the quota to 0 in rescue and arcade only. In survival
		// the quota stays at 10.
		Game.Run("set \"Main Camera\" d GameWinBool true");
		Game.Frames(1);
		Assert.Equal(cleared, Game.Find("Zombie1") == null);
		Assert.Equal(cleared ? 0 : 10, Game.State.StageZombiesQuantity);
	}

	[Fact]
	public void LastBigZombieTakesHitsHalfASecondApartAndItsDeathWinsInsteadOfCounting()
	{
		Game.Load(3);
		Game.Frames(1);
		PowerfullZombieMovement big = Game.Get<PowerfullZombieMovement>("PowerfullZombie");
		// One hit takes DieChances from 15 to 13, as the last send after the respawn shows, so the
		// second send in the same frame is ignored. Seven more hits 33 frames apart take it to -1.
		// That death sets GameWinBool instead of adding a kill.
		Kill("PowerfullZombie");
		Kill("PowerfullZombie");
		Assert.Equal(13, big.DieChances);
		for (int i = 0; i < 7; i++)
		{
			Game.Seconds(0.55);
			Kill("PowerfullZombie");
		}
		Assert.True(Game.State.GameWinBool);
		Assert.Equal(0, Game.State.KillsCounter);
		Assert.Equal(9, Game.State.CountZombiesQuantity);
		Assert.Equal(7, Game.Get<AudioSource>("PowerfullZombie").oneShots);
		Game.Frames(1);
		Assert.Equal(0, Game.Get<BoxCollider>("PowerfullZombie").size.y);
		Game.Seconds(3.6);
		Assert.Equal(3, Game.Get<BoxCollider>("PowerfullZombie").size.y);
		Assert.Equal(15, big.DieChances);
		Assert.Equal(9, Game.State.StageZombiesQuantity);
		Kill("PowerfullZombie");
		Assert.Equal(13, big.DieChances);
	}

	[Theory]
	[InlineData("PowerfullZombie1")]
	[InlineData("PowerfullZombie6")]
	public void OtherBigZombiesCountAKillCrawlAndComeBackWithTheirCapsule(string name)
	{
		Game.Load(3);
		Game.Frames(1);
		// Hits 33 frames apart: the second hit counts one kill. After 0.6 seconds the capsule
		// radius is 0 and Crawl plays. Three seconds later the radius is 0.6 again, and one hit
		// then counts a second kill.
		Kill(name);
		Game.Seconds(0.55);
		Kill(name);
		Assert.Equal(1, Game.State.KillsCounter);
		Game.Seconds(0.6);
		Assert.Equal(0, Game.Get<CapsuleCollider>(name).radius);
		Assert.Equal("Crawl", Game.Get<Animation>(name).playing);
		Game.Seconds(3);
		Assert.Equal(0.6f, Game.Get<CapsuleCollider>(name).radius);
		Assert.Equal(9, Game.State.StageZombiesQuantity);
		Kill(name);
		Assert.Equal(2, Game.State.KillsCounter);
	}

	[Theory]
	[InlineData("PowerfullZombie", true)]
	[InlineData("PowerfullZombie1", false)]
	[InlineData("PowerfullZombie6", false)]
	public void WithTheQuotaOutTheLastBigZombieIsRemovedAndTheOthersStop(string name, bool removed)
	{
		Game.Load(3);
		Game.Run("set \"Main Camera\" d StageZombiesQuantity 0");
		Game.Frames(1);
		// Eight hits 33 frames apart, then 3.1 seconds. With the quota at 0, only the last big
		// zombie is destroyed. The others stay in place for 10 frames with ComeToTarget false.
		for (int i = 0; i < 8; i++)
		{
			Kill(name);
			Game.Seconds(0.55);
		}
		Game.Seconds(3.1);
		Assert.Equal(removed, Game.Find(name) == null);
		Vector3? p = Game.Find(name)?.transform.position;
		Game.Frames(10);
		Assert.Equal(p, Game.Find(name)?.transform.position);
		Game.Run("show " + name);
		Assert.Equal(!removed, Game.Output.ToString().Contains("    ComeToTarget = False"));
	}

	[Fact]
	public void LastBigZombiePausesAndResumesWithTheGameOnlyOnceTheKillTargetIsMet()
	{
		Game.Load(3);
		PowerfullZombieMovement big = Game.Get<PowerfullZombieMovement>("PowerfullZombie");
		// speed is set by hand. Pausing alone keeps it at 2. Only once CountZombiesQuantity is 0
		// does pausing set speed 0 and play Idle, and unpausing restores 2 and Run.
		big.speed = 2;
		Game.Run("set \"Main Camera\" d PauseBool true");
		Game.Frames(1);
		Assert.Equal(2, big.speed);
		Game.Run("set \"Main Camera\" d CountZombiesQuantity 0");
		Game.Frames(1);
		Assert.Equal(0, big.speed);
		Assert.Equal("Idle", Game.Get<Animation>("PowerfullZombie").playing);
		Game.Run("set \"Main Camera\" d PauseBool false");
		Game.Frames(1);
		Assert.Equal(2, big.speed);
		Assert.Equal("Run", Game.Get<Animation>("PowerfullZombie").playing);
	}

	[Fact]
	public void ZombieActiveWakesTheLastBigZombieOnceAndItsMusicFollowsTheSwitch()
	{
		Game.Load(3);
		// The flag wakes the zombie at speed 2 and is cleared in the same frame. So speed set back
		// to 0 stays 0, and the ZombieActive audio volume follows MusicBool.
		Game.Run("set ZombieActive ZombieActive ActivePowerfullZombiesBool true");
		Game.Frames(1);
		PowerfullZombieMovement big = Game.Get<PowerfullZombieMovement>("PowerfullZombie");
		Assert.Equal(2, big.speed);
		Assert.False(Game.Get<ZombieActive>("ZombieActive").ActivePowerfullZombiesBool);
		big.speed = 0;
		Game.Frames(1);
		Assert.Equal(0, big.speed);
		Game.Run("set \"Main Camera\" d MusicBool false");
		Game.Frames(1);
		Assert.Equal(0, Game.Get<AudioSource>("ZombieActive").volume);
	}

	[Theory]
	[InlineData(3, 2)]
	[InlineData(13, 3)]
	public void GrenadeExplodesWhereItLiesAfterTheFuseOfTheModeAndGoes(int level, int fuse)
	{
		Game.Load(level);
		// fuse * 60 frames, for example 120 in survival, shows no explosion. It appears on the
		// next frame at z = -5, and the grenade is gone within 6 more frames.
		Game.Frames(fuse * 60);
		Assert.Null(Game.Find("BombExplosion(Clone)"));
		Game.Frames(1);
		Assert.Equal(-5, Game.Find("BombExplosion(Clone)").transform.position.z);
		Assert.NotNull(Game.Find("Grenade"));
		Game.Frames(6);
		Assert.Null(Game.Find("Grenade"));
	}

	[Fact]
	public void ExplosionGoesFiveSecondsAfterItsFirstFrame()
	{
		Game.Load(3);
		// The explosion appears by frame 122. 297 more frames (4.95 seconds) it is still present,
		// and three frames later it is gone.
		Game.Frames(122);
		Game.Seconds(4.95);
		Assert.NotNull(Game.Find("BombExplosion(Clone)"));
		Game.Frames(3);
		Assert.Null(Game.Find("BombExplosion(Clone)"));
	}

	[Fact]
	public void FlamePushesTheBarrelOncePerParticlePastTheBuffersSixteenSlots()
	{
		Game.Load(3);
		Game.Run("send Flame OnParticleCollision Barrel");
		Vector3 v = Game.Get<Rigidbody>("Barrel").velocity;
		// Both velocity parts are compared to two decimal places.
		Assert.Equal(600, v.x, 2);
		Assert.Equal(-800, v.z, 2);
	}

	[Fact]
	public void RunnerMovesToItsPointAtItsSpeedPlayingRunning()
	{
		Game.Load(3);
		// After 30 frames the runner is at x = -5 playing Running. After two more seconds it rests
		// exactly on x = 10.
		Game.Seconds(0.5);
		Assert.Equal(-5, Game.Find("Runner").transform.position.x, 2);
		Assert.Equal("Running", Game.Get<Animation>("Runner").playing);
		Game.Seconds(2);
		Assert.Equal(10, Game.Find("Runner").transform.position.x);
	}

	[Fact]
	public void PlayerPlaysFireAndReloadOncePerRequestAndReferenceFindsIt()
	{
		Game.Load(3);
		// Each request flag plays its clip once and is cleared, so plays goes 1 then 2.
		// Reference.PlayerAnimationsObject must be this same component.
		Game.Run("set Player PlayerAnimations PlayerFireAnimation true");
		Game.Frames(5);
		Animation animation = Game.Get<Animation>("Player");
		Assert.Equal("Fire", animation.playing);
		Assert.Equal(1, animation.plays);
		Assert.False(Game.Get<PlayerAnimations>("Player").PlayerFireAnimation);
		Game.Run("set Player PlayerAnimations GunReloadBool true");
		Game.Frames(5);
		Assert.Equal("Reload", animation.playing);
		Assert.Equal(2, animation.plays);
		Assert.Same(Game.Get<PlayerAnimations>("Player"), Reference.PlayerAnimationsObject);
	}

	[Fact]
	public void SpotLightTurnsLightValueDegreesAFrame()
	{
		Game.Load(3);
		Game.Frames(1);
		float y = Game.Find("SpotLight").transform.eulerAngles.y;
		Game.Frames(10);
		// A rise of 15 degrees over 10 frames is 1.5 degrees per frame, compared to two decimal
		// places.
		Assert.Equal(y + 15, Game.Find("SpotLight").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void JanPrintsItsNameOnUpdateMessage()
	{
		Game.Load(3);
		Game.Run("send jan OnUpdate");
		// The whole output must be the name and one newline, so the command prints nothing else.
		Assert.Equal("jan" + Environment.NewLine, Game.Output.ToString());
	}
}
