/*
 * Declares an action in the Unity/Quaternion category that pairs one shared quaternion input with
 * a required shared quaternion output. OnReset has an empty body and changes neither field.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Returns the inverse of the specified quaternion.")]
public class Inverse : Action
{
	[Tooltip("The quaternion to inverse")]
	public SharedQuaternion targetQuaternion;

	[Tooltip("The inversed quaternion")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
