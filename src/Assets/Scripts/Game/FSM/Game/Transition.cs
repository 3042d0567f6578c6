/// <summary>
/// Models transitions between AnimatorState values as classes. The abstract base stores a source
/// state, a target state and one animator parameter, and each concrete subclass overrides
/// CheckCondition with its own test. The subclasses add no fields, so From, To and _param are the
/// only data a transition carries. Every override here returns default(bool), which is false, so no
/// transition in this file reports its condition as met.
/// </summary>
public abstract class TransitionBase {
	/// <summary>
	/// The setter is protected, so only this class and its subclasses can assign the source state;
	/// no subclass here does, so it keeps its default value.
	/// </summary>
	public AnimatorState From { get; protected set; }
	/// <summary>
	/// The target state follows the same rule as From: anyone can read it, but it can only be
	/// written from inside the hierarchy.
	/// </summary>
	public AnimatorState To { get; protected set; }
	/// <summary>
	/// Protected so subclasses can read the animator parameter in their conditions; none of the
	/// overrides below read it, so its value has no effect on their results.
	/// </summary>
	protected AnimatorStateComponent.AnimatorParam _param;
	/// <summary>
	/// Abstract, so every subclass must supply its own test; the base class has no fallback result.
	/// </summary>
	public abstract bool CheckCondition();
}
public class Transition_Catch2Catching : TransitionBase {
	public override bool CheckCondition() {
	// default(bool) is false, so this check fails on every call, whatever From, To or _param hold.
	return default(bool);
	}
}
public class Transition_Catch2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Catching2Throw : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Catching2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Climb2SwimIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Climb2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_FastRun2Idle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_FastRun2Run : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_HeadAtk2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_HeavyPunch2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_JumpKickAtk2LowerIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_JumpKickAtk2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_LeftPunch2Idle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_LowerIdle2JumpKick : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_LowerIdle2Run : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Punch2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_RangedWponAtk2RangedWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
/// <summary>
/// This is the reverse of Transition_RangedWponAtk2RangedWponIdle above; because both return false,
/// neither direction's check ever passes.
/// </summary>
public class Transition_RangedWponIdle2RangedWponAtk : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_RangedWponIdle2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_RightPunch2Idle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
/// <summary>
/// This is the reverse of Transition_FastRun2Run; because both return false, neither check passes,
/// so the pair never alternates.
/// </summary>
public class Transition_Run2FastRun : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Run2Idle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SHWponAtk2SHWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SHWponAtk_Finger2SHWponIdle_Finger : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SHWponIdle2SHWponAtk : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SHWponIdle2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
/// <summary>
/// This is the _Finger variant of Transition_SHWponIdle2SHWponAtk, with a separate class but the
/// same constant false result.
/// </summary>
public class Transition_SHWponIdle_Finger2SHWponAtk_Finger : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SHWponIdle_Finger2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Struggle2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SwimIdle2Climb : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_SwimIdle2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_THWponAtk2THWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_THWponIdle2THWponAtk : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_THWponIdle2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_Throw2UpperIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2Catch : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2Climb : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2HeadAtk : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2HeavyPunch : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2JumpKickAtk : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2Punch : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2RangedWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2SHWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2SHWponIdle_Finger : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2Struggle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2SwimIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2THWponIdle : TransitionBase {
	public override bool CheckCondition() {
	return default(bool);
	}
}
public class Transition_UpperIdle2UpperRun : TransitionBase {
	/// <summary>
	/// Like every override in this file, this returns false regardless of the base class's fields.
	/// </summary>
	public override bool CheckCondition() {
	return default(bool);
	}
}
