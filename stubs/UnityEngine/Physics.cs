// Stand-in for Unity's physics: sphere colliders, rigidbodies moved each fixed step, collision and
// trigger messages when an overlap begins (and trigger exits when it ends), and Raycast.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public float radius = 0.5f;
		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
		internal Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; !(t is null); t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
	}

	public class SphereCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic;
		public Vector3 velocity;
		/// <summary>
		/// No mass is applied: the force times deltaTime goes straight into velocity, as if the
		/// mass were 1, whereas Unity divides by the body's mass.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform { get { return collider.transform; } }
	}

	public struct LayerMask
	{
		public int value;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<int> ignored = new HashSet<int>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2) { ignored.Add(layer1 * 32 + layer2); ignored.Add(layer2 * 32 + layer1); }

		static List<Collider> Colliders() { return Engine.All().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToList(); }

		internal static void Step()
		{
			foreach (Rigidbody body in Engine.All().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				if (body.isKinematic || body.destroyed) continue;
				if (body.useGravity) body.velocity += gravity * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			touching.RemoveWhere(p => !p.Item1.Live || !p.Item2.Live);
			List<Collider> all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((ra == null && rb == null) || ra == rb || ignored.Contains(a.gameObject.layer * 32 + b.gameObject.layer)) continue;
					bool overlap = Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius;
					var key = (a, b);
					if (overlap == touching.Contains(key)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (overlap) touching.Add(key); else touching.Remove(key);
					if (trigger)
					{
						string msg = overlap ? "OnTriggerEnter" : "OnTriggerExit";
						a.gameObject.SendMessage(msg, b);
						b.gameObject.SendMessage(msg, a);
					}
					else if (overlap)
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = b });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = a });
					}
				}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Collider c in Colliders())
			{
				Vector3 m = origin - c.transform.position;
				float b = Vector3.Dot(m, d), cc = Vector3.Dot(m, m) - c.radius * c.radius;
				if (cc <= 0 || b > 0) continue;
				float disc = b * b - cc;
				if (disc < 0) continue;
				float t = -b - Mathf.Sqrt(disc);
				if (t <= best) { best = t; hitInfo = new RaycastHit { collider = c, distance = t, point = origin + d * t }; }
			}
			return hitInfo.collider != null;
		}
	}
}
