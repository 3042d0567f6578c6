// Stand-in for UnityEngine.Physics: gravity/velocity integration, bounds queries, contact messages (no collision response).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
	[Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic;
		public RigidbodyConstraints constraints;
		bool _sleeping;
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) { velocity += Delta(f, mode); _sleeping = false; }
		public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) { angularVelocity += Delta(t, mode); _sleeping = false; }
		Vector3 Delta(Vector3 v, ForceMode mode) => mode switch
		{
			ForceMode.Force => v * (Time.fixedDeltaTime / mass),
			ForceMode.Acceleration => v * Time.fixedDeltaTime,
			ForceMode.Impulse => v / mass,
			_ => v
		};
		public void MovePosition(Vector3 p) => position = p;
		public void MoveRotation(Quaternion q) => rotation = q;
		public void Sleep() { _sleeping = true; velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() => _sleeping = false;
		public bool IsSleeping() => _sleeping;

		internal bool Integrate(float dt)
		{
			if (isKinematic || _sleeping) return false;
			if (useGravity) velocity += Physics.gravity * dt;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
			int c = (int)constraints;
			for (int i = 0; i < 3; i++)
			{
				if ((c & (2 << i)) != 0) velocity[i] = 0f;
				if ((c & (16 << i)) != 0) angularVelocity[i] = 0f;
			}
			return true;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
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
		public Vector3 ClosestPoint(Vector3 p) => bounds.ClosestPoint(p);
		internal bool Live => this != null && enabled && gameObject.activeInHierarchy;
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

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		protected override Vector3 LocalCenter => center;
		protected override Vector3 LocalSize { get { Vector3 s = Vector3.one * (2f * radius); s[direction] = Math.Max(height, 2f * radius); return s; } }
	}

	public class Rigidbody2D : Component { public LayerMask excludeLayers; }
	public class Collider2D : Behaviour { }

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
		public Transform transform { get { Rigidbody b = rigidbody; return b != null ? b.transform : collider != null ? collider.transform : null; } }
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity, impulse;
		public ContactPoint[] contacts;
		public Rigidbody rigidbody => collider.attachedRigidbody;
		public Transform transform => rigidbody != null ? rigidbody.transform : collider.transform;
		public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider.gameObject;
		public int contactCount => contacts.Length;
		public ContactPoint GetContact(int i) => contacts[i];
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = ~IgnoreRaycastLayer, AllLayers = ~0;
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		static readonly HashSet<(Collider, Collider)> _ignored = new();
		static Dictionary<(Collider, Collider), bool> _touching = new();

		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true)
		{
			if (ignore) { _ignored.Add((a, b)); _ignored.Add((b, a)); }
			else { _ignored.Remove((a, b)); _ignored.Remove((b, a)); }
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
			=> Raycast(origin, direction, out _, maxDistance, layerMask, q);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
		{
			RaycastHit[] all = RaycastAll(origin, direction, maxDistance, layerMask, q);
			hitInfo = default;
			foreach (RaycastHit h in all) if (hitInfo.collider == null || h.distance < hitInfo.distance) hitInfo = h;
			return hitInfo.collider != null;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
		{
			var hits = new List<RaycastHit>();
			Vector3 d = direction.normalized;
			foreach (Collider c in Query(layerMask, q))
				if (Slab(c.bounds, origin, d, out float t, out Vector3 n) && t <= maxDistance)
					hits.Add(new RaycastHit { point = origin + d * t, normal = n, distance = t, collider = c });
			return hits.ToArray();
		}

		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
			=> Linecast(start, end, out _, layerMask, q);

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
			=> Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask, q);

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
		{
			var list = new List<Collider>();
			foreach (Collider c in Query(layerMask, q))
				if ((c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius) list.Add(c);
			return list.ToArray();
		}

		static IEnumerable<Collider> Query(int mask, QueryTriggerInteraction q)
		{
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
				if (c.Live && (mask & (1 << c.gameObject.layer)) != 0 && !(c.isTrigger && q == QueryTriggerInteraction.Ignore))
					yield return c;
		}

		// Ray against box: entry distance and face normal; a ray starting inside does not hit (as in Unity).
		static bool Slab(Bounds b, Vector3 o, Vector3 d, out float t, out Vector3 n)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			Vector3 lo = b.min, hi = b.max;
			int axis = -1;
			n = Vector3.zero;
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) (t1, t2) = (t2, t1);
				if (t1 > tmin) { tmin = t1; axis = i; }
				tmax = Math.Min(tmax, t2);
			}
			if (axis < 0 || tmin > tmax || tmin < 0f) return false;
			t = tmin;
			n[axis] = d[axis] > 0f ? -1f : 1f;
			return true;
		}

		public static void Simulate(float step)
		{
			var bodies = new List<(Rigidbody rb, Vector3 p, Quaternion r, int depth)>();
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
			{
				if (!rb.gameObject.activeInHierarchy || !rb.Integrate(step)) continue;
				int depth = 0;
				for (Transform t = rb.transform.parent; t != null; t = t.parent) depth++;
				bodies.Add((rb, rb.position, rb.rotation, depth));
			}
			bodies.Sort((a, b) => a.depth.CompareTo(b.depth));
			foreach (var (rb, p, r, _) in bodies)
			{
				Vector3 w = rb.angularVelocity;
				if (w != Vector3.zero) rb.rotation = Quaternion.AngleAxis(w.magnitude * step * Mathf.Rad2Deg, w.normalized) * r;
				rb.position = p + rb.velocity * step;
			}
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
					if ((a.rb == null && b.rb == null) || a.rb == b.rb || !a.b.Intersects(b.b) || _ignored.Contains((a.c, b.c)) || Jointed(a.rb, b.rb) || Jointed(b.rb, a.rb)) continue;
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
			Send(a, "OnCollision" + phase, MakeCollision(a, b));
			Send(b, "OnCollision" + phase, MakeCollision(b, a));
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Bounds s = self.bounds, o = other.bounds;
			Vector3 lo = Vector3.Max(s.min, o.min), hi = Vector3.Min(s.max, o.max), n = Vector3.zero;
			int axis = 0;
			for (int i = 1; i < 3; i++) if (hi[i] - lo[i] < hi[axis] - lo[axis]) axis = i;
			n[axis] = s.center[axis] >= o.center[axis] ? 1f : -1f;
			Rigidbody sr = self.attachedRigidbody, or = other.attachedRigidbody;
			return new Collision
			{
				collider = other,
				relativeVelocity = (or != null ? or.velocity : Vector3.zero) - (sr != null ? sr.velocity : Vector3.zero),
				contacts = new[] { new ContactPoint { point = (lo + hi) * 0.5f, normal = n, thisCollider = self, otherCollider = other } }
			};
		}

		// Unity sends contact messages to the collider's GameObject and to its Rigidbody's GameObject.
		static void Send(Collider c, string message, object arg)
		{
			if (c == null) return;
			Rigidbody rb = c.attachedRigidbody;
			c.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			if (rb != null && rb.gameObject != c.gameObject) rb.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}
	}
}
