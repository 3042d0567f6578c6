using UnityEngine;

/// <summary>
/// Turns a desired rotation into targetRotation, which a ConfigurableJoint reads in its own axis
/// frame relative to the start rotation.
/// </summary>
public static class ConfigurableJointExtensions
{
	public static void SetTargetRotationLocal (this ConfigurableJoint joint, Quaternion targetLocalRotation, Quaternion startLocalRotation)
	{
		SetTargetRotationInternal(joint, targetLocalRotation, startLocalRotation, Space.Self);
	}

	public static void SetTargetRotation (this ConfigurableJoint joint, Quaternion targetWorldRotation, Quaternion startWorldRotation)
	{
		SetTargetRotationInternal(joint, targetWorldRotation, startWorldRotation, Space.World);
	}
	
	///
	/// Sets the target rotation of the ConfigurableJoint by calculating the appropriate value for targetRotation.
	/// 
	private static void SetTargetRotationInternal (ConfigurableJoint joint, Quaternion targetRotation, Quaternion startRotation, Space space)
	{
		// Calculate the rotation expressed by the joint's axis and secondary axis
		var right = joint.axis;
		// Forward is perpendicular to both configured axes; normalizing keeps the basis at unit
		// length even when the axes are not.
		var forward = Vector3.Cross(joint.axis, joint.secondaryAxis).normalized;
		var up = Vector3.Cross(forward, right).normalized;
		// Rotation from the joint's axis frame into local space; its inverse is applied first and
		// it is reapplied last.
		Quaternion localToJointSpace = Quaternion.LookRotation(forward, up);

		// Transform into world space
		Quaternion resultRotation = Quaternion.Inverse(localToJointSpace);

		// Counter-rotate and apply the new local rotation.
		// Joint space is the inverse of world space, so we need to invert our value
		if (space == Space.World) {
			// Quaternion products do not commute, so the world and local cases combine start and
			// target in opposite orders.
			resultRotation *= startRotation * Quaternion.Inverse(targetRotation);
		}
		else 
		{
			resultRotation *= Quaternion.Inverse(targetRotation) * startRotation;
		}

		// Transform back into joint space
		resultRotation *= localToJointSpace;

		// Set target rotation to our newly calculated rotation
		joint.targetRotation = resultRotation;
	}
}
