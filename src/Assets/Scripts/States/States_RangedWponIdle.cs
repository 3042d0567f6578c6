/*
 * Idle pose for a ranged weapon on the ACT_IDLE layer: Start hides the equip bag only when the
 * held weapon is RangedWponLogic, and End always shows it again.
 */
using UnityEngine;

public class State_RangedWponIdle : AnimatorState
{
	public override void Init()
	{
		base.Init();
	}

	public override void End()
	{
		this._ctrl.animCtrl.sitCtrl.SetEquipBag(true);
	}

	public override void Start()
	{
		base.Start();
		this.TakeWpon();
	}

	public override void Update()
	{
		base.Update();
	}

	private void TakeWpon()
	{
		if (this._ctrl != null)
		{
			this._curWpon = (this._ctrl.Weapon as RangedWponLogic);
		}
		if (this._curWpon != null)
		{
			this._ctrl.animCtrl.sitCtrl.SetEquipBag(false);
		}
	}

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return AnimatorLayer.ACT_IDLE;
		}
	}

	private RangedWponLogic _curWpon;
}
