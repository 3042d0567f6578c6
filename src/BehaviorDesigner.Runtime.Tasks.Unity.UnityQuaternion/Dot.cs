/*
 * Declares an action in the Unity/Quaternion category with two shared quaternion inputs and a
 * required shared float output. OnReset has an empty body, so it changes none of the fields.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Returns the dot product of two rotations.")]
public class Dot : Action
{
	[Tooltip("The first rotation")]
	public SharedQuaternion leftRotation;

	[Tooltip("The second rotation")]
	public SharedQuaternion rightRotation;

	/// <summary>
	/// The result is a single float held in a shared variable, so other tasks in the same tree can
	/// read it.
	/// </summary>
	[Tooltip("The angle between both quaternions")]
	[RequiredField]
	public SharedFloat storeResult;

	public override void OnReset()
	{
	}
}
