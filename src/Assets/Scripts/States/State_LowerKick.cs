/*
 * Animator state bound to the lower-body layer, overriding each lifecycle hook (Init, Start,
 * Update, FixUpdate, End) with an empty body.
 */
using UnityEngine;
public class State_LowerKick : AnimatorState
{
    protected override AnimatorLayer _animLayer {get; } = AnimatorLayer.LowerBody;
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
}
