using System;

/// <summary>
/// 角色状态 (LandState, Stand and Standing have no state class: the player is then in no special state)
/// </summary>
public enum PlayerState {
    LandState,
    BalanceState,
    BeCatchingState,
    CatchingState,
    HitFly,
    JumpKick,
    LieDown,
    StandUp,
    Swim,
    Throw,
    ThrowInAir,
    WakeUp,
    Stand,
    Standing
}

/// <summary>
/// PlayerCtrl reads this attribute with inherit false, so each state subclass must carry its own.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class StateAttribute : Attribute {
    public PlayerState State;

    public StateAttribute(PlayerState state) {
        State = state;
    }
}
