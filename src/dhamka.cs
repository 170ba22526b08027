/*
 * Pushes the rigidbody of anything this object's particles hit, with a force ten times each
 * colliding particle's velocity.
 */
using System;
using UnityEngine;

[Serializable]
public class dhamka : MonoBehaviour
{
private ParticleSystem.CollisionEvent[] collisionEvents;
public dhamka(){
collisionEvents = new ParticleSystem.CollisionEvent[16];
}
public virtual void OnParticleCollision(GameObject other){
// Grows the buffer to the size the system reports as safe, so GetCollisionEvents can return every
// event.
if (collisionEvents.Length < particleSystem.safeCollisionEventSize){
collisionEvents = new ParticleSystem.CollisionEvent[particleSystem.safeCollisionEventSize];
}
int numCollisionEvents = particleSystem.GetCollisionEvents(other, collisionEvents);
for (int i = 0;i < numCollisionEvents;i++){
if (other.rigidbody){
Vector3 force = (collisionEvents[i].velocity * 10);
other.rigidbody.AddForce(force);
}
}
}
public virtual void Main(){
}
}
