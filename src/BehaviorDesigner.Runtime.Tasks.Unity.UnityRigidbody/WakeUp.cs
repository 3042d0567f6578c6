/*
 * Declares a conditional in the Unity/Rigidbody category with a shared GameObject target. It also
 * holds a private Rigidbody and a private GameObject field. OnStart and OnReset have empty bodies.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityRigidbody;

[TaskCategory("Unity/Rigidbody")]
[TaskDescription("Puts the rigidbody to sleep.")]
public class WakeUp : Conditional
{
	[Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
	public SharedGameObject targetGameObject;

	private Rigidbody rigidbody;

	private GameObject prevGameObject;

	public override void OnStart()
	{
	}

	public override void OnReset()
	{
	}
}
