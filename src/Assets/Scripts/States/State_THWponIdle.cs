/*
 * An AnimatorState whose Init, End, Start and Update overrides and TakeWpon helper all return at
 * once, leaving FixUpdate to AnimatorState.
 */
using UnityEngine;

public class State_THWponIdle : AnimatorState
{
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

    private void TakeWpon()
    {
    }
}
