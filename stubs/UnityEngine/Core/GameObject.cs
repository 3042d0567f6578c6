// Stand-in for UnityEngine.GameObject, Component, Behaviour and MonoBehaviour (components, tags, activity, coroutines, Invoke).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new();
		internal bool inScene, applied, keep, act = true;
		internal string tagName = "Untagged";
		Transform tr;
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Attach(tr = new Transform());
			if (PlayerLoop.building) return;
			inScene = true;
			PlayerLoop.scene.Add(this);
			PlayerLoop.Recompute(this);
		}
		public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }

		public Transform transform => tr;
		public string tag { get => tagName; set => tagName = LayerMask.CheckTag(value); }
		public bool CompareTag(string tag) => tagName == tag;
		public bool activeSelf => act;
		public bool activeInHierarchy => act && (tr.p == null || tr.p.gameObject.activeInHierarchy);
		public void SetActive(bool value) { if (act == value) return; act = value; PlayerLoop.Recompute(this); }

		internal void Attach(Component c) { c.go = this; comps.Add(c); }
		internal RectTransform SetRect()
		{
			if (tr is RectTransform rt) return rt;
			rt = new RectTransform { go = this, p = tr.p, lp = tr.lp, lr = tr.lr, ls = tr.ls };
			rt.kids.AddRange(tr.kids);
			foreach (var k in rt.kids) k.p = rt;
			if (tr.p != null) tr.p.kids[tr.p.kids.IndexOf(tr)] = rt;
			comps[0] = tr = rt;
			return rt;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			if (typeof(RectTransform).IsAssignableFrom(componentType)) return SetRect();
			var c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			PlayerLoop.Refresh(c);
			return c;
		}

		public T GetComponent<T>() { foreach (var c in comps) if (c is T t) return t; return default; }
		public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
		public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
		public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Tree(includeInactive).SelectMany(g => g.comps.OfType<T>()).ToArray();
		public T GetComponentInParent<T>()
		{
			for (var t = tr; t != null; t = t.p) if (t.gameObject.activeInHierarchy) foreach (var c in t.gameObject.comps) if (c is T r) return r;
			return default;
		}
		internal IEnumerable<GameObject> Tree(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (var k in tr.kids.ToArray()) foreach (var g in k.gameObject.Tree(includeInactive)) yield return g;
		}

		static IEnumerable<GameObject> Active => PlayerLoop.scene.Where(g => g.applied);
		public static GameObject Find(string name)
		{
			if (!name.Contains('/')) return Active.FirstOrDefault(g => g.name == name);
			var parts = name.TrimStart('/').Split('/', 2);
			foreach (var g in Active.Where(g => g.tr.p == null && g.name == parts[0]))
			{
				var t = g.tr.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) { LayerMask.CheckTag(tag); return Active.Where(g => g.tagName == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, on, started;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go == null ? base.name : go.name; set { if (go == null) base.name = value; else go.name = value; } }
		public string tag { get => go.tag; set => go.tag = value; }
		public bool CompareTag(string tag) => go.CompareTag(tag);
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		bool en = true;
		public bool enabled { get => en; set { if (en == value) return; en = value; PlayerLoop.Refresh(this); } }
		public bool isActiveAndEnabled => en && go.applied;
	}

	/// <summary>
	/// Only StartCoroutine, StopAllCoroutines and Invoke are given in this stub; Unity's
	/// MonoBehaviour also has StopCoroutine, InvokeRepeating and CancelInvoke.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartRoutine(this, routine);
		public void StopAllCoroutines() => PlayerLoop.StopRoutines(c => c.owner == this);
		public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add(new PlayerLoop.Inv { mb = this, method = methodName, at = Time.t + time });
	}
}
