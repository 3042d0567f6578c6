// Stand-in for Unity's asset side: catalog + prefab views (JSON), Resources, Addressables and SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.Events;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	internal static class Assets
	{
		static string Dir => Path.Combine(AppContext.BaseDirectory, "Assets", "AddressableAssets");
		static Dictionary<string, JsonElement> catalog;
		static readonly Dictionary<string, Object> cache = new();
		static readonly Dictionary<(string, Type), Type> types = new();
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static void Clear() { catalog = null; cache.Clear(); }

		internal static Object Get(string key)
		{
			if (key == null) return null;
			if (cache.TryGetValue(key, out var o)) return o;
			var file = Path.Combine(Dir, "catalog.json");
			catalog ??= File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)) : new();
			if (!catalog.TryGetValue(key, out var e)) return null;
			if (e.ValueKind == JsonValueKind.String) o = LoadView(Path.Combine(Dir, e.GetString()));
			else
			{
				string tn = e.GetProperty("type").GetString(), text = null;
				if (e.TryGetProperty("text", out var tx)) text = tx.GetString();
				if (e.TryGetProperty("file", out var f)) text = File.ReadAllText(Path.Combine(Dir, f.GetString()));
				var t = typeof(Object).Assembly.GetType("UnityEngine." + tn) ?? throw new UnityException("Unknown asset type " + tn);
				o = (Object)(text != null ? Activator.CreateInstance(t, text) : Activator.CreateInstance(t, true));
				o.name = Path.GetFileNameWithoutExtension(key);
			}
			return cache[key] = o;
		}

		internal static Type FindType(string name, Type baseType = null)
		{
			baseType ??= typeof(Component);
			if (types.TryGetValue((name, baseType), out var t)) return t;
			for (int pass = 0; pass < 2 && t == null; pass++)
			{
				if (pass == 1) try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
				t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(y => y != null); } })
					.FirstOrDefault(y => (y.Name == name || y.FullName == name) && baseType.IsAssignableFrom(y));
			}
			return types[(name, baseType)] = t ?? throw new UnityException("Unknown " + baseType.Name + " type " + name);
		}

		static GameObject LoadView(string file)
		{
			using var doc = JsonDocument.Parse(File.ReadAllText(file));
			var todo = new List<(Component, JsonElement)>();
			GameObject root;
			PlayerLoop.building = true;
			try { root = Build(doc.RootElement, null, todo); } finally { PlayerLoop.building = false; }
			foreach (var (c, fields) in todo) foreach (var f in fields.EnumerateObject()) Set(c, f.Name, f.Value, root);
			return root;
		}

		static GameObject Build(JsonElement v, Transform parent, List<(Component, JsonElement)> todo)
		{
			// "base": a prefab variant, built from the base view's file, then this view's values on top.
			var g = v.TryGetProperty("base", out var b) ? Build(JsonSerializer.Deserialize<JsonElement>(File.ReadAllText(Path.Combine(Dir, b.GetString()))), null, todo)
				: new GameObject("GameObject");
			if (v.TryGetProperty("name", out var n)) g.name = n.GetString();
			if (v.TryGetProperty("active", out var a)) g.act = a.GetBoolean();
			if (v.TryGetProperty("tag", out var tag)) g.tag = tag.GetString();
			if (v.TryGetProperty("layer", out var l)) g.layer = l.ValueKind == JsonValueKind.Number ? l.GetInt32() : LayerMask.NameToLayer(l.GetString());
			if (parent != null) { g.transform.p = parent; parent.kids.Add(g.transform); }
			if (v.TryGetProperty("components", out var cs))
				foreach (var c in cs.EnumerateObject())
				{
					var t = FindType(c.Name);
					todo.Add((typeof(Transform).IsAssignableFrom(t) ? (t == typeof(Transform) ? g.transform : g.SetRect()) : g.GetComponent(t) ?? g.AddComponent(t), c.Value));
				}
			if (v.TryGetProperty("children", out var ks)) foreach (var k in ks.EnumerateArray()) Build(k, g.transform, todo);
			return g;
		}

		static void Set(object target, string name, JsonElement v, GameObject root)
		{
			FieldInfo f = null; PropertyInfo p = null;
			for (var t = target.GetType(); t != null && f == null && p == null; t = t.BaseType)
			{
				f = t.GetField(name, All | BindingFlags.DeclaredOnly);
				p = f == null ? t.GetProperty(name, All | BindingFlags.DeclaredOnly) : null;
			}
			var ft = f?.FieldType ?? p?.PropertyType ?? throw new UnityException("View: no member " + name + " on " + target.GetType().Name);
			if (typeof(UnityEventBase).IsAssignableFrom(ft))
			{
				var ev = (UnityEventBase)(f != null ? f.GetValue(target) : p.GetValue(target)) ?? (UnityEventBase)Object.New(ft);
				foreach (var s in v.EnumerateArray().Select(x => x.GetString()))
				{
					int colon = s.IndexOf(':'), dot = s.LastIndexOf('.');
					var go = (GameObject)Ref(s.Substring(0, colon), typeof(GameObject), root);
					var comp = s.Substring(colon + 1, dot - colon - 1);
					ev.AddPersistentListener(comp == "GameObject" ? go : go.GetComponent(FindType(comp)), s.Substring(dot + 1));
				}
				if (f != null) f.SetValue(target, ev); else p.SetValue(target, ev);
				return;
			}
			var val = Conv(v, ft, root);
			if (f != null && target is Component) Object.ViewBound(f);
			if (f != null) f.SetValue(target, val); else p.SetValue(target, val);
		}

		static object Ref(string s, Type t, GameObject root)
		{
			var tr = s.Length == 1 ? root.transform : root.transform.Find(s.Substring(1)) ?? throw new UnityException("View: no object at " + s + " under " + root.name);
			return Adapt(tr.gameObject, t);
		}
		internal static object Adapt(Object o, Type t)
		{
			if (o == null || t.IsInstanceOfType(o)) return o;
			var g = o as GameObject ?? (o as Component)?.gameObject;
			return g == null ? null : t == typeof(GameObject) ? g : typeof(Component).IsAssignableFrom(t) ? g.GetComponent(t) : null;
		}

		static object Conv(JsonElement v, Type t, GameObject root)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			switch (v.ValueKind)
			{
				case JsonValueKind.Null: return null;
				case JsonValueKind.True: case JsonValueKind.False: return v.GetBoolean();
				case JsonValueKind.Number:
					if (t.IsEnum) return Enum.ToObject(t, v.GetInt64());
					if (t == typeof(LayerMask)) return (LayerMask)v.GetInt32();
					return Convert.ChangeType(v.GetDouble(), t == typeof(object) ? typeof(double) : t, CultureInfo.InvariantCulture);
				case JsonValueKind.String:
					var s = v.GetString();
					if (s.StartsWith("@")) return Ref(s, t, root);
					if (t.IsEnum) return Enum.Parse(t, s);
					if (typeof(Object).IsAssignableFrom(t)) return Adapt(Get(s) ?? throw new UnityException("View: unknown asset key " + s), t);
					return t == typeof(string) || t == typeof(object) ? s : Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
				case JsonValueKind.Array:
					var items = v.EnumerateArray().ToArray();
					if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
					{
						var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
						var arr = Array.CreateInstance(et, items.Length);
						for (int i = 0; i < items.Length; i++) arr.SetValue(Conv(items[i], et, root), i);
						return t.IsArray ? arr : Activator.CreateInstance(t, arr);
					}
					var nums = items.Select(x => x.GetDouble()).ToArray();
					if (t == typeof(Quaternion) && nums.Length == 3) return Quaternion.Euler((float)nums[0], (float)nums[1], (float)nums[2]);
					var ctor = t.GetConstructors().First(c => c.GetParameters().Length == nums.Length && c.GetParameters().All(p => p.ParameterType.IsPrimitive));
					return ctor.Invoke(ctor.GetParameters().Select((p, i) => Convert.ChangeType(nums[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
				default:
					var o = Object.New(t);
					foreach (var f in v.EnumerateObject()) Set(o, f.Name, f.Value, root);
					return o;
			}
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Load here reads from the JSON catalog under the app's Assets/AddressableAssets folder,
		/// which also serves Addressables, not from Resources folders, and caches each object by
		/// its key; an unknown path gives null, as in Unity.
		/// </summary>
		public static T Load<T>(string path) where T : Object => (T)Assets.Adapt(Assets.Get(path), typeof(T));
		/// <summary>
		/// This unloads nothing and only returns a fresh operation, whereas Unity's frees assets
		/// that are no longer referenced.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}
}

namespace UnityEngine.AddressableAssets
{
	public class InvalidKeyException : Exception { public InvalidKeyException(object key) : base("No Location found for Key=" + key) { } }

	public class AssetReferenceGameObject
	{
		internal readonly string key;
		public AssetReferenceGameObject(string guid) { key = guid; }
	}

	public static class Addressables
	{
		static object Key(object key) => key is AssetReferenceGameObject r ? r.key : key;
		static Object Load(object key)
		{
			key = Key(key);
			return key as Object ?? Assets.Get(key as string) ?? throw new InvalidKeyException(key);
		}

		static Object Source(object key)
		{
			Object o = Load(key);
			return o is Component c ? c.gameObject : o;
		}

		public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key) => Op.Later<T>(() => (T)Assets.Adapt(Load(key), typeof(T)));
		public static AsyncOperationHandle<GameObject> Instantiate(object key) => Op.Later<GameObject>(() => (GameObject)Object.Instantiate(Source(key)));
		public static AsyncOperationHandle<GameObject> Instantiate(object key, Vector3 position, Quaternion rotation) =>
			Op.Later<GameObject>(() => (GameObject)Object.Instantiate(Source(key), position, rotation));
		/// <summary>
		/// The locator handed back is null here, whereas Addressables gives the resource locator of
		/// the loaded catalog.
		/// </summary>
		public static AsyncOperationHandle<IResourceLocator> InitializeAsync() => Op.Later<IResourceLocator>(() => null);
		public static AsyncOperationHandle<SceneInstance> LoadSceneAsync(object key, LoadSceneMode loadMode = LoadSceneMode.Single) =>
			Op.Later<SceneInstance>(() => { SceneManager.Switch(Key(key).ToString(), loadMode); return new SceneInstance { Scene = new Scene { name = Key(key).ToString() } }; });
		public static AsyncOperationHandle<SceneInstance> UnloadSceneAsync(SceneInstance scene, bool autoReleaseHandle = true) =>
			Op.Later<SceneInstance>(() => { SceneManager.Unload(scene.Scene.name); return scene; });
	}
}

namespace UnityEngine.AddressableAssets.ResourceLocators
{
	public interface IResourceLocator { }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
	internal static class Op
	{
		/// <summary>
		/// The work does not run inside this call but is queued on PlayerLoop.pending with the
		/// current frame number; a thrown exception is only logged, and the handle completes with
		/// the default value instead of the failed status Addressables reports.
		/// </summary>
		internal static AsyncOperationHandle<T> Later<T>(Func<T> work)
		{
			var h = new AsyncOperationHandle<T> { tcs = new TaskCompletionSource<T>() };
			PlayerLoop.pending.Add((Time.frameCount, () =>
			{
				T r = default;
				try { r = work(); }
				catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message); }
				h.tcs.SetResult(r);
			}));
			return h;
		}
	}

	/// <summary>
	/// This handle has only IsDone and Task, whereas the Addressables handle also offers Result,
	/// Status and a Completed event.
	/// </summary>
	public struct AsyncOperationHandle<T> : IEnumerator
	{
		internal TaskCompletionSource<T> tcs;
		public bool IsDone => tcs.Task.IsCompleted;
		public Task<T> Task => tcs.Task;
		object IEnumerator.Current => null;
		bool IEnumerator.MoveNext() => !IsDone;
		void IEnumerator.Reset() { }
	}
}

