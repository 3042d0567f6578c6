/*
 * Groups a controller reference, a motion state and a list of OneMotion entries, with virtual
 * registration and update hooks that subclasses can override.
 */
using System.Collections.Generic;
using ARP.APR.Scripts;
using UnityEngine;

public class MotionManager
{
	public virtual void RegistMotion(OneMotion motion)
	{
	}

	public virtual void DoMotionsUpdate()
	{
	}

	public virtual void DoUpdate()
	{
	}

	public void ActivateRagdoll()
	{
	}

	public void DeactivateRagdoll()
	{
	}

	public APRController _controller;

	public MotionState _motionState;

	public List<OneMotion> _motions;
}
