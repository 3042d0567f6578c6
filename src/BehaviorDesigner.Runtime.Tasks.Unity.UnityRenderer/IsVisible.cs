/*
 * Declares a Behavior Designer conditional in the Unity/Renderer category that targets a shared
 * GameObject. It also holds a private Renderer and a private GameObject field. OnStart and OnReset
 * have empty bodies.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityRenderer;

[TaskCategory("Unity/Renderer")]
[TaskDescription("Returns success if the Renderer is visible.")]
public class IsVisible : Conditional
{
	/// <summary>
	/// According to the tooltip, if this is left null the task's own GameObject becomes the target.
	/// </summary>
	[Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
	public SharedGameObject targetGameObject;

	private Renderer renderer;

	private GameObject prevGameObject;

	public override void OnStart()
	{
	}

	public override void OnReset()
	{
	}
}
