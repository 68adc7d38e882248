// Stand-in for the Unity engine: sphere colliders, bodies that move by their velocity, and overlap tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 1;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force) { velocity += force; }

		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition + new Vector3 (0, upwardsModifier, 0);
			AddForce (away.normalized * explosionForce * Math.Max (0, 1 - away.magnitude / explosionRadius));
		}
	}

	public static class Physics
	{
		// Colliders whose centre lies within the radius.
		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider> ();
			foreach (Collider c in Engine.All (typeof (Collider)))
				if (c.enabled && Vector3.Distance (c.transform.position, position) < radius) found.Add (c);
			return found.ToArray ();
		}
	}
}
