/*
 * LieDown land state that refuses movement. Its DecreaseHp helper lowers the main player's injury
 * count by one, but only while that count is above zero.
 */
using UnityEngine;


[State(PlayerState.LieDown)]
public class LieDownState : LandState
{
	float _time = 1.5f;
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

    void DecreaseHp()
    {
        if (_ctrl.IsMainPlayer)
        {
            if (Game.Instance.PlayerData.Injuries > 0)
            {
	            Game.Instance.PlayerData.AddInjuries(-1);         
            }
        }
    }
    public override bool CanMove()
    {
        return false;
    }
}
