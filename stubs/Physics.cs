// Stand-in for Unity's 2D physics: bodies and colliders keep plain values; nothing is simulated.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1, mass = 1;
		public bool isKinematic;

		public void AddForce (Vector2 force) => velocity = (Vector3) velocity + (Vector3) (force * (Time.deltaTime / mass));
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset, size = new Vector2 (1, 1);
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public class BoxCollider : Behaviour
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The first enabled box of an active object that the ray crosses within distance.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance)
		{
			// Only box colliders are tested, and the first in object order is returned, whereas
			// Unity checks every collider shape and returns the closest hit.
			foreach (var box in Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<BoxCollider2D> ()).Where (b => b.enabled))
			{
				Vector2 centre = box.transform.position + box.offset;
				float near = 0, far = distance;
				foreach (var (o, d, c, s) in new [] { (origin.x, direction.x, centre.x, box.size.x), (origin.y, direction.y, centre.y, box.size.y) })
				{
					if (d == 0)
					{
						if (Math.Abs (o - c) > s / 2)
							far = -1;
						continue;
					}
					float a = (c - s / 2 - o) / d, b = (c + s / 2 - o) / d;
					near = Math.Max (near, Math.Min (a, b));
					far = Math.Min (far, Math.Max (a, b));
				}
				if (near <= far)
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D ();
		}
	}
}
