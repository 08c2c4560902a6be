// Stand-in for Unity's 2D physics, as the game uses it: bodies move by their velocity; colliders
// whose areas (position and size) newly overlap get OnTriggerEnter2D; a ray from the camera finds
// the collider under a point. 3D colliders only mark NGUI buttons as tappable (enabled).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		internal virtual Vector2 Extent { get { return new Vector2(0.5f, 0.5f); } }
		internal bool Overlaps(Collider2D other)
		{
			Vector2 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) <= Extent.x + other.Extent.x && Math.Abs(a.y - b.y) <= Extent.y + other.Extent.y;
		}
		internal bool Contains(Vector2 p)
		{
			Vector2 a = transform.position;
			return Math.Abs(a.x - p.x) <= Extent.x && Math.Abs(a.y - p.y) <= Extent.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Extent { get { return size * 0.5f; } }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static List<Collider2D> Colliders(List<GameObject> active)
		{
			var list = new List<Collider2D>();
			foreach (GameObject g in active)
				foreach (Component c in g.components)
					if (c is Collider2D collider && collider.enabled) list.Add(collider);
			return list;
		}

		/// <summary>The topmost enabled collider whose area holds the ray's origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Colliders(Runtime.ActiveObjects()).LastOrDefault(c => c.Contains(origin)) };
		}

		internal static void Step(List<GameObject> active)
		{
			foreach (GameObject g in active)
				foreach (Component c in g.components)
					if (c is Rigidbody2D body) body.transform.position += (Vector3)body.velocity * Time.deltaTime;
			List<Collider2D> all = Colliders(active);
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && all[i].Overlaps(all[j])) now.Add((all[i], all[j]));
			foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
			{
				if (a && b && a.isActiveAndEnabled) a.gameObject.SendMessage("OnTriggerEnter2D", b, SendMessageOptions.DontRequireReceiver);
				if (a && b && b.isActiveAndEnabled) b.gameObject.SendMessage("OnTriggerEnter2D", a, SendMessageOptions.DontRequireReceiver);
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
