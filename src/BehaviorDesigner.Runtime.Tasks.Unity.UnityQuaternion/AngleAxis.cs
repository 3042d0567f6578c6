/*
 * Declares an action in the Unity/Quaternion category. Its inputs are a shared float of degrees
 * and a shared Vector3 axis, and its output is a required shared quaternion. OnReset has an empty
 * body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Creates a rotation which rotates angle degrees around axis.")]
public class AngleAxis : Action
{
	[Tooltip("The degrees around the axis")]
	public SharedFloat degrees;

	[Tooltip("The axis to rotate around")]
	public SharedVector3 axis;

	/// <summary>
	/// Of the three fields, only this output carries RequiredField. The degrees and axis inputs
	/// have no such mark.
	/// </summary>
	[Tooltip("The stored rotation")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
