// Stand-in for UnityEngine joints: plain data holders, not simulated.
namespace UnityEngine
{
	public enum JointDriveMode { None, Position, Velocity, PositionAndVelocity }
	public enum RotationDriveMode { XYAndZ, Slerp }
	public enum JointProjectionMode { None, PositionAndRotation, PositionOnly }
	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public struct JointDrive
	{
		public JointDriveMode mode;
		public float positionSpring, positionDamper, maximumForce;
	}

	public struct SoftJointLimit { public float limit, bounciness, contactDistance; }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor, connectedAnchor, axis = Vector3.right;
		public bool autoConfigureConnectedAnchor = true, enableCollision, enablePreprocessing = true;
		public float breakForce = float.PositiveInfinity, breakTorque = float.PositiveInfinity;
	}

	public class FixedJoint : Joint { }

	public class CharacterJoint : Joint
	{
		public Vector3 swingAxis = Vector3.up;
		public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit, swing2Limit;
		public JointProjectionMode projectionMode;
	}

	public class ConfigurableJoint : Joint
	{
		public Vector3 secondaryAxis = Vector3.up, targetPosition, targetVelocity, targetAngularVelocity;
		public Quaternion targetRotation = Quaternion.identity;
		public RotationDriveMode rotationDriveMode;
		public JointDrive slerpDrive, angularXDrive, angularYZDrive, xDrive, yDrive, zDrive;
		public ConfigurableJointMotion xMotion, yMotion, zMotion, angularXMotion, angularYMotion, angularZMotion;
		public JointProjectionMode projectionMode;
		public bool configuredInWorldSpace, swapBodies;
	}
}
