using System;
using UnityEngine;

[Serializable]
public class HeadShoot : MonoBehaviour
{
/// <summary>
/// Static fields are shared by every HeadShoot, so all head boxes save into and restore from one
/// set of values.
/// </summary>
[NonSerialized]
public static float CenterY = 0.42f;
[NonSerialized]
public static float SizeX = 0.3f;
[NonSerialized]
public static float SizeY = 0.64f;
[NonSerialized]
public static float SizeZ = 0.5f;
[NonSerialized]
public static float CenterX;
[NonSerialized]
public static float CenterZ;
public HeadShoot(){
}

public virtual void Start(){
}

public virtual void Update(){
}

/// <summary>
/// Saves the box's centre and size, then shrinks it to zero so it can no longer be hit. Calling it
/// twice without RestoreColliderInfo in between overwrites the saved values with zeros.
/// </summary>
public virtual void ChangeColliderInfo(){
BoxCollider BoxColliders = gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider;
CenterX = BoxColliders.center.x;
CenterY = BoxColliders.center.y;
CenterZ = BoxColliders.center.z;
SizeX = BoxColliders.size.x;
SizeY = BoxColliders.size.y;
SizeZ = BoxColliders.size.z;
BoxColliders.isTrigger = true;
//Sets the center and the size of the collider to 0
BoxColliders.center = new Vector3(0, 0, 0);
BoxColliders.size = new Vector3(0, 0, 0);
}

/// <summary>
/// Puts back the last saved centre and size. Before any save, the static defaults (centre 0, 0.42,
/// 0; size 0.3, 0.64, 0.5) are used.
/// </summary>
public virtual void RestoreColliderInfo(){
BoxCollider BoxColliders = gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider;
BoxColliders.center = new Vector3(CenterX, CenterY, CenterZ);
BoxColliders.size = new Vector3(SizeX, SizeY, SizeZ);
BoxColliders.isTrigger = true;
}

public virtual void Main(){
}
}
