// Stands in for Behavior Designer's BehaviorTree component: runs its task list in order on its GameObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	public class BehaviorTree : MonoBehaviour
	{
		// View form: one entry per task, "TypeName field=value field=value" (primitives, enums, Shared* of those).
		public List<string> taskTypes = new List<string>();
		public List<Task> tasks = new List<Task>();
		public List<List<Task>> stack = new List<List<Task>> { new List<Task>() };
		int index;

		void Awake()
		{
			foreach (string entry in taskTypes) tasks.Add(Create(entry));
		}

		void Start()
		{
			foreach (Task t in tasks) if (t.Owner != this) t.Bind(this);
		}

		/// <summary>
		/// Here the tasks run as a flat list, one after another, each ticked once a frame until it
		/// stops returning Running; Behavior Designer instead ticks a tree of composite and leaf
		/// tasks through its BehaviorManager.
		/// </summary>
		void Update()
		{
			if (tasks.Count == 0) return;
			if (stack[0].Count == 0) Enter();
			Task task = stack[0][0];
			if (!task.interrupted && task.OnUpdate() == TaskStatus.Running) return;
			stack[0].Clear();
			if (task.interrupted || ++index >= tasks.Count)
			{
				index = 0;
				foreach (Task t in tasks) t.OnBehaviorRestart();
			}
			Enter();
		}

		void Enter()
		{
			if (index >= tasks.Count) index = 0;
			Task task = tasks[index];
			if (task.Owner != this) task.Bind(this);
			task.interrupted = false;
			stack[0].Add(task);
			task.OnStart();
		}

		static Task Create(string entry)
		{
			string[] parts = entry.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			Type type = Assets.FindType(parts[0], typeof(Task));
			Task task = (Task)Activator.CreateInstance(type);
			foreach (string pair in parts.Skip(1))
			{
				int eq = pair.IndexOf('=');
				FieldInfo f = type.GetField(pair.Substring(0, eq), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				string text = pair.Substring(eq + 1);
				if (typeof(SharedVariable).IsAssignableFrom(f.FieldType))
				{
					SharedVariable v = (SharedVariable)Activator.CreateInstance(f.FieldType);
					v.SetValue(Parse(f.FieldType.GetProperty("Value").PropertyType, text));
					f.SetValue(task, v);
				}
				else f.SetValue(task, Parse(f.FieldType, text));
			}
			return task;
		}

		static object Parse(Type t, string s) => t.IsEnum ? Enum.Parse(t, s) : Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}
}
