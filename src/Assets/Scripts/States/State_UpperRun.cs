/*
 * An AnimatorState whose lifecycle overrides and ResetWalkCycle return at once; its step flags,
 * timers and arm alerts are protected and Walking is virtual, so subclasses can use and replace
 * them.
 */
using UnityEngine;

public class State_UpperRun : AnimatorState
{
    protected bool WalkForward;
    protected bool StepRight;
    protected bool StepLeft;
    protected float Step_L_timer;
    protected float Step_R_timer;
    protected bool Alert_Arm_Right;
    protected bool Alert_Arm_Left;

    protected override AnimatorLayer _animLayer => default;

    /// <summary>
    /// This field is private, unlike the step fields above, so subclasses cannot read or set it.
    /// </summary>
    private float _handStepTime;
    
    public override void Init()
    {
    }

    public override void End()
    {
    }

    public override void Start()
    {
    }

    public override void Update()
    {
    }

    public override void FixUpdate()
    {
    }

    protected void ResetWalkCycle()
    {
    }

    protected virtual void Walking()
    {
    }
}
