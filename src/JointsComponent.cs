/*
 * Groups the references and settings for a jointed, physics-driven player body in one serializable
 * object. It holds the body-part JointEntity references, the hand and foot contact components, a
 * set of named JointDrive presets, target rotations for each limb, and tuning values for jumping,
 * balance, stiffness and throwing. The public methods take a PlayerCtrl at Init and are called per
 * frame and per physics step from outside.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Serializable lets Unity store and show the public fields when this object is a field of a
/// component.
/// </summary>
[Serializable]
public class JointsComponent
{
	public JointEntity Root;

	public JointEntity Body;

	public JointEntity Head;

	public JointEntity UpperArm_R;

	public JointEntity LowerArm_R;

	public JointEntity UpperArm_L;

	public JointEntity LowerArm_L;

	public JointEntity UpperLeg_R;

	public JointEntity LowerLeg_R;

	public JointEntity UpperLeg_L;

	public JointEntity LowerLeg_L;

	public JointEntity Foot_R;

	public JointEntity Foot_L;

	public JointEntity Hand_R;

	public JointEntity Hand_L;

	public PlayerHand Hand_R_Contact;

	public PlayerHand Hand_L_Contact;

	public PlayerFeet FeetContact;

	public Transform COMP;

	public Transform MouthTrans;

	/// <summary>
	/// Being private and not marked for serialization, this array is not saved by Unity.
	/// </summary>
	private JointEntity[] _jointList;

	/// <summary>
	/// JointDrive is a struct, so each preset is a separate value and assigning one copies it.
	/// </summary>
	public JointDrive BalanceOn;

	public JointDrive PoseOn;

	public JointDrive Run;

	public JointDrive CoreStiffness;

	public JointDrive ReachStiffness;

	public JointDrive DiveStiffness;

	public JointDrive ClimbStiffness;

	public JointDrive JumpKickOff;

	public JointDrive DriveOff;

	public JointDrive LieDownOff;

	public JointDrive Die;

	public JointDrive Wpon;

	/// <summary>
	/// These rotations are still serialized because they are public, but the inspector does not
	/// show them.
	/// </summary>
	[HideInInspector]
	public Quaternion HeadTarget;

	[HideInInspector]
	public Quaternion BodyTarget;

	[HideInInspector]
	public Quaternion UpperRightArmTarget;

	[HideInInspector]
	public Quaternion LowerRightArmTarget;

	[HideInInspector]
	public Quaternion UpperLeftArmTarget;

	[HideInInspector]
	public Quaternion LowerLeftArmTarget;

	[HideInInspector]
	public Quaternion UpperRightLegTarget;

	[HideInInspector]
	public Quaternion LowerRightLegTarget;

	[HideInInspector]
	public Quaternion UpperLeftLegTarget;

	[HideInInspector]
	public Quaternion LowerLeftLegTarget;

	public float jumpForce;

	public bool autoGetUpWhenPossible;

	public bool useStepPrediction;

	public float balanceHeight;

	public float balanceStrength;

	public float coreStrength;

	public float limbStrength;

	public float armReachStiffness;

	public float RaiseUpY;

	public float ThrowForcePowerXZ;

	public float ThrowForcePowerY;

	private PlayerCtrl _ctrl;

	/// <summary>
	/// Only this class can replace the current drive; outside code can only read it.
	/// </summary>
	public JointDrive CurDrive { get; private set; }

	public void Init(PlayerCtrl ctrl)
	{
	}

	public void OnUpdate()
	{
	}

	public void ClearRootJoint()
	{
	}

	public void ClearHand()
	{
	}

	public void OnFixedUpdate()
	{
	}

	private void SetMaxVel(Rigidbody rigid)
	{
	}

	private void ResetPlayerPose()
	{
	}

	private void PlayerSetup()
	{
	}

	/// <summary>
	/// Optional lets a caller omit the second argument, and C# then passes null for it.
	/// </summary>
	public JointEntity GetNearestJoint(JointEntity entity, [Optional] JointEntity ignore)
	{
		return null;
	}

	public JointEntity GetNearestJoint(Vector3 pos)
	{
		return null;
	}

	public void SetMassScale(float massScale)
	{
	}

	public void SetDrag(float drag)
	{
	}

	private void CenterOfMass()
	{
	}

	public void ActivateRagdoll(JointDrive drive)
	{
	}

	public void DeactivateRagdoll()
	{
	}

	public void DeactivateRagdoll_Climb()
	{
	}

	public void DeactivateRagdoll_Swim()
	{
	}

	public void SetVelocity(Vector3 vel)
	{
	}

	public void AddForceGroup(Vector3 force, ForceMode mode)
	{
	}

	public void AddTorqueGroup(Vector3 torque, ForceMode mode)
	{
	}
}
