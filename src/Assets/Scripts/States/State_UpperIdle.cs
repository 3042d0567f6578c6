/*
 * An AnimatorState whose Init, End, Start, Update and FixUpdate overrides and its ResetPlayerPose
 * and Walking helpers all return at once.
 */
using System.Collections;

public class State_UpperIdle : AnimatorState
{
    private bool StepRight;
    private bool StepLeft;
    private float Step_L_timer;
    private float Step_R_timer;
    private bool Alert_Leg_Right;
    private bool Alert_Leg_Left;
    private bool _run;

    protected override AnimatorLayer _animLayer => default;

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
    
    private void ResetPlayerPose()
    {
    }

    /// <summary>
    /// Unlike the plain Walking method, this is an iterator, and it ends on its first MoveNext
    /// without yielding.
    /// </summary>
    private IEnumerator Walking2()
    {
        yield break;
    }

    private void Walking()
    {
    }
}
