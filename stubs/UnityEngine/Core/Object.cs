// Stand-in for UnityEngine.Object: identity, destroyed-is-null, Instantiate (tree clone with remapped references), Destroy, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		int id = ++lastId;
		string _name = "";
		internal bool destroyed;
		public virtual string name { get => _name; set => _name = value; }
		public override string ToString() => name + " (" + GetType().FullName + ")";
		public override bool Equals(object o) => o is Object b ? this == b : o == null && destroyed;
		public override int GetHashCode() => id;
		public static bool operator ==(Object a, Object b)
		{
			if (a is null) return b is null || b.destroyed;
			if (b is null) return a.destroyed;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null, default);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, null, default);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, position, rotation);

		public static void Destroy(Object obj, float t = 0f) { if (!(obj is null)) PlayerLoop.doomed.Add((obj, Time.t + t)); }
		public static void DestroyImmediate(Object obj) => PlayerLoop.Kill(obj);
		public static void DontDestroyOnLoad(Object target)
		{
			var g = target as GameObject ?? (target as Component)?.gameObject;
			if (g != null) g.transform.root.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => PlayerLoop.scene.Where(g => g.applied).SelectMany(g => g.comps.Cast<Object>().Prepend(g)).OfType<T>().ToArray();

		static Object Clone(Object original, Transform parent, Vector3? pos, Quaternion rot)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				// An object that is not in the scene is copied shallowly with MemberwiseClone, so
				// its reference fields stay shared. Unity copies the object's serialised data
				// instead.
				var a = (Object)original.MemberwiseClone();
				a.id = ++lastId;
				a.name = original.name + "(Clone)";
				return a;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			PlayerLoop.building = true;
			GameObject root;
			try { root = Make(src, map); } finally { PlayerLoop.building = false; }
			foreach (var kv in map.ToArray()) if (kv.Key is Component c) CopyFields(c, kv.Value, map);
			root.name = src.name + "(Clone)";
			Transform r = root.transform, s = src.transform;
			Vector3 wp = pos ?? s.position; Quaternion wr = pos.HasValue ? rot : s.rotation;
			if (parent != null) { r.p = parent; parent.kids.Add(r); }
			if (parent == null) { r.position = wp; r.rotation = wr; }
			bool live = parent == null || parent.gameObject.inScene;
			foreach (var t in r.GetComponentsInChildren<Transform>(true)) { t.gameObject.inScene = live; if (live) PlayerLoop.scene.Add(t.gameObject); }
			PlayerLoop.Recompute(root);
			return (Object)map[original];
		}

		static GameObject Make(GameObject s, Dictionary<object, object> map)
		{
			var g = new GameObject(s.name) { act = s.act, layer = s.layer, tagName = s.tagName };
			if (s.transform is RectTransform) g.SetRect();
			Transform t = g.transform, st = s.transform;
			map[s] = g; map[st] = t;
			t.lp = st.lp; t.lr = st.lr; t.ls = st.ls;
			foreach (var c in s.comps.Skip(1)) { var n = (Component)Activator.CreateInstance(c.GetType(), true); g.Attach(n); map[c] = n; }
			foreach (var k in st.kids) { var kt = Make(k.gameObject, map).transform; kt.p = t; t.kids.Add(kt); }
			return g;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new();
		static readonly HashSet<FieldInfo> viewBound = new();

		// A field a prefab view set is deserialised data, as in Unity: Instantiate copies it too.
		internal static void ViewBound(FieldInfo f) { if (viewBound.Add(f)) fieldCache.Clear(); }
		static readonly Assembly engine = typeof(Object).Assembly;
		static bool Engine(Type t) => t.Assembly == engine;

		static FieldInfo[] Fields(Type t)
		{
			if (fieldCache.TryGetValue(t, out var r)) return r;
			var l = new List<FieldInfo>();
			for (var b = t; b != null && b != typeof(Object) && b != typeof(Component) && b != typeof(Transform) && b != typeof(object); b = b.BaseType)
				foreach (var f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Engine(b) || viewBound.Contains(f) || !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(f.FieldType)) l.Add(f);
			return fieldCache[t] = l.ToArray();
		}

		static bool Serializable(Type t)
		{
			// Nested collections such as int[][] or List<List<int>> pass this check and get
			// copied, whereas Unity does not serialise them.
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface) return false;
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || Engine(t) || t.IsDefined(typeof(SerializableAttribute), false) && !Bcl(t);
		}

		static readonly object NoCopy = new object();
		static bool Bcl(Type t) => t.Assembly == typeof(object).Assembly;

		internal static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (var f in Fields(from.GetType())) { var v = CopyValue(f.GetValue(from), map); if (v != NoCopy) f.SetValue(to, v); }
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v is Type) return v;
			var t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || t.IsValueType && Engine(t)) return v;
			if (t.IsValueType) { var box = RuntimeHelpers.GetObjectValue(v); CopyFields(v, box, map); return box; }
			if (map.TryGetValue(v, out var m)) return m;
			if (v is Object) return v;
			if (v is Delegate) return NoCopy;
			if (v is Array a)
			{
				var n = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = n;
				for (int i = 0; i < a.Length; i++) { var c = CopyValue(a.GetValue(i), map); n.SetValue(c == NoCopy ? null : c, i); }
				return n;
			}
			if (Bcl(t) && !(v is IList) && !(v is IDictionary)) return NoCopy;
			var o = New(t);
			map[v] = o;
			if (v is IList l) { foreach (var e in l) { var c = CopyValue(e, map); if (c != NoCopy) ((IList)o).Add(c); } }
			else if (v is IDictionary dict) { foreach (DictionaryEntry e in dict) ((IDictionary)o)[CopyValue(e.Key, map)] = CopyValue(e.Value, map); }
			else CopyFields(v, o, map);
			return o;
		}

		internal static object New(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
		}
	}

	public class UnityException : Exception { public UnityException(string message) : base(message) { } }
	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	/// <summary>
	/// The header text is dropped here, while Unity keeps it in a public header field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
