/*
 * A motion that overrides CheckTrigger and DoMotion with empty bodies, and its helper methods are
 * empty too, so it reads no input and moves nothing. Its fields hold a node array, jump, walk and
 * hand-wave flags, and stored leg and arm rotations.
 */
using UnityEngine;

// Token: 0x020000D4 RID: 212
public class OneMotionKeepBalance : OneMotion
{
    public override void CheckTrigger()
    {
    }

    public override void DoMotion()
    {
    }

    private void HandMotion()
    {
    }

    private void StepPrediction()
    {
    }

    private void ResetWalkCycle()
    {
    }

    private void CenterOfMass()
    {
    }

    private void GroundCheck()
    {
    }

    private void Walking()
    {
    }

    private void PlayerGetUpJumping()
    {
    }

    private void ResetPlayerPose()
    {
    }

    private GameObject[] nodeList;

    private bool isJump;

    private bool isWalking;

    private bool waveHandRight;

    private bool waveHandLeft;

    private Quaternion UpperLegQ;

    private Quaternion LowerLegQ;

    private Quaternion UpperLeftArmQ;

    private Quaternion LowerLeftArmQ;

    private Quaternion UpperRightArmQ;

    private Quaternion LowerRightArmQ;
}
