using UnityEngine;

/// <summary>
/// The stage's shared state on "Main Camera": the mode the scene sets, the sound, music, pause and
/// win switches, the kill and zombie counters, and the player's health shared by every attacker.
/// </summary>
public class d : MonoBehaviour
{
	public bool Survivalboolean, Rescueboolean, Arcadeboolean;
	public bool SoundBool = true, MusicBool = true, GamePlayAllow = true;
	public bool PauseBool, PlayKillAnimation, PlayerKillSoundAllow, GameWinBool;
	public float delay, GameTime, ZombieSpeedIncreaseByTime;
	public int KillsCounter, CountZombiesQuantity, StageZombiesQuantity;
	public static int health = 100;
}
