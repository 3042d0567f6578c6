/*
 * Pushes the player's body from stick input. CheckTrigger picks one of two axis pairs, depending
 * on changeToQUI, and flags a zero axis. DoMotion turns that axis into a flat world direction
 * relative to the camera yaw and applies an impulse to the body rigidbody.
 */
using UnityEngine;

// Token: 0x020000D6 RID: 214
public class OneMotionMove : OneMotion
{
	public override void CheckTrigger()
	{
		this.moveAxis = ((!GameCtrl.Process.changeToQUI) ? new Vector2(InputManager.xAxis, InputManager.yAxis) : new Vector2(InputManager.moveX, InputManager.moveY));
		this.isAxisZero = MathHelper.IsUnitZero(this.moveAxis);
	}

	public override void DoMotion()
	{
        this.DoMove();
        this.old = this.moveAxis;
    }

	private void DoMove()
	{
        float moveSpeed = PlayerSpeed.GetPlayerSpeed(this.playerCtrl);
		if (this.isAxisZero)
		{
			// With a zero axis the impulse below is zero, so the body gets no push.
			this.Direction = Vector3.zero;
		}
		else
		{
			float rotY = GameCtrl.Process.camCtrl.rotY2;
			Quaternion camYaw = Quaternion.AngleAxis(rotY, Vector3.up);
			// Example: axis (0, 1) with a yaw of 90 rotates forward to the direction (1, 0, 0).
			Vector3 normalized = (camYaw * new Vector3(this.moveAxis.x, 0f, this.moveAxis.y)).normalized;
			this.Direction = new Vector3(normalized.x, 0f, normalized.z);
        }
		this.playerCtrl.body.GetComponent<Rigidbody>().AddForce(this.Direction * (moveSpeed * 1.5f), ForceMode.Impulse);
	}

	private Vector2 moveAxis;

	private Vector3 Direction;
}
