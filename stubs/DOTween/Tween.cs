// Stands in for DOTween (DG.Tweening): tweens that interpolate each frame, driven by a hidden MonoBehaviour.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Only four eases exist in this stub; DOTween defines many more, such as InOutSine.
	/// </summary>
	public enum Ease { Linear, OutQuad, OutBack, OutBounce }

	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);
	public delegate void TweenCallback();

	public abstract class Tween
	{
		internal float duration, elapsed;
		internal Ease ease = Ease.OutQuad;
		internal TweenCallback onComplete;
		bool started, completed;

		internal abstract void Startup();
		internal abstract void Apply(float t);
		internal abstract bool TargetGone { get; }

		internal void Goto(float time)
		{
			if (!started) { started = true; Startup(); }
			Apply(duration > 0f ? Evaluate(ease, Mathf.Min(time, duration) / duration) : 1f);
			if (time >= duration && !completed) { completed = true; onComplete?.Invoke(); }
		}

		internal static float Evaluate(Ease e, float t)
		{
			switch (e)
			{
				case Ease.OutQuad: return -t * (t - 2f);
				case Ease.OutBack: t -= 1f; return t * t * (2.70158f * t + 1.70158f) + 1f;
				case Ease.OutBounce:
					if (t < 1f / 2.75f) return 7.5625f * t * t;
					if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
					if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
					t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
				default: return t;
			}
		}
	}

	public class Tweener : Tween
	{
		readonly UnityEngine.Object target;
		readonly System.Action startup;
		readonly Action<float> apply;

		internal Tweener(UnityEngine.Object target, float duration, System.Action startup, Action<float> apply)
		{
			this.target = target; this.duration = duration; this.startup = startup; this.apply = apply;
			DOTweenComponent.Add(this);
		}

		internal static Tweener Make<T>(UnityEngine.Object target, Func<T> get, Action<T> set, T end, float duration, Func<T, T, float, T> lerp)
		{
			T start = default;
			return new Tweener(target, duration, () => start = get(), t => set(lerp(start, end, t)));
		}

		internal override void Startup() => startup();
		internal override void Apply(float t) => apply(t);
		internal override bool TargetGone => !ReferenceEquals(target, null) && target == null;
	}

	public sealed class Sequence : Tween
	{
		internal readonly List<(Tween tween, float at)> items = new List<(Tween, float)>();

		internal Sequence() { ease = Ease.Linear; DOTweenComponent.Add(this); }

		internal override void Startup() { }
		internal override void Apply(float t)
		{
			float time = t * duration;
			foreach (var (tween, at) in items)
				if (time >= at) tween.Goto(time - at);
		}
		internal override bool TargetGone => items.Exists(i => i.tween.TargetGone);
	}

	public static class DOTween
	{
		public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) =>
			Tweener.Make(null, () => getter(), v => setter(v), endValue, duration, (a, b, t) => a + (b - a) * t);

		public static Sequence Sequence() => new Sequence();
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

		public static Sequence Append(this Sequence s, Tween t)
		{
			DOTweenComponent.Remove(t);
			s.items.Add((t, s.duration));
			s.duration += t.duration;
			return s;
		}
	}

	public static class ShortcutExtensions
	{
		static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		static float Lerp(float a, float b, float t) => a + (b - a) * t;

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
			Tweener.Make(target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp);
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
			Tweener.Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Lerp);
		public static Tweener DOScaleX(this Transform target, float endValue, float duration) => DOScaleAxis(target, 0, endValue, duration);
		public static Tweener DOScaleY(this Transform target, float endValue, float duration) => DOScaleAxis(target, 1, endValue, duration);
		public static Tweener DOScaleZ(this Transform target, float endValue, float duration) => DOScaleAxis(target, 2, endValue, duration);
		static Tweener DOScaleAxis(Transform target, int axis, float endValue, float duration) =>
			Tweener.Make(target, () => target.localScale[axis], v => { Vector3 s = target.localScale; s[axis] = v; target.localScale = s; }, endValue, duration, Lerp);
	}

	internal class DOTweenComponent : MonoBehaviour
	{
		static DOTweenComponent instance;
		readonly List<Tween> tweens = new List<Tween>();

		static DOTweenComponent Get()
		{
			if (instance == null)
			{
				GameObject go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<DOTweenComponent>();
			}
			return instance;
		}

		internal static void Add(Tween t) => Get().tweens.Add(t);
		internal static void Remove(Tween t) => Get().tweens.Remove(t);

		void Update()
		{
			foreach (Tween t in tweens.ToArray())
			{
				if (!tweens.Contains(t)) continue;
				if (t.TargetGone) { tweens.Remove(t); continue; }
				t.elapsed += Time.deltaTime;
				if (t.elapsed >= t.duration) tweens.Remove(t);
				try { t.Goto(t.elapsed); }
				catch (Exception e) { tweens.Remove(t); Debug.Log("DOTween: tween killed: " + e.Message); }
			}
		}
	}
}
