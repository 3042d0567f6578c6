/*
 * Declares a Behavior Designer action in the Unity/Quaternion category that takes two shared
 * quaternions as inputs and has a shared float as its output. OnReset has an empty body, so it
 * leaves every field as it is.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Stores the angle between both quaternions.")]
public class Angle : Action
{
	[Tooltip("The first quaternion")]
	public SharedQuaternion firstRotation;

	[Tooltip("The second quaternion")]
	public SharedQuaternion secondRotation;

	/// <summary>
	/// Of the three fields, only this output carries RequiredField. The two input quaternions have
	/// no such mark.
	/// </summary>
	[Tooltip("The angle between both quaternions")]
	[RequiredField]
	public SharedFloat storeResult;

	public override void OnReset()
	{
	}
}