namespace UnityEngine.ResourceManagement.ResourceProviders
{
	/// <summary>
	/// SceneInstance here holds only the Scene, whereas the Addressables one also has
	/// ActivateAsync.
	/// </summary>
	public struct SceneInstance { public SceneManagement.Scene Scene { get; internal set; } }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>
		/// The starting active scene name is fixed here, whereas Unity starts in the first scene of
		/// the build.
		/// </summary>
		internal static string active = "SampleScene";
		internal static readonly List<string> added = new(); // scenes loaded additively beside the active one
		public static Scene GetActiveScene() => new Scene { name = active };
		public static void LoadScene(string sceneName) => PlayerLoop.pending.Add((Time.frameCount, () => Switch(sceneName, LoadSceneMode.Single)));
		internal static void Switch(string sceneName, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (var g in PlayerLoop.scene.ToArray()) if (g.transform.p == null && !g.keep) PlayerLoop.Kill(g);
				active = sceneName;
				added.Clear();
			}
			else added.Add(sceneName);
		}
		// As Unity: the last loaded scene cannot be unloaded; unloading the active one makes the next loaded scene active.
		internal static void Unload(string sceneName)
		{
			if (sceneName != active) { added.Remove(sceneName); return; }
			if (added.Count == 0) throw new InvalidOperationException("Unloading the last loaded scene " + sceneName + " is not supported. Please use SceneManager.LoadScene() to switch to another scene.");
			active = added[0];
			added.RemoveAt(0);
		}
	}
}
