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

    public abstract void Init();

    public abstract void End();

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void FixUpdate() {
    }
}
