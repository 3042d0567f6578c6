/*
 * Declares an action in the Unity/Quaternion category with two shared Vector3 directions as inputs
 * and a required shared quaternion as its output. Its description limits the rotation to an axis
 * perpendicular to both vectors. OnReset has an empty body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Creates a rotation which rotates from fromDirection to toDirection. Note that the rotation is only around an axis perpendicular to the 2 vectors.")]
public class FromToRotation : Action
{
	[Tooltip("The direction to rotate from")]
	public SharedVector3 fromDirection;

	[Tooltip("The direction to rotate to")]
	public SharedVector3 toDirection;

	[Tooltip("The stored rotation")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
