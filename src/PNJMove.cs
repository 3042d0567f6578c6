/*
 * Locomotion on a PlayerCtrl set by Init, which must run first: it sets horizontal velocity while
 * keeping the vertical part, and checks for ground by raycast.
 */
using UnityEngine;

public enum PNJState
{
	Idle,
	Hover
}

// The player's locomotion.
public class PNJMove
{
	public float JumpSpeed = 10f;

	public float currentMoveSpeed = 5f;

	public bool jumpState;

	public bool IsStopMove;

	private PlayerCtrl _ctrl;

	public bool OnGround => CheckGround();

	public void Init(PlayerCtrl ctrl)
	{
		_ctrl = ctrl;
	}

	public bool CheckGround()
	{
		// The ray starts 0.5 above the position and reaches 0.7, so ground up to 0.2 below counts.
		return Physics.Raycast(_ctrl.Position + Vector3.up * 0.5f, Vector3.down, 0.7f, 1 << LayerManager.Ground);
	}

	public void Move(Vector3 dir)
	{
		Vector3 vel = dir.normalized * currentMoveSpeed;
		vel.y = _ctrl.Velocity.y;
		_ctrl.Velocity = vel;
	}

	public void StopMoveJump()
	{
		jumpState = false;
		_ctrl.Velocity = new Vector3(0f, _ctrl.Velocity.y, 0f);
	}

	public void ResetRootAni(Animator animator)
	{
		animator.Play(PNJState.Idle.ToString());
	}
}
