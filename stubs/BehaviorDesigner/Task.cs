// Stands in for the Behavior Designer runtime's task types (BehaviorDesigner.Runtime.Tasks).
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	public enum TaskStatus { Inactive, Failure, Success, Running }

	public abstract class Task
	{
		protected GameObject gameObject;
		internal bool interrupted;

		internal BehaviorTree Owner { get; private set; }

		internal void Bind(BehaviorTree owner)
		{
			Owner = owner;
			gameObject = owner.gameObject;
			OnAwake();
		}

		public virtual void OnAwake() { }
		public virtual void OnStart() { }
		public virtual TaskStatus OnUpdate() => TaskStatus.Success;
		public virtual void OnReset() { }
		public virtual void OnBehaviorRestart() { }
		public virtual void OnInterrupt() => interrupted = true;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public abstract class Action : Task { }

	public abstract class Conditional : Task { }

	/// <summary>
	/// The category, description and tooltip attributes drop their text in this stub, while
	/// Behavior Designer's keep it for its editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TaskCategoryAttribute : Attribute { public TaskCategoryAttribute(string category) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public class TaskDescriptionAttribute : Attribute { public TaskDescriptionAttribute(string description) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class RequiredFieldAttribute : Attribute { }
}
