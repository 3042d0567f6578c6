/*
 * A melee weapon that, on Equip, adds a ColliderDispatch to its rigidbody to forward collisions
 * into CollisionEnter. It also resets the grip point and sets a soft Slerp drive. CheckDmg sets
 * damage from speed when type is 1, attacks, and drops a type 0 weapon once it has hit.
 */
using UnityEngine;

public class SHWponLogic : WponLogicBase
{
	public Vector3 EulerOffset;

	protected JointDrive _dropDrive;

	protected JointDrive _EquipDrive;

	public int type;

	protected override void Awake()
	{
		base.Awake();
	}

	public override void Equip(PlayerCtrl ctrl)
	{
		base.Equip(ctrl);
		// The presence check adds the forwarding listener only once, so re-equipping does not
		// stack duplicate forwards.
		if (_wponRigid.gameObject.GetComponent<ColliderDispatch>() == null)
		{
			ColliderDispatch colliderDispatch = _wponRigid.gameObject.AddComponent<ColliderDispatch>();
			colliderDispatch.ClearListener();
			colliderDispatch.AddListener(delegate(Collision col)
			{
				base.CollisionEnter(_wponRigid.transform, col);
			}, ColliderDispatch.ColliderType.Trun);
		}
		PointTrans.localPosition = new Vector3(0.2f, 0f, -0.3f);
		PointTrans.localEulerAngles = new Vector3(-90f, 0f, 0f);
		_joint.rotationDriveMode = RotationDriveMode.Slerp;
		_EquipDrive = new JointDrive
		{
			mode = JointDriveMode.PositionAndVelocity,
			positionSpring = 1f,
			positionDamper = 0f,
			maximumForce = 100f
		};
		_joint.slerpDrive = _EquipDrive;
		_dropDrive = new JointDrive
		{
			mode = JointDriveMode.PositionAndVelocity,
			positionSpring = 1f,
			positionDamper = 0f,
			maximumForce = 100f
		};
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();
	}

	protected override void CheckDmg(Transform trans)
	{
		if (Container == null || Container.StopDmgCheck())
		{
			// With no owner, or while the owner stops damage checks, damage is zeroed and no
			// attack runs.
			Dmg = 0;
			return;
		}
		if (type == 1)
		{
			if (base.CurSpeed <= 2f)
			{
				Dmg = 1;
			}
			else
			{
				// Above speed 2, damage is the speed truncated and clamped to 1 to 10; 6.8 gives 6
				// and 14 gives 10. Speeds up to 2 give 1.
				Dmg = Mathf.Clamp((int)base.CurSpeed, 1, 10);
			}
		}
		Attack(trans);
		// Type 0 keeps whatever Dmg was set elsewhere.
		if (type == 0 && Hited)
		{
			Drop();
		}
	}

	public override void Drop()
	{
		base.Drop();
		_joint.rotationDriveMode = RotationDriveMode.Slerp;
		_joint.slerpDrive = _dropDrive;
		_joint.SetTargetRotationLocal(base.transform.localRotation, base.transform.localRotation);
	}
}
