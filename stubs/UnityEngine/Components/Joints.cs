// Stand-in for UnityEngine joints: plain data holders, not simulated.
namespace UnityEngine
{
	/// <summary>
	/// Only PositionAndVelocity is declared here, while Unity's enum also has None, Position and
	/// Velocity.
	/// </summary>
	public enum JointDriveMode { PositionAndVelocity = 3 }
	public enum RotationDriveMode { XYAndZ, Slerp }
	public enum JointProjectionMode { PositionAndRotation = 1 }

	public struct JointDrive
	{
		public JointDriveMode mode;
		public float positionSpring, positionDamper, maximumForce;
	}

	public struct SoftJointLimit { public float limit; }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 axis = Vector3.right;
		public bool enableCollision;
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
		public Vector3 secondaryAxis = Vector3.up;
		public Quaternion targetRotation = Quaternion.identity;
		public RotationDriveMode rotationDriveMode;
		public JointDrive slerpDrive, angularXDrive, angularYZDrive;
	}
}
