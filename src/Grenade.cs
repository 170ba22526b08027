/*
 * Reads mode flags once from the d component on the Main Camera, waits that many seconds, then
 * spawns BombExplosion where the grenade is and removes the grenade.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Grenade : MonoBehaviour
{
public bool GrenadeBool = true;
public GameObject BombExplosion;
public int ExplosionWaite = 3;
public AudioClip ExplosionSound;
public Grenade(){
}

public virtual void Start(){
}

public virtual void Update(){
// If both flags are set, the Survival values win; the extra 0.1 s lets Explode spawn the explosion
// before the grenade is removed.
if (GrenadeBool){
if (((d)GameObject.Find("Main Camera").GetComponent(typeof(d))).Rescueboolean){
ExplosionWaite = 3;
Destroy(gameObject, 3.1f);
}
if (((d)GameObject.Find("Main Camera").GetComponent(typeof(d))).Survivalboolean){
ExplosionWaite = 2;
Destroy(gameObject, 2.1f);
}
GrenadeBool = false;
StartCoroutine(Explode());
}
}

public virtual IEnumerator Explode(){
yield return new WaitForSeconds(ExplosionWaite);
Instantiate(BombExplosion, transform.position, Quaternion.identity);
}

public virtual void Main(){
}
}
