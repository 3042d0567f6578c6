/*
 * StandUp land state that refuses movement. When run as a coroutine, DelayStandUp waits 0.1 s and
 * then switches the character to Standing, which is also the state ResumePower ends in.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


[State(PlayerState.StandUp)]
public class StandUpState : LandState
{
    float _time = 1.5f;
    public override void Init(string param)
    {
    }

    public override void Start()
    {
    }

    public override void End()
    {
	    
    }

    IEnumerator DelayStandUp()
    {
	    yield return new WaitForSeconds(0.1f);
	    _ctrl.ChangePlayerState(PlayerState.Standing);
    }

    public override void Update()
    {
       
    }
    public override bool CanMove()
    {
        return false;
    }
}
