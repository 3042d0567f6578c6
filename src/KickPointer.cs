/*
 * Subclasses PointerBase, overriding its touch, move, activation and update hooks, and keeps a
 * RaycastHit field.
 */
using System;
using UnityEngine;

[Serializable]
public class KickPointer : PointerBase
{
	public override void onMoveStart()
	{
	}

	public override void OnTouchStart()
	{
	}

	protected override void Active(bool active, Vector3 dir)
	{
	}

	public override void OnMove(Vector2 dir)
	{
	}

	public override void OnUpdate()
	{
	}

	private RaycastHit _hit;
}
