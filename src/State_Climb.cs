/*
 * An AnimatorState on the Base animator layer that keeps private fields _climbOffsetY, _end,
 * _consumePowerTime and moveUp beside the lifecycle overrides, and adds public PlayClimb and LetGo
 * entry points.
 */
using UnityEngine;

public class State_Climb : AnimatorState
{
    private float _climbOffsetY;

    private bool _end;

    private float _consumePowerTime;

    private bool moveUp;

    protected override AnimatorLayer _animLayer
    {
        get
        {
            return AnimatorLayer.Base;
        }
    }

    /// <summary>
    /// Any caller can read _climb, but only code inside State_Climb can change it.
    /// </summary>
    public bool _climb { get; private set; }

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

    public void PlayClimb()
    {
    }

    public void LetGo()
    {
    }

    private void Catch()
    {
    }

    private void GetSelfUp()
    {
    }
}
