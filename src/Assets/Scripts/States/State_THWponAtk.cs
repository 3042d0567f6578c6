/*
 * An AnimatorState whose Init, End, Start, Stop and CalculateWponCount all return at once; its
 * per-frame hooks are inherited from AnimatorState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class State_THWponAtk : AnimatorState
{
    private bool _play;
    private IEnumerator _curYield;
    private bool _needCal;

    protected override AnimatorLayer _animLayer => default;

    public override void Init()
    {
    }

    public override void End()
    {
    }

    private void Stop()
    {
    }

    public override void Start()
    {
    }
    
    private void CalculateWponCount()
    {
    }
    
    /// <summary>
    /// Ends on its first MoveNext, yielding no values.
    /// </summary>
    private IEnumerator WponAtk()
    {
        yield break;
    }
}
