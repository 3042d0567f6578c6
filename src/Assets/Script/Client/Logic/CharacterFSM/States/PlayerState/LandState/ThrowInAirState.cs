/*
 * ThrowInAir land state that refuses movement. When run as a coroutine, DelayLieDown waits 0.1 s
 * and then chooses the next state from the character's rotation.
 */
using System.Collections;
using UnityEngine;


[State(PlayerState.ThrowInAir)]
public class ThrowInAirState : LandState
{
    bool _delayChange = false;
    public override void Init(string param)
    {
    }

    public override void Start()
    {

    }

    public override void End()
    {
    }

    void SetRagdoll()
    {
     
    }

    public override void Update()
    {
        
    }

    IEnumerator DelayLieDown()
    {
        yield return new WaitForSeconds(0.1f);
        // Only the main player loses one stamina point here.
        if (_ctrl.IsMainPlayer)
        {
            Game.Instance.PlayerData.MinusStamina(1);      
        }

        // Compares the raw quaternion x and y components, not Euler angles. If both are at most
        // 0.8 the character lies down, otherwise it stands up; for example, identity (0,0,0,1)
        // leads to LieDown.
        if (_ctrl.transform.rotation.x <= 0.8f && _ctrl.transform.rotation.y <= 0.8f)
        {
            _ctrl.ChangePlayerState(PlayerState.LieDown);
        }
        else
        {
            _ctrl.ChangePlayerState(PlayerState.StandUp);
        }
    }

    public override bool CanMove()
    {
        return false;
    }
}
