using System;
using UnityEngine;

// An on-screen aiming pointer driven by touches.
[Serializable]
public abstract class PointerBase
{
	/// <summary>
	/// Every hook is a no-op, so subclasses override only what they need.
	/// </summary>
	public virtual void onMoveStart()
	{
	}

	public virtual void OnTouchStart()
	{
	}

	protected virtual void Active(bool active, Vector3 dir)
	{
	}

	public virtual void OnMove(Vector2 dir)
	{
	}

	public virtual void OnUpdate()
	{
	}
}
