/*
 * Declares an action in the Unity/Quaternion category that takes a forward vector and a second
 * shared Vector3, and has a required shared quaternion as its output. OnReset has an empty body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Returns the rotation needed to make the specified forward vector the forward vector in world space.")]
public class LookRotation : Action
{
	[Tooltip("The forward vector")]
	public SharedVector3 forwardVector;

	[Tooltip("The second vector")]
	public SharedVector3 secondVector3;

	[Tooltip("The stored rotation")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
