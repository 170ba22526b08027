/*
 * Every frame asks Unity to destroy this object five seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class BombExplosionDestory : MonoBehaviour
{
public BombExplosionDestory(){
}

public virtual void Start(){
}

public virtual void Update(){
Destroy(gameObject, 5);
}

public virtual void Main(){
}
}
