/*
 * Declares an action in the Unity/Renderer category with a shared GameObject target and a shared
 * Material. It also holds private Renderer and GameObject fields. OnStart and OnReset have empty
 * bodies.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityRenderer;

[TaskCategory("Unity/Renderer")]
[TaskDescription("Sets the material of the specified GameObject.")]
public class SetMaterial : Action
{
	[Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
	public SharedGameObject targetGameObject;

	/// <summary>
	/// The value is a Material held in a shared variable, so it can be bound to the behavior tree's
	/// variables.
	/// </summary>
	[Tooltip("The name of the method to call")]
	public SharedMaterial material;

	private Renderer renderer;

	private GameObject prevGameObject;

	public override void OnStart()
	{
	}

	public override void OnReset()
	{
	}
}
