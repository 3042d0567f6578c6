using UnityEngine;

public class State_RangedWponIdle : AnimatorState
{
	public override void Init()
	{
		base.Init();
	}

	public override void End()
	{
		this.TPlayer.animCtrl.sitCtrl.SetEquipBag(true);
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
		if (base.GPlayerEntity != null && base.GPlayerEntity.GPlayer != null)
		{
			this._curWpon = (base.GPlayerEntity.MyWponLogic as RangedWponLogic);
		}
		if (this._curWpon != null)
		{
			this.TPlayer.animCtrl.sitCtrl.SetEquipBag(false);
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
