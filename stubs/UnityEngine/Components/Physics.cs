// Stand-in for UnityEngine.Physics: gravity/velocity integration, bounds queries, contact messages (no collision response).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity's ForceMode also has Acceleration, which is not declared here.
	/// </summary>
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f, drag;
		public bool useGravity = true, isKinematic;
		/// <summary>
		/// Velocity changes at the moment of the call, while Unity gathers forces and applies them
		/// in the next physics step. In Force mode, a mass of 2, a fixed step of 0.02 and a force
		/// of 10 add 10 * 0.02 / 2 = 0.1 to velocity.
		/// </summary>
		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) => velocity += mode switch
		{
			ForceMode.Force => f * (Time.fixedDeltaTime / mass),
			ForceMode.Impulse => f / mass,
			_ => f
		};

		internal bool Integrate(float dt)
		{
			if (isKinematic) return false;
			// Gravity is fixed at -9.81 on Y in this stub. Unity reads the settable
			// Physics.gravity, whose default is that value.
			if (useGravity) velocity += new Vector3(0f, -9.81f, 0f) * dt;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			return true;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		protected virtual Vector3 LocalCenter => Vector3.zero;
		protected virtual Vector3 LocalSize => Vector3.one;
		public virtual Bounds bounds
		{
			get
			{
				Vector3 e = Vector3.Scale(LocalSize, transform.lossyScale) * 0.5f;
				Quaternion r = transform.rotation;
				Vector3 ext = Abs(r * new Vector3(e.x, 0f, 0f)) + Abs(r * new Vector3(0f, e.y, 0f)) + Abs(r * new Vector3(0f, 0f, e.z));
				return new Bounds(transform.TransformPoint(LocalCenter), ext * 2f);
			}
		}
		static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
		internal bool Live => this != null && gameObject.activeInHierarchy;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		protected override Vector3 LocalCenter => center;
		protected override Vector3 LocalSize => size;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
				return new Bounds(transform.TransformPoint(center), Vector3.one * (2f * r));
			}
		}
	}

	public class Rigidbody2D : Component { public LayerMask excludeLayers; }
	public class Collider2D : Behaviour { }

	public struct RaycastHit
	{
		public Vector3 point;
		internal float distance;
		internal Collider collider;
		public Transform transform { get { Rigidbody b = collider != null ? collider.attachedRigidbody : null; return b != null ? b.transform : collider != null ? collider.transform : null; } }
	}

	/// <summary>
	/// Only the other collider is carried here. Unity's Collision also reports contact points,
	/// impulse and relative velocity.
	/// </summary>
	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody => collider.attachedRigidbody;
		public Transform transform => rigidbody != null ? rigidbody.transform : collider.transform;
		public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider.gameObject;
	}

	public static class Physics
	{
		const int DefaultRaycastLayers = ~(1 << 2);
		static Dictionary<(Collider, Collider), bool> _touching = new();

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
			=> Raycast(origin, direction, out _, maxDistance, layerMask);

		/// <summary>
		/// Each collider is tested through its world axis-aligned bounds rather than its real shape
		/// as in Unity, so a rotated box or a sphere is hit where its bounding box starts.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			foreach (Collider c in Query(layerMask))
				if (Slab(c.bounds, origin, d, out float t) && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
					hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = c };
			return hitInfo.collider != null;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
			=> Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);

		/// <summary>
		/// The distance is measured to the collider's bounding box, so the corners of a sphere's
		/// box count as inside, unlike Unity, which uses the true shape.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
		{
			var list = new List<Collider>();
			foreach (Collider c in Query(layerMask))
				if ((c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius) list.Add(c);
			return list.ToArray();
		}

		static IEnumerable<Collider> Query(int mask)
		{
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
				if (c.Live && (mask & (1 << c.gameObject.layer)) != 0) yield return c;
		}

		// Ray against box: entry distance; a ray starting inside does not hit (as in Unity).
		static bool Slab(Bounds b, Vector3 o, Vector3 d, out float t)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			Vector3 lo = b.min, hi = b.max;
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) (t1, t2) = (t2, t1);
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
			}
			if (float.IsNegativeInfinity(tmin) || tmin > tmax || tmin < 0f) return false;
			t = tmin;
			return true;
		}

		internal static void Simulate(float step)
		{
			var bodies = new List<(Rigidbody rb, Vector3 p, int depth)>();
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
			{
				if (!rb.gameObject.activeInHierarchy || !rb.Integrate(step)) continue;
				int depth = 0;
				for (Transform t = rb.transform.parent; t != null; t = t.parent) depth++;
				bodies.Add((rb, rb.transform.position, depth));
			}
			bodies.Sort((a, b) => a.depth.CompareTo(b.depth));
			foreach (var (rb, p, _) in bodies) rb.transform.position = p + rb.velocity * step;
			Contacts();
		}

		static void Contacts()
		{
			var cols = new List<(Collider c, Bounds b, Rigidbody rb)>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
				if (c.Live) cols.Add((c, c.bounds, c.attachedRigidbody));
			var now = new Dictionary<(Collider, Collider), bool>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					var (a, b) = (cols[i], cols[j]);
					if ((a.rb == null && b.rb == null) || a.rb == b.rb || !a.b.Intersects(b.b) || Jointed(a.rb, b.rb) || Jointed(b.rb, a.rb)) continue;
					bool trigger = a.c.isTrigger || b.c.isTrigger;
					if (!trigger && (a.rb == null || a.rb.isKinematic) && (b.rb == null || b.rb.isKinematic)) continue;
					var key = _touching.ContainsKey((b.c, a.c)) ? (b.c, a.c) : (a.c, b.c);
					now[key] = trigger;
					Notify(key.Item1, key.Item2, trigger, _touching.ContainsKey(key) ? "Stay" : "Enter");
				}
			foreach (var kv in _touching)
				if (!now.ContainsKey(kv.Key) && kv.Key.Item1.Live && kv.Key.Item2.Live) Notify(kv.Key.Item1, kv.Key.Item2, kv.Value, "Exit");
			_touching = now;
		}

		// Bodies held by a joint do not collide unless the joint says so.
		static bool Jointed(Rigidbody a, Rigidbody b)
		{
			if (a == null || b == null) return false;
			foreach (Joint j in a.GetComponents<Joint>()) if (j.connectedBody == b && !j.enableCollision) return true;
			return false;
		}

		static void Notify(Collider a, Collider b, bool trigger, string phase)
		{
			if (trigger) { Send(a, "OnTrigger" + phase, b); Send(b, "OnTrigger" + phase, a); return; }
			Send(a, "OnCollision" + phase, new Collision { collider = b });
			Send(b, "OnCollision" + phase, new Collision { collider = a });
		}

		// Unity sends contact messages to the collider's GameObject and to its Rigidbody's GameObject.
		static void Send(Collider c, string message, object arg)
		{
			if (c == null) return;
			Rigidbody rb = c.attachedRigidbody;
			Message(c.gameObject, message, arg);
			if (rb != null && rb.gameObject != c.gameObject) Message(rb.gameObject, message, arg);
		}

		static void Message(GameObject g, string message, object arg)
		{
			if (g.applied) foreach (Component k in g.comps.ToArray()) if (k is MonoBehaviour) PlayerLoop.CallByName(k, message, arg);
		}
	}
}
