using System.Collections.Generic;
using UnityEngine;

public abstract class AnimatorState {
    public string Name;
    protected JointsComponent _joints;
    protected AnimatorStateComponent _animator;
    protected List<TransitionBase> _transitionList;
    protected PlayerCtrl _ctrl;
    protected abstract AnimatorLayer _animLayer {
        get;
    }
    protected string ani_FightSHType = "FightSHType";
    protected Animator _armAnimator;
    protected TimerMgr GTimerMgr = new TimerMgr();
    protected AnimSpeedCtrl AnimatorSpeedCtrl = new AnimSpeedCtrl();

    public void Setup(PlayerCtrl ctrl) {
        Name = GetType().Name;
        _ctrl = ctrl;
        _animator = ctrl.AnimStates;
        _joints = ctrl.Joints;
        _transitionList = new List<TransitionBase>();
    }

    protected void CreateWpon() {
    }

    public virtual void Init() {
    }

    public abstract void End();

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void FixUpdate() {
    }
}
