/*
 * An AnimatorState that reports the Base animator layer through _animLayer and overrides the Init,
 * Start, Update, FixUpdate and End hooks.
 */
using UnityEngine;

public class State_Catch : AnimatorState
{
    protected override AnimatorLayer _animLayer
    {
        get
        {
            return AnimatorLayer.Base;
        }
    }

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

    private void PutTheHandsUp()
    {
    }
}
