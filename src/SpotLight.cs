/*
 * Turns its object about the vertical axis by LightValue degrees per frame, with 1.5 set in the
 * constructor.
 */
using UnityEngine;

public class SpotLight : MonoBehaviour {
	
	public static float YMinLimit = -72; //-72
	public static float YMaxLimit = 75; //75
	public float LightValue;
	
	public SpotLight()
	{
		LightValue = 1.5f;
	}
	

	
	void Start () 
	{

	}
	
	void Update () 
	{

		Vector3 angles = transform.eulerAngles;
		angles.y += LightValue;
		transform.eulerAngles = angles;
		
		}

}
