/*
 * Its name hides UnityEngine.Time, so scripts here write UnityEngine.Time.deltaTime in full.
 */
using UnityEngine;

public class Time : MonoBehaviour {
	
	
}
