/*
 * A motion whose trigger check, motion step and head-move helper all have empty bodies.
 */
using UnityEngine;

// Token: 0x020000D7 RID: 215
public class OneMotionMoveHead : OneMotion
{
    public override void CheckTrigger()
    {
    }

    public override void DoMotion()
    {
    }

    private void DoMoveHead()
    {
        
    }

    private int _moveCount;

    private float headMoveAxis;

    private float MouseYAxisBody;

    public float reachSensitivity;
}
