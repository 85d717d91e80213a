// Stand-in for Unity's physics, kept simple: box colliders on their object's position, rigidbodies
// moved by velocity and gravity, enter messages when two boxes start to overlap, no bouncing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Collider : Behaviour
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		/// <summary>
		/// Boxes here ignore rotation and scale, unlike Unity's BoxCollider, which turns and scales
		/// with its transform.
		/// </summary>
		internal Vector3 min => transform.position + center - size / 2;
		internal Vector3 max => transform.position + center + size / 2;
	}

	public class Rigidbody : Component
	{
		Vector3 v;
		bool sleeping;
		public bool isKinematic;
		public float mass = 1;
		public RigidbodyConstraints constraints;
		public Vector3 angularVelocity;
		public Vector3 velocity { get => v; set { v = value; sleeping = false; } }
		public void Sleep() => sleeping = true;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			float scale = mode == ForceMode.Force ? Time.deltaTime / mass : mode == ForceMode.Impulse ? 1 / mass : mode == ForceMode.Acceleration ? Time.deltaTime : 1;
			velocity += force * scale;
		}

		/// <summary>
		/// Torque is divided by mass in this stub, unlike Unity, which uses the inertia tensor.
		/// </summary>
		public void AddTorque(Vector3 torque) => angularVelocity += torque / mass;

		/// <summary>
		/// Constraints are never read here, unlike Unity, where FreezeAll stops the body moving.
		/// </summary>
		internal void Move()
		{
			if (isKinematic || sleeping) return;
			v += Physics.gravity * Time.deltaTime;
			transform.position += v * Time.deltaTime;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
		public Rigidbody rigidbody => collider.GetComponent<Rigidbody>();
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() => Runner.objects.Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();

		static bool Overlap(Collider a, Collider b) =>
			a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;

		internal static void Step()
		{
			foreach (Rigidbody r in Runner.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList()) r.Move();
			List<Collider> all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (!a.GetComponent<Rigidbody>() && !b.GetComponent<Rigidbody>())) continue;
					if (!Overlap(a, b)) { contacts.Remove((a, b)); continue; }
					if (!contacts.Add((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
					else { Tell(a, "OnCollisionEnter", new Collision { collider = b }); Tell(b, "OnCollisionEnter", new Collision { collider = a }); }
				}
		}

		static void Tell(Collider to, string message, object arg)
		{
			foreach (Component c in to.gameObject.components.ToList()) if (c.gameObject) Runner.Send(c, message, arg);
		}

		/// <summary>The nearest box on the ray within distance, leaving out a box that holds the ray's origin.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float best = maxDistance;
			foreach (Collider c in Colliders())
			{
				float near = 0, far = float.MaxValue;
				bool inside = true;
				for (int k = 0; k < 3 && near <= far; k++)
				{
					float o = k == 0 ? ray.origin.x : k == 1 ? ray.origin.y : ray.origin.z;
					float d = k == 0 ? ray.direction.x : k == 1 ? ray.direction.y : ray.direction.z;
					float lo = k == 0 ? c.min.x : k == 1 ? c.min.y : c.min.z, hi = k == 0 ? c.max.x : k == 1 ? c.max.y : c.max.z;
					inside &= o >= lo && o <= hi;
					if (Math.Abs(d) < 1e-6f) { if (o < lo || o > hi) near = float.MaxValue; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (inside || near > far || near > best) continue;
				best = near;
				hit = new RaycastHit { collider = c };
			}
			return hit.collider != null;
		}
	}
}
