// Stand-in for UnityEngine.Events: UnityEvent with runtime and persistent (prefab-wired) listeners.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		readonly List<(Object target, string method)> _persistent = new();
		readonly List<Delegate> _calls = new();

		// Persistent listener as a prefab wires it: a method found by name on the target, called with the event's arguments (or none).
		internal void AddPersistentListener(Object target, string method) => _persistent.Add((target, method));
		public void RemoveAllListeners() => _calls.Clear();
		protected void Add(Delegate d) => _calls.Add(d);
		protected void Remove(Delegate d) => _calls.RemoveAll(c => c.Equals(d));

		protected void Fire<D>(object[] args, Action<D> call) where D : Delegate
		{
			foreach (var (target, name) in _persistent.ToArray())
			{
				if (target == null) continue;
				// Persistent listeners here receive only the event's own argument or none; Unity's
				// can also be set to pass a fixed value chosen in the Inspector.
				MethodInfo m = PlayerLoop.Method(target.GetType(), name, args.Length == 1);
				m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
			}
			foreach (Delegate d in _calls.ToArray()) call((D)d);
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) => Add(call);
		public void RemoveListener(UnityAction call) => Remove(call);
		public void Invoke() => Fire<UnityAction>(Array.Empty<object>(), d => d());
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) => Add(call);
		public void RemoveListener(UnityAction<T0> call) => Remove(call);
		public void Invoke(T0 arg0) => Fire<UnityAction<T0>>(new object[] { arg0 }, d => d(arg0));
	}
}
