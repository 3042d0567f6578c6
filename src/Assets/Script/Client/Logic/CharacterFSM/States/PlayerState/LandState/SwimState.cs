/*
 * Swim state derived directly from PlayerStateBase rather than LandState, so it has no ground
 * probe or landing impulse. Its hooks do nothing and CanMove returns false.
 */
using UnityEngine;

[State(PlayerState.Swim)]
public class SwimState : PlayerStateBase
{
    private float _time;
    private Vector3 _dir;
    private RaycastHit _hit;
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

    private void CheckGround()
    {
      
    }

    private void SetArmsRagdoll()
    {
    }
    
    void DecreaseHp()
    {
	    
    }
    public override bool CanMove()
    {
        return false;
    }
}
