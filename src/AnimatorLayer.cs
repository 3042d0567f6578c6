/// <summary>
/// Animator layer names in declaration order, ACT as 0 through BehaviorTree as 5.
/// </summary>
public enum AnimatorLayer {
    ACT,
    ACT_IDLE,
    LowerBody,
    UpperBody,
    Base,
    BehaviorTree
}
