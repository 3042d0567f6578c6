/*
 * Throw state built on CatchingState rather than LandState, overriding its lifecycle hooks with
 * empty bodies.
 */
using UnityEngine;

[State(PlayerState.Throw)]
public class ThrowState:CatchingState
{
    public override void Init(string param)
    {
    }

    public override void Start()
    {
		
    }

    public override void End()
    {
	    
    }

    public override void Update()
    {
        
    }
}
