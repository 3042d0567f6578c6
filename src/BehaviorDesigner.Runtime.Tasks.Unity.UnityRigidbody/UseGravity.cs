/*
 * Declares a conditional in the Unity/Rigidbody category whose description reports success when
 * the Rigidbody uses gravity. It has a shared GameObject target plus private Rigidbody and
 * GameObject fields. Both overrides have empty bodies.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityRigidbody;

[TaskCategory("Unity/Rigidbody")]
[TaskDescription("Returns success if the Rigidbody object has UseGravity.")]
public class UseGravity : Conditional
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
