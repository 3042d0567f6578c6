/*
 * Declares an action in the Unity/Quaternion category. It takes two shared quaternions and a
 * shared float amount, and has a required shared quaternion as its output. OnReset has an empty
 * body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Interpolates between two rotations.")]
public class Lerp : Action
{
	[Tooltip("The first rotation")]
	public SharedQuaternion fromQuaternion;

	[Tooltip("The second rotation")]
	public SharedQuaternion toQuaternion;

	/// <summary>
	/// This class fixes only the amount's type as a float and sets no range on its value.
	/// </summary>
	[Tooltip("The amount to interpolate")]
	public SharedFloat amount;

	[Tooltip("The interpolated rotation")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
