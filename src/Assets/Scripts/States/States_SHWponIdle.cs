using UnityEngine;

public class State_SHWponIdle : AnimatorState
{
	public override void Init()
	{
		base.Init();
		Animator hAnimator = this.TPlayer.bodyRootCtrl.hAnimator;
		if (hAnimator != null)
		{
			hAnimator.SetInteger(this.ani_FightSHType, 1);
		}
		this._armAnimator = this.TPlayer.bodyRootCtrl.ArmAnimator;
	}

	public override void End()
	{
		Animator hAnimator = this.TPlayer.bodyRootCtrl.hAnimator;
		if (hAnimator != null)
		{
			hAnimator.SetInteger(this.ani_FightSHType, 0);
		}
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
		SHWponLogic curWpon = null;
		if (base.GPlayerEntity != null && base.GPlayerEntity.GPlayer != null)
		{
			curWpon = (base.GPlayerEntity.MyWponLogic as SHWponLogic);
		}
		if (curWpon != null)
		{
			this.TPlayer.animCtrl.sitCtrl.SetEquipBag(false);
		}
	}

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return AnimatorLayer.ACT;
		}
	}
}
