/*
 * Registers the PlayerState.HitFly land state; its lifecycle hooks do nothing and CanMove returns
 * false, so the character cannot move while in it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering.Universal;

[State(PlayerState.HitFly)]
public class HitFlyState:LandState
{
    bool _delayChange = false;
	
    public override void Init(string param)
    {
    }

    public override void Update()
    {
    }

    public override void Start()
    {
    }

    public override void End()
    {
    }

    public override bool CanMove()
    {
        return false;
    }
}
