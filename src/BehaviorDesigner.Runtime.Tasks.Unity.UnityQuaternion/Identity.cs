/*
 * Declares an action in the Unity/Quaternion category with no inputs. Its only field is a required
 * shared quaternion output, and OnReset has an empty body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityQuaternion;

[TaskCategory("Unity/Quaternion")]
[TaskDescription("Stores the identity constant.")]
public class Identity : Action
{
	[Tooltip("The stored quaternion")]
	[RequiredField]
	public SharedQuaternion storeResult;

	public override void OnReset()
	{
	}
}
