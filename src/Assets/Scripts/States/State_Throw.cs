/*
 * An AnimatorState whose Init, End, Start and Update overrides and ThrowUp helper return at once;
 * FixUpdate is inherited from AnimatorState.
 */
using System.Collections;
using UnityEngine;

public class State_Throw : AnimatorState
{
    private YieldInstruction waitForSecond;
    private YieldInstruction resume;
    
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

    private void ThrowUp()
    {
    }

    public override void Update()
    {
    }

    /// <summary>
    /// Ends on its first MoveNext, yielding nothing.
    /// </summary>
    private IEnumerator Throw()
    {
        yield break;
    }
}
