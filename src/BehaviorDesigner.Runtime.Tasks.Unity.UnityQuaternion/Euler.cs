/*
 * Declares an action in the Unity/Quaternion category that reads one shared Vector3 and has a
 * required shared quaternion as its output. Its description says the angles apply z first, then x,
 * then y. OnReset has an empty body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Returns a rotation that rotates z degrees around the z axis, x degrees around the x axis and y degrees around the y axis (in that order).")]
public class Euler : Action
{
	/// <summary>
	/// Going by the task description, each component of this vector is a number of degrees about
	/// the matching axis.
	/// </summary>
	[Tooltip("The vector to apply to the rotation")]
	public SharedVector3 eulerVector;

	[Tooltip("The rotation that was created from the euler angles")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
