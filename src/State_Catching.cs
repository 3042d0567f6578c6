/// <summary>
/// An AnimatorState that reports the BehaviorTree layer through _animLayer, unlike the catch and
/// climb states on Base, and overrides the same lifecycle hooks.
/// </summary>
public class State_Catching : AnimatorState
{
    protected override AnimatorLayer _animLayer
    {
        get
        {
            return AnimatorLayer.BehaviorTree;
        }
    }

    public override void Init()
    {
    }

    public override void End()
    {
    }

    public override void Start()
    {
    }

    public override void Update()
    {
    }

    public override void FixUpdate()
    {
    }

    private void RaiseUp()
    {
    }
}
