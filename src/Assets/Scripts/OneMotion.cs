/*
 * Abstract base for one motion: subclasses check their trigger and perform the motion, and share
 * arm transforms, stored arm rotations and input fields.
 */
using UnityEngine;

public abstract class OneMotion
{
	public abstract void CheckTrigger();

	public abstract void DoMotion();

	public virtual void DoUpdate()
	{
	}

	public MotionManager manager;

	public PlayerCtrl playerCtrl;

	protected bool isAxisZero;

	protected Vector2 old;

	protected float punchStartTime;

	protected Transform LowerLeftArm, UpperLeftArm, LowerRightArm, UpperRightArm;

	protected Quaternion LowerLeftArmQ, UpperLeftArmQ, LowerRightArmQ, UpperRightArmQ;

	/// <summary>
	/// Scene search for an object of type T; the result is null when no active object of that type
	/// is loaded.
	/// </summary>
	protected T RealInstance<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}
}
