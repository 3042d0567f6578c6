/*
 * Connects the static Joystick events to one PlayerCtrl. Init subscribes the handlers and Release
 * must remove them, because static events keep a reference to this component. Stick moves steer
 * the player, ending a drag returns it to idle or hover, and ending a touch stops auto-movement
 * for AI.
 */
using UnityEngine;

public class PlayerMoveComponent
{
	private Vector3 Direction;

	private PlayerCtrl _ctrl;

	public void Init(PlayerCtrl ctrl)
	{
		_ctrl = ctrl;
		Joystick.onMove += OnJoystickMove;
		Joystick.onDragEnd += OnDragEnd;
		Joystick.onTouchEnd += OnTouchEnd;
	}

	public void Release()
	{
		Joystick.onMove -= OnJoystickMove;
		Joystick.onDragEnd -= OnDragEnd;
		Joystick.onTouchEnd -= OnTouchEnd;
	}

	private void OnJoystickMove(Vector2 dir)
	{
		Direction = new Vector3(dir.x, 0f, dir.y);
		_ctrl.PNJMove.IsStopMove = false;
		// Movement applies only when grounded, not jumping and with nonzero input; otherwise the
		// handler just stores Direction and clears IsStopMove.
		if (_ctrl.PNJMove.OnGround && !_ctrl.PNJMove.jumpState && dir.magnitude != 0f)
		{
			_ctrl.CurMoveDirection = Direction;
			_ctrl.PNJMove.Move(_ctrl.CurMoveDirection);
		}
	}

	public void MoveToTarget(PlayerCtrl target, Callback callBack)
	{
	}

	public void StopAutoMove()
	{
		_ctrl.PNJMove.IsStopMove = true;
		_ctrl.CurAnimalState = PNJState.Idle;
		_ctrl.PNJMove.StopMoveJump();
		_ctrl.PNJMove.ResetRootAni(_ctrl.Animal);
	}

	private void OnDragEnd()
	{
		// Only Idle or Move states are reset, so releasing the stick does not interrupt other
		// states.
		if (_ctrl.CurState == PlayerCtrl.StateType.Idle || _ctrl.CurState == PlayerCtrl.StateType.Move)
		{
			_ctrl.CurMoveDirection = Vector3.zero;
			_ctrl.ActionNow((!_ctrl.CanFly()) ? PNJState.Idle : PNJState.Hover);
		}
	}

	private void OnTouchEnd()
	{
		if (_ctrl.IsAI)
		{
			StopAutoMove();
		}
	}
}
