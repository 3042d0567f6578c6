using System;
using System.Reflection;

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
		foreach (FieldInfo f in GetType().GetFields())
		{
			AnimatorState state = (AnimatorState)Activator.CreateInstance(f.FieldType);
			state.Setup(ctrl);
			f.SetValue(this, state);
		}
		SetCurState(LowerIdle);
	}

	public void SetCurState(AnimatorState state)
	{
		_curState?.End();
		_curState = state;
		state.Init();
		if (_curState == state)
		{
			state.Start();
		}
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
