/*
 * Base for animation states run by a state machine. SetupAll fills each public field of a machine
 * object whose type is not abstract with a new state bound to the shared PlayerCtrl and its
 * AnimStates. Enter switches the active state by ending the old one, then running Init and Start
 * on the new one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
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

    public virtual void Init() {
    }

    public abstract void End();

    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void FixUpdate() {
    }

    public static void SetupAll(object machine, PlayerCtrl ctrl) {
        foreach (FieldInfo f in machine.GetType().GetFields())
            if (!f.FieldType.IsAbstract) {
                // Needs a public parameterless constructor, and a field type that is not an
                // AnimatorState makes this cast throw.
                AnimatorState state = (AnimatorState)Activator.CreateInstance(f.FieldType);
                state._ctrl = ctrl;
                state._animator = ctrl.AnimStates;
                f.SetValue(machine, state);
            }
    }

    public static void Enter(ref AnimatorState cur, AnimatorState state) {
        cur?.End();
        cur = state;
        state.Init();
        // Start is skipped if Init has already moved the referenced slot to another state.
        if (cur == state) state.Start();
    }

    protected void CreateWpon() {
    }
}
