/*
 * WakeUp land state whose CanMove returns false, blocking movement input. When run as a coroutine,
 * DelayShow waits 0.2 s and then calls SetRagDoll.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Playables;

[State(PlayerState.WakeUp)]
public class WakeUpState : LandState
{
    bool _onGround = false;
    bool _startCheck = false;
    public override void Init(string param)
    {
    }

    public override void Start()
    {
        
    }

    public override void End()
    {
        
    }

    IEnumerator DelayShow()
    {
	    yield return new WaitForSeconds(0.2f);
	    SetRagDoll();
    }

    public override void Update()
    {
        
    }

    void SetRagDoll()
    {
     
    }
    public override bool CanMove()
    {
        return false;
    }
}
