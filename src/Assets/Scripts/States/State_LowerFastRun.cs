/// <summary>
/// Lower-body run state that inherits the run state's fields and walking step, setting the
/// forward-walk flag on Start.
/// </summary>
public class State_LowerFastRun : State_LowerRun
{
    protected override AnimatorLayer _animLayer =>AnimatorLayer.LowerBody;

    public override void Init()
    {
        
    }

    public override void End()
    {
    }

    public override void Start()
    {
        
        WalkForward = true;
    }

    protected override void Walking()
    {
        base.Walking();
    }
}
