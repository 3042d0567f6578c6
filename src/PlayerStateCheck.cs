/*
 * Extension methods that answer yes or no questions about a PlayerCtrl. The water checks return
 * false when the controller has no WaterPoint, and both CanClimb overloads always return false.
 */
using UnityEngine;

public static class PlayerStateCheck
{
	public const string CanBeGrabbed = "CanBeGrabbed";

	private static RaycastHit[] raycasts;

	private static RaycastHit hit;

	public static bool CanClimb(this PlayerCtrl _ctrl)
	{
		return false;
	}

	public static bool CanClimb(this PlayerCtrl _ctrl, Vector3 direction)
	{
		return false;
	}

	public static bool IsInWater(this PlayerCtrl _ctrl)
	{
		if (_ctrl.WaterPoint != null)
		{
			return _ctrl.WaterPoint.InWater;
		}
		return false;
	}

	public static bool IsOnGround(this PlayerCtrl _ctrl)
	{
		return _ctrl.IsOnGround();
	}

	public static bool IsOnWater(this PlayerCtrl _ctrl)
	{
		if (_ctrl.WaterPoint != null)
		{
			return _ctrl.WaterPoint.IsWater;
		}
		return false;
	}

	public static bool CanBePunch(this PlayerCtrl ctrl)
	{
		// Reads Hitter.OnAttack directly, so the controller must have a Hitter assigned.
		return ctrl.Hitter.OnAttack;
	}
}
