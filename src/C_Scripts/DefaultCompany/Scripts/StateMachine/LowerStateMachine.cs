public class LowerStateMachine
{
	public AnimatorState CurState
	{
		get
		{
			return null;
		}
	}

	public void Init(PlayerCtrl ctrl)
	{
	}

	public void SetCurState(AnimatorState state)
	{
	}

	public void OnUpdate()
	{
	}

	public void OnFixedUpdate()
	{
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
