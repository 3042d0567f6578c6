using UnityEngine;

public abstract class OneMotion
{
	public abstract void CheckTrigger();

	public abstract void DoMotion();

	public virtual void DoUpdate()
	{
	}

	public MotionManager manager;
}
