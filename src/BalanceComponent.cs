/*
 * Serializable set of balance values for a player: power with its HP coefficient and total, resume
 * timers, lie-down timers, and struggle force with its per-time gain and cap.
 */
using System;
using UnityEngine;

/// <summary>
/// Serializable lets Unity store these public fields with the owning component and show them in the
/// Inspector.
/// </summary>
[Serializable]
public class BalanceComponent {
    public float Power;
    public float power_HP_coefficient;
    public int TotalPower;
    public float ResumeTime;
    public float ResumeConfigTime;
    public float LieDownTime;
    public float LieDownTotalTime;
    public float StruggleForce;
    public float StruggleForcePerTime;
    public float StruggleMaxForce;
    private PlayerCtrl _ctrl;

    public bool CanStruggle {
        get;
    }

    public void Init(PlayerCtrl ctrl) {
    }

    public void Init(int total) {
    }

    public void OnUpdate() {
    }

    public void AddStruggleForce() {
    }

    public void FastResume(float time) {
    }

    public void AutoResumePower() {
    }

    public void Weak2UnBalance() {
    }

    public void Calcutate(float power) {
    }

    public void Resume() {
    }
}
