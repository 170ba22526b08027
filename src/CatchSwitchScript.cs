using UnityEngine;

/// <summary>
/// The stage's shared state under the name ZombieMovement looks it up by; it is the same component as d.
/// </summary>
public class CatchSwitchScript : d {}
