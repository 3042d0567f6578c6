/// <summary>
/// Holds one object per upper state, plus FallDown and Jump typed only as AnimatorState, and tracks
/// which one is current. Init wires every state to the PlayerCtrl through AnimatorState.SetupAll,
/// then enters UpperIdle. OnUpdate and OnFixedUpdate forward each frame and physics step to the
/// current state.
/// </summary>
public class UpperStateMachine
{
    public State_UpperRun UpperRun;
    public State_Punch Punch;
    public State_Struggle Struggle;
    public State_Catch Catch;
    public State_Catching Catching;
    public State_Throw Throw;
    public State_SwimIdle SwimIdle;
    public State_Climb Climb;
    public State_HeadAtk HeadAtk;
    public State_JumpKick KickAtk;
    public State_HeavyPunch HeavyPunch;
    public State_THWponIdle THWponIdle;
    public State_THWponAtk THWponAtk;
    public State_UpperIdle UpperIdle;
    public State_SHWponIdle SHWponIdle;
    public State_SHWponAtk SHWponAtk;
    public State_SHWponIdle_Finger SHWponIdle_Finger;
    public State_SHWponAtk_Finger SHWponAtk_Finger;
    public AnimatorState FallDown;
    public AnimatorState Jump;
    public State_RangedWponIdle RangedWponIdle;
    public State_RangedWponAtk RangedWponAtk;

    private AnimatorState _curState;
    public AnimatorState CurState => _curState;

    /// <summary>
    /// Must run before OnUpdate or OnFixedUpdate: until the SetCurState call here, _curState is
    /// null and those calls would throw.
    /// </summary>
    public void Init(PlayerCtrl ctrl){ AnimatorState.SetupAll(this, ctrl); SetCurState(UpperIdle); }
    /// <summary>
    /// _curState is passed by ref so AnimatorState.Enter can replace it.
    /// </summary>
    public void SetCurState(AnimatorState state){ AnimatorState.Enter(ref _curState, state); }
    public void OnUpdate(){ _curState.Update(); }
    public void OnFixedUpdate(){ _curState.FixUpdate(); }
    void OnAnimationFinish(string animaName){}
}
