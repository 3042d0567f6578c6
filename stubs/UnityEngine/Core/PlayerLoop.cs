// Stand-in for Unity's player loop: frame driver, Time, lifecycle messages, coroutines, Invoke, main-thread SynchronizationContext.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal sealed class Inv { public MonoBehaviour mb; public string method; public double at; }
		sealed class Context : SynchronizationContext
		{
			internal readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new();
			public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
			public override void Send(SendOrPostCallback d, object state) => d(state);
			public override SynchronizationContext CreateCopy() => this;
			internal void Pump()
			{
				for (int n = queue.Count; n > 0 && queue.TryDequeue(out var w); n--)
					try { w.Item1(w.Item2); } catch (Exception e) { Debug.LogException(e); }
			}
		}

		internal static bool building;
		internal static readonly List<GameObject> scene = new();
		internal static readonly List<Inv> invokes = new();
		internal static readonly List<(Object o, double at)> doomed = new();
		internal static readonly List<(int frame, Action run)> pending = new();
		static readonly List<Component> live = new();
		static readonly List<Coroutine> routines = new();
		static readonly Context context = new();

		const int Awake = 0, OnEnable = 1, Start = 2, Update = 3, FixedUpdate = 4, LateUpdate = 5, OnDisable = 6, OnDestroy = 7, Focus = 8, Pause = 9;
		static readonly string[] names = { "Awake", "OnEnable", "Start", "Update", "FixedUpdate", "LateUpdate", "OnDisable", "OnDestroy", "OnApplicationFocus", "OnApplicationPause" };
		static readonly Dictionary<Type, MethodInfo[]> magic = new();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new();

		public static void Run(float seconds, float frameTime = 1f / 60f)
		{
			for (int i = (int)Math.Ceiling(seconds / frameTime - 1e-4); i > 0; i--) RunFrame(frameTime);
		}

		public static void RunFrame(float deltaTime)
		{
			Install();
			Time.Advance(deltaTime);
			Starts();
			while (Time.ft + Time.fixedDeltaTime <= Time.t)
			{
				Time.ft += Time.fixedDeltaTime;
				Time.inFixed = true;
				Each(FixedUpdate);
				try { Physics.Simulate(Time.fixedDeltaTime); } catch (Exception e) { Debug.LogException(e); }
				Time.inFixed = false;
			}
			Starts();
			Each(Update);
			foreach (var i in invokes.ToArray())
			{
				if (i.at > Time.t || !invokes.Contains(i)) continue;
				invokes.Remove(i);
				if (i.mb && !CallByName(i.mb, i.method, null)) Debug.LogError("Trying to Invoke method: " + i.mb.GetType().Name + "." + i.method + " couldn't be called.");
			}
			Routines();
			foreach (var op in pending.ToArray()) if (op.frame < Time.frameCount) { pending.Remove(op); op.run(); }
			context.Pump();
			Each(LateUpdate);
			for (var due = Due(); due.Length > 0; due = Due()) foreach (var d in due) { doomed.Remove(d); Kill(d.o); }
			live.RemoveAll(c => c.destroyed);
		}
		static (Object o, double at)[] Due() => doomed.Where(d => d.at <= Time.t).ToArray();

		public static void Reset()
		{
			foreach (var g in scene.ToArray()) if (g.transform.p == null) Kill(g);
			scene.Clear(); live.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); pending.Clear();
			while (context.queue.TryDequeue(out _)) { }
			Time.Reset();
			Assets.Clear();
			SceneManagement.SceneManager.active = "SampleScene";
			SceneManagement.SceneManager.added.Clear();
		}

		public static void SendApplicationFocus(bool focus)
		{
			foreach (var c in live.ToArray()) if (c.on) Call(c, Pause, !focus);
			foreach (var c in live.ToArray()) if (c.on) Call(c, Focus, focus);
		}

		static void Install()
		{
			if (SynchronizationContext.Current != context) SynchronizationContext.SetSynchronizationContext(context);
		}
		static void Starts()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (var c in live.ToArray()) if (c.on && !c.started) { any = c.started = true; Call(c, Start); }
			}
		}
		static void Each(int kind) { foreach (var c in live.ToArray()) if (c.started && c.on) Call(c, kind); }

		internal static MethodInfo Method(Type t, string name, bool withArg)
		{
			if (methods.TryGetValue((t, name, withArg), out var r)) return r;
			for (var b = t; b != null && r == null; b = b.BaseType)
				foreach (var m in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition)
					{
						int n = m.GetParameters().Length;
						if (n == 1 && withArg) { r = m; break; }
						if (n == 0) r ??= m;
					}
			return methods[(t, name, withArg)] = r;
		}
		static MethodInfo[] Magic(Type t)
		{
			if (!magic.TryGetValue(t, out var r)) magic[t] = r = names.Select((n, i) => Method(t, n, i >= Focus)).ToArray();
			return r;
		}
		static void Call(Component c, int kind, object arg = null)
		{
			var m = Magic(c.GetType())[kind];
			if (m != null) Invoke(c, m, arg);
		}
		static void Invoke(Object target, MethodInfo m, object arg)
		{
			Install();
			try
			{
				var r = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
		internal static bool CallByName(Object target, string name, object arg)
		{
			var m = Method(target.GetType(), name, arg != null);
			if (m == null) return false;
			Invoke(target, m, arg);
			return true;
		}

		internal static void Recompute(GameObject g)
		{
			bool now = g.inScene && !g.destroyed && g.activeInHierarchy;
			if (now == g.applied) return;
			g.applied = now;
			if (!now) StopRoutines(c => c.owner.go == g);
			foreach (var c in g.comps.ToArray()) Refresh(c);
			foreach (var k in g.transform.kids.ToArray()) Recompute(k.gameObject);
		}

		internal static void Refresh(Component c, bool kill = false)
		{
			if (c.destroyed) return;
			if (c.go.applied && !c.awoken && !kill)
			{
				c.awoken = true;
				if (Magic(c.GetType()).Any(m => m != null)) live.Add(c);
				Call(c, Awake);
			}
			bool want = !kill && !c.destroyed && c.go.applied && (!(c is Behaviour b) || b.enabled);
			if (want != c.on) { c.on = want; Call(c, want ? OnEnable : OnDisable); }
			if (!kill) return;
			if (c.awoken) Call(c, OnDestroy);
			c.destroyed = true;
			if (!(c is Transform)) c.go.comps.Remove(c);
			StopRoutines(r => r.owner == c);
			invokes.RemoveAll(i => i.mb == c);
		}

		internal static void Kill(Object o)
		{
			if (o is null || o.destroyed) return;
			if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			if (o is Component c) { Refresh(c, true); return; }
			if (!(o is GameObject g)) { o.destroyed = true; return; }
			var tree = g.transform.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToArray();
			foreach (var x in tree) { x.inScene = false; scene.Remove(x); }
			Recompute(g);
			foreach (var x in tree) { foreach (var k in x.comps.ToArray()) Refresh(k, true); x.destroyed = true; }
			g.transform.p?.kids.Remove(g.transform);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.go.applied)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			routines.Add(c);
			Step(c);
			return c;
		}
		internal static void StopRoutines(Predicate<Coroutine> which) { foreach (var c in routines) if (which(c)) c.done = true; }

		static void Routines()
		{
			foreach (var c in routines.ToArray())
			{
				if (c.done) continue;
				if (!c.owner || !c.owner.go.applied) c.done = true;
				else if (Ready(c)) Step(c);
			}
			routines.RemoveAll(c => c.done);
		}
		static bool Ready(Coroutine c)
		{
			if (c.wait is Coroutine k) return k.done;
			// Any other yielded value, an AsyncOperation included, resumes on the next frame here,
			// whereas Unity holds a coroutine on an AsyncOperation until the operation is done.
			return Time.frameCount > c.frame && (!(c.wait is WaitForSeconds) || Time.t >= c.until);
		}
		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				var e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception x) { Debug.LogException(x); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				var y = e.Current;
				c.wait = y;
				c.frame = Time.frameCount;
				if (y is IEnumerator n) { c.stack.Push(n); continue; }
				if (y is WaitForSeconds w) c.until = Time.t + w.seconds;
				return;
			}
		}
	}

	public static class Time
	{
		internal static double t, ut, ft;
		internal static bool inFixed;
		static float dt, udt;
		public static float time => (float)(inFixed ? ft : t);
		public static float deltaTime => inFixed ? fixedDeltaTime : dt;
		/// <summary>
		/// Fixed at 0.02 with no setter. Unity's Time.fixedDeltaTime has the same default but can
		/// be set.
		/// </summary>
		public static float fixedDeltaTime => 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static float unscaledDeltaTime => udt;
		public static float unscaledTime => (float)ut;
		public static int frameCount { get; private set; }
		internal static void Advance(float d)
		{
			udt = d; ut += d;
			dt = d * timeScale; t += dt;
			frameCount++;
		}
		internal static void Reset()
		{
			t = ut = ft = 0; dt = udt = 0f; frameCount = 0;
			timeScale = 1f;
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new();
		internal bool done;
		internal object wait;
		internal int frame;
		internal double until;
	}
	public class WaitForSecondsRealtime : IEnumerator
	{
		readonly float wait;
		double end = -1;
		public WaitForSecondsRealtime(float time) { wait = time; }
		public object Current => null;
		public bool MoveNext()
		{
			// The end time is read from Time.ut, which moves only as frames are run, whereas
			// Unity's WaitForSecondsRealtime uses the real clock.
			if (end < 0) end = Time.ut + wait;
			if (Time.ut < end) return true;
			end = -1;
			return false;
		}
		public void Reset() { }
	}
	/// <summary>
	/// Has no isDone, progress or completed event here, unlike Unity's AsyncOperation.
	/// </summary>
	public class AsyncOperation : YieldInstruction { }
}
