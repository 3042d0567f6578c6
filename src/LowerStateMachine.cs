/// <summary>
/// Holds one current AnimatorState. Init prepares every state with the controller and enters
/// LowerIdle. OnUpdate and OnFixedUpdate then forward to that state, so Init must run before them.
/// </summary>
public class LowerStateMachine
{
	public AnimatorState CurState
	{
		get
		{
			return _curState;
		}
	}

	public void Init(PlayerCtrl ctrl)
	{
		AnimatorState.SetupAll(this, ctrl);
		SetCurState(LowerIdle);
	}

	public void SetCurState(AnimatorState state)
	{
		AnimatorState.Enter(ref _curState, state);
	}

	public void OnUpdate()
	{
		_curState.Update();
	}

	public void OnFixedUpdate()
	{
		_curState.FixUpdate();
	}

	private void OnAnimationFinish(string animaName)
	{
	}

	public State_LowerIdle LowerIdle;

	public State_LowerRun LowerRun;

	public State_LowerFastRun LowerFastRun;

	public State_LowerKick LowerJumpKick;

	private AnimatorState _curState;
}
