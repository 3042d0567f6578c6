/*
 * Punch-based state on the ACT layer. Update runs State_Punch's update only while _struggle is
 * false. Struggle sets that flag, marks action 4 and punches twice around a 60-length timeline.
 * Init clears the flag and creates the 0.03-second wait once.
 */
using System.Collections;
using UnityEngine;

public class State_Struggle : State_Punch
{
	public override void Init()
	{
		base.Init();
		this._struggle = false;
		if (this._waitStruggle == null)
		{
			this._waitStruggle = new WaitForSeconds(0.03f);
		}
	}

	public override void End()
	{
		this._skippedPunch = false;
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Update()
	{
		// While the Struggle coroutine's flag is set, the punch update is skipped.
		if (!this._struggle)
		{
			base.Update();
		}
	}

	private IEnumerator Struggle()
	{
		this._struggle = true;
		this._ctrl.animCtrl.CurAtioname = 4;
		this.DoPunch();
		IEnumerator timeLine = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, 60, 0);
		while (timeLine.MoveNext())
		{
			yield return timeLine.Current;
		}
		this.DoPunch();
		yield break;
	}

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return AnimatorLayer.ACT;
		}
	}

	private bool _struggle;

	protected YieldInstruction _waitStruggle;
}
