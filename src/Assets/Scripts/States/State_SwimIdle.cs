/*
 * An AnimatorState whose lifecycle overrides and Calculate helper all return at once without
 * touching any state.
 */
using System.Collections;
using UnityEngine;

public class State_SwimIdle : AnimatorState
{
    private bool _wave;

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

    private void Calculate()
    {
    }

    /// <summary>
    /// If started as a coroutine, it finishes on its first step without yielding a value.
    /// </summary>
    private IEnumerator Wave()
    {
        yield break;
    }
}
