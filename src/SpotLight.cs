using UnityEngine;

public class SpotLight : MonoBehaviour {
	
	/// <summary>
	/// Static limits not used by this class's shown code.
	/// </summary>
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

		// Turns LightValue degrees per frame, so speed depends on frame rate.
		float single = transform.eulerAngles.y + LightValue;
		Vector3 vector = transform.eulerAngles;
		float single1;
		vector.y = single1 = single;
		Vector3 vector1;
		transform.eulerAngles = vector1 = vector;
		
		}

}
