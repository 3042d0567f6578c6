/*
 * Base lower-body run state that holds walk-cycle flags and per-leg step timers for subclasses.
 * Update calls the virtual Walking hook once per call. ResetWalkCycle clears both step flags, both
 * timers and both leg alerts together, so they restart from one matching zero state.
 */
using UnityEngine;

public class State_LowerRun : AnimatorState
{

    protected override AnimatorLayer _animLayer { get;} = AnimatorLayer.LowerBody;
    private float _runTime;

    protected bool WalkForward;
    protected bool StepRight;
    protected bool StepLeft;

    protected float Step_L_timer;
    protected float Step_R_timer;

    protected bool Alert_Leg_Right;
    protected bool Alert_Leg_Left;

    
    public override void Init()
    {
       
        
    }

    public override void End()
    {
        
    }

    /// <summary>
    /// Zeroes the run timer only when it is positive, so a negative value is left unchanged.
    /// </summary>
    private void ResetRunTime()
    {
        if(_runTime > 0f)
        {
            _runTime = 0f;
        }
    }
    public override void Start()
    {
        
    }

    public override void Update()
    {
        Walking();
    }
    public override void FixUpdate()
    {
        
        
    }

    protected void ResetWalkCycle()
    {
        StepLeft = false;
        StepRight = false;
        Step_L_timer = 0f;
        Step_R_timer = 0f;
        Alert_Leg_Right = false;
        Alert_Leg_Left = false;
    }

    protected virtual void Walking()
    {
        
    }
}
