using UnityEngine;

[System.Serializable]
public class MoveToPoint : MonoBehaviour
{
    public Transform target1;			//the enemy's target
    public float speed = 10f;				//move speed
    public Transform myTransform;			//current transform data of this enemy
    public float rotationSpeed = 3f;		//rotation speed

    public void Start()
    {
        //cache the transform of the gameObject this script is attached to
        myTransform = transform;
        run();
    }

    void Update()
    {
        float move = speed * UnityEngine.Time.deltaTime;
        
        // Play is called every frame. Calling it again on a clip that is already playing does not
        // start it over.
        GetComponent<Animation>().Play("Running");
        transform.position = Vector3.MoveTowards(transform.position, target1.position, move);
    }

    public void run()
    {
    }
}
