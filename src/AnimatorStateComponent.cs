/*
 * Splits a player's animation control into an upper-body and a lower-body state machine, both
 * initialized from the same PlayerCtrl. Init builds the two machines, and OnUpdate and
 * OnFixedUpdate then forward each frame and each physics tick to the upper machine first and the
 * lower one second. AnimatorParam groups boolean flags that, like CurState and LowerState, are
 * public fields of a [Serializable] class, so Unity can show and save them in the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimatorStateComponent
{
    public AnimatorStateComponent.AnimatorParam Params;

    public string CurState;

    public string LowerState;

    private PlayerCtrl _ctrl;

    /// <summary>
    /// Unity does not serialize auto-properties, so Upper and Lower come only from Init and stay
    /// null until it runs.
    /// </summary>
    public UpperStateMachine Upper { get; private set; }

    public LowerStateMachine Lower { get; private set; }

    /// <summary>
    /// Must run before OnUpdate or OnFixedUpdate, because both call into Upper and Lower without a
    /// null check. Calling it again replaces both machines with fresh instances initialized from
    /// the given ctrl.
    /// </summary>
    public void Init(PlayerCtrl ctrl)
    {
        Upper = new UpperStateMachine();
        Upper.Init(ctrl);
        Lower = new LowerStateMachine();
        Lower.Init(ctrl);
    }

    /// <summary>
    /// Upper is updated before Lower in every call, and OnFixedUpdate keeps the same order, so
    /// swapping the two lines changes which machine acts first within a tick.
    /// </summary>
    public void OnUpdate()
    {
        Upper.OnUpdate();
        Lower.OnUpdate();
    }

    public void OnFixedUpdate()
    {
        Upper.OnFixedUpdate();
        Lower.OnFixedUpdate();
    }

    private void OnAnimationFinish(string animaName)
    {
    }

    public void Move(bool move)
    {
    }

    public void FastMove(bool active)
    {
    }

    public void Punch(bool punch)
    {
    }

    public void HeavyPunch(bool punch)
    {
    }

    public void SingleHandWponIdle(bool active)
    {
    }

    public void SingleHandWponAtk(bool active)
    {
    }

    public void SingleHandWponIdle_Finger(bool active)
    {
    }

    public void SingleHandWponAtk_Finger(bool active)
    {
    }

    public void TwoHandWponIdle(bool active)
    {
    }

    public void TwoHandWponAtk(bool active)
    {
    }

    public void RangedWponIdle(bool active)
    {
    }

    public void RangedWponAtk(bool active)
    {
    }

    public void WponCheckingDmg(bool active)
    {
    }

    public void Swim(bool swim)
    {
    }

    public void Climb(bool climb)
    {
    }

    public void HeadAtk(bool atk)
    {
    }

    public void KickAtk(bool atk)
    {
    }

    public void Climbing(bool climb)
    {
    }

    public void Struggle(bool active)
    {
    }

    public void Catch(bool active)
    {
    }

    public void Catching(bool active)
    {
    }

    public void Throw(bool active)
    {
    }

    public void NoAction()
    {
    }

    [Serializable]
    public class AnimatorParam
    {
        public bool Climb;

        public bool Climbing;

        public bool Swim;

        public bool Move;

        public bool FastMove;

        public bool Punch;

        public bool HeavyPunch;

        public bool Struggle;

        public bool Catch;

        public bool Catching;

        public bool Throw;

        public bool LeftPunch;

        public bool RightPunch;

        public bool balanced;

        public bool isJumping;

        public bool LeftHandCheckingDmg;

        public bool RightHandCheckingDmg;

        public bool HeavyLeftCheckingDmg;

        public bool HeavyRightCheckingDmg;

        public bool HeadCheckingDmg;

        public bool BeCatching;

        public bool HeadAtk;

        public bool KickAtk;

        public bool KickCheckingDmg;

        public bool SingleHandWpon;

        public bool SingleHandWponAtk;

        public bool SingleHandWpon_Finger;

        public bool SingleHandWponAtk_Finger;

        public bool TwoHandWpon;

        public bool TwoHandWponAtk;

        public bool RangedWpon;

        public bool RangedWponAtk;

        public bool WponCheckingDmg;
    }
}
