/// <summary>
/// 角色状态基类
/// </summary>
public abstract class PlayerStateBase {
    protected PlayerCtrl _ctrl;
    public PlayerState Name {
        get;
        private set;
    }

    /// <summary>
    /// Call this before any lifecycle method so that subclasses can use _ctrl.
    /// </summary>
    public void Setup(PlayerCtrl ctrl) {
        _ctrl = ctrl;
    }

    public abstract void Init(string param);

    public abstract void Update();

    public abstract void Start();

    public abstract void End();

    /// <summary>
    /// Each subclass answers this for its own state.
    /// </summary>
    public abstract bool CanMove();
}
