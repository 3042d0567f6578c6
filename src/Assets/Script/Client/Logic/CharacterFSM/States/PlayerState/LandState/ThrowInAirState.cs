using System.Collections;
using UnityEngine;


[State(EFSMState.ThrowInAir)]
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
        if (m_Parter.CharacterId == -1)
        {
            Game.Instance.PlayerData.MinusStamina(1);      
        }

        if (m_Parter.transform.rotation.x <= 0.8f && m_Parter.transform.rotation.y <= 0.8f)
        {
            m_Parter.FSM.ChangeState(EFSMState.LieDown);
        }
        else
        {
            m_Parter.FSM.ChangeState(EFSMState.StandUp);
        }
    }

    public override bool CanMove()
    {
        return false;
    }
}
