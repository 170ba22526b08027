// Stand-in for the Unity engine's built-in components: sound, animation, colliders, rigidbody and
// particles, keeping what the scripts set and what the host shows. Nothing is heard or drawn.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public int oneShots;
		public AudioClip lastOneShot;

		public void PlayOneShot(AudioClip clip, float volumeScale = 1)
		{
			oneShots++;
			lastOneShot = clip;
		}
	}

	public class Animation : Component
	{
		public string playing;
		public int plays;

		// The clip keeps playing until another is played.
		public void Play(string animation)
		{
			playing = animation;
			plays++;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size;
	}

	public class CapsuleCollider : Collider
	{
		public float radius, height;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(Vector3 force) { velocity = velocity + force * (1 / mass); }
	}

	// hits particles, moving at startSpeed, hit whatever object a collision message names.
	public class ParticleSystem : Component
	{
		public struct CollisionEvent
		{
			public Vector3 velocity;
		}

		public int hits;
		public float startSpeed;

		public int safeCollisionEventSize { get { return hits; } }

		// One event per particle that hits other, as many as the array holds.
		public int GetCollisionEvents(GameObject other, CollisionEvent[] collisionEvents)
		{
			Vector3 d = other.transform.position - transform.position;
			float distance = Vector3.Distance(other.transform.position, transform.position);
			int count = System.Math.Min(hits, collisionEvents.Length);
			for (int i = 0; i < count; i++)
				collisionEvents[i].velocity = distance == 0 ? d : d * (startSpeed / distance);
			return count;
		}
	}
}
