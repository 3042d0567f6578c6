/*
 * Reads the stick axis the same way as the move motion and flags when it is zero. DoMotion calls
 * DoRotation, whose body is empty, so no rotation is applied.
 */
using UnityEngine;

// Token: 0x020000D9 RID: 217
public class OneMotionRotation : OneMotion
{
	public override void CheckTrigger()
	{
		this.moveAxis = ((!GameCtrl.Process.changeToQUI) ? new Vector2(InputManager.xAxis, InputManager.yAxis) : new Vector2(InputManager.moveX, InputManager.moveY));
		this.isAxisZero = MathHelper.IsUnitZero(this.moveAxis);
	}

	public override void DoMotion()
	{
        this.DoRotation();
    }

	private void DoRotation()
	{
    }

	private float realTiltAngle;

	private Vector2 moveAxis;
}
