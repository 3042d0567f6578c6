/*
 * A ranged weapon held by a ConfigurableJoint whose drive switches between a stiff equip drive, a
 * DropSpring drive after dropping, and per-axis drives for the attack pose. Equip builds both
 * drives the first time it runs, so Drop, SetTakePose and SetAttackPose rely on Equip having run
 * once. ActionFx spawns HitFx at BulletPoint.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RangedWponLogic : WponLogicBase
{
	[Space]
	public ConfigurableJoint Joint;

	public float DropSpring;

	public float AtkAngle;

	[Space]
	public BulletBase Bullet;

	public bool PlayFx;

	public GameObject HitFx;

	public Transform BulletPoint;

	protected JointDrive _driveEquip;

	protected JointDrive _driveDrop;

	protected List<Collider> _colliders;

	protected bool hasInit;

	protected void Init()
	{
	}

	public override void Equip(PlayerCtrl ctrl)
	{
		base.Equip(ctrl);
		// hasInit limits drive setup and collider capture to the first Equip; later equips, even
		// by another player, keep the first owner's colliders.
		if (hasInit)
		{
			return;
		}
		_colliders = ctrl.GetComponentsInChildren<Collider>().ToList();
		hasInit = true;
		_driveEquip = new JointDrive
		{
			mode = JointDriveMode.PositionAndVelocity,
			positionSpring = 150f,
			positionDamper = 0f,
			maximumForce = 100f
		};
		_driveDrop = new JointDrive
		{
			mode = JointDriveMode.PositionAndVelocity,
			positionSpring = DropSpring,
			positionDamper = 0f,
			maximumForce = 100f
		};
	}

	public override void Drop()
	{
		base.Drop();
		// In Slerp mode Unity uses only slerpDrive, so assigning the DropSpring drive here
		// replaces the equip stiffness.
		Joint.rotationDriveMode = RotationDriveMode.Slerp;
		Joint.slerpDrive = _driveDrop;
		Joint.SetTargetRotationLocal(base.transform.localRotation, base.transform.localRotation);
	}

	public virtual void ResetJointComp(PlayerCtrl ctrl)
	{
	}

	public virtual void SetTakePose(PlayerCtrl ctrl)
	{
		JointDrive slerpDrive = _driveEquip;
		Joint.rotationDriveMode = RotationDriveMode.Slerp;
		Joint.slerpDrive = slerpDrive;
	}

	public virtual void SetAttackPose()
	{
		// In XYAndZ mode Unity uses angularXDrive and angularYZDrive and ignores slerpDrive, so
		// the slerpDrive set below only matters once Slerp mode returns through SetTakePose or
		// Drop.
		Joint.rotationDriveMode = RotationDriveMode.XYAndZ;
		JointDrive angularXDrive = _driveEquip;
		JointDrive angularYZDrive = _driveEquip;
		// Copies of the equip drive with spring 0; JointDrive is a struct, so _driveEquip itself
		// stays unchanged.
		angularXDrive.positionSpring = 0f;
		angularYZDrive.positionSpring = 0f;
		Joint.angularXDrive = angularXDrive;
		Joint.angularYZDrive = angularYZDrive;
		// The target is yawed AtkAngle degrees about Y from the current local rotation; AtkAngle
		// 30 turns it 30 degrees.
		Joint.SetTargetRotation(base.transform.localRotation * Quaternion.Euler(0f, AtkAngle, 0f), Quaternion.identity);
		JointDrive slerpDrive = angularXDrive;
		// The stored slerp drive copies the zero-spring X drive, with its force capped at 1.
		slerpDrive.maximumForce = 1f;
		Vector3 rotation = base.transform.localEulerAngles - new Vector3(0f, AtkAngle, 0f);
		Joint.SetTargetRotationLocal(Quaternion.Euler(rotation), Quaternion.identity);
		Joint.slerpDrive = slerpDrive;
		angularXDrive.maximumForce = 100f;
		Joint.angularXDrive = angularXDrive;
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();
	}

	protected override void CheckDmg(Transform trans)
	{
	}

	public override void ActionFx(bool active)
	{
		// Spawns only when activating and when HitFx is assigned; BulletPoint must be set.
		if (active && HitFx != null)
		{
			PlayHitFx(BulletPoint.position);
		}
	}

	public void PlayHitFx(Vector3 pos)
	{
		// Each call leaves a new active copy in the scene; nothing here destroys it.
		Object.Instantiate(HitFx, pos, Quaternion.identity).SetActive(true);
	}

	public bool IsReloadLenByAtkTimeSequence, IsMainWpon = true;

	public RangedWponConfig RangedWponCfg = new RangedWponConfig();

	/// <summary>
	/// Returns atkSpeed unchanged, widened to int; 12 gives 12.
	/// </summary>
	public int GetTimeSequenceLength(short atkSpeed) { return atkSpeed; }

	public float GetAnimBaseSpaceTime() { return 1f; }

	public void Start(float t0, float a, float b, float c, float d) { }

	public void CreateWeffect(float t0, float mid, float end) { }
}
