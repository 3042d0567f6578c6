using UnityEngine;

public enum MotionState
{
}

// The game's process: the input mode and the camera whose yaw turns the move axes.
public class GameCtrl
{
	public static readonly GameCtrl Process = new GameCtrl();

	public bool changeToQUI;

	public CamCtrl camCtrl = new CamCtrl();
}

public class CamCtrl
{
	public float rotY2;
}

// The move axes, written by the keyboard (x/y) or the on-screen stick (moveX/moveY).
public static class InputManager
{
	public static float xAxis;

	public static float yAxis;

	public static float moveX;

	public static float moveY;
}

public static class MathHelper
{
	/// <summary>
	/// True below a length of 0.01, since 0.01 squared is 0.0001.
	/// </summary>
	public static bool IsUnitZero(Vector2 v)
	{
		return v.sqrMagnitude < 0.0001f;
	}
}

public static class PlayerSpeed
{
	public static float GetPlayerSpeed(PlayerCtrl ctrl)
	{
		return ctrl.PNJMove.currentMoveSpeed;
	}
}

public class AnimeMotionCtrl
{
	public static readonly AnimeMotionCtrl Instance = new AnimeMotionCtrl();

	public bool fistAnimCompleted;
}

public class ImpactManager : MonoBehaviour
{
	public void DoImpact()
	{
	}
}
