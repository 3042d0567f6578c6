/*
 * Lower-body animator state whose Start calls the private Stand step; its other lifecycle
 * overrides have empty bodies.
 */
using UnityEngine;

public class State_LowerIdle : AnimatorState
{
    protected override AnimatorLayer _animLayer {get;} = AnimatorLayer.LowerBody;


    public override void Init()
    {
        
    }

    public override void End()
    {
        
    }
    public override void Start()
    {
        // Stand is called only from here.
        Stand();
    }
    public override void Update()
    {
        
    }

    public override void FixUpdate()
    {
        
    }
    
    private void Stand()
    {
        
    }
}
