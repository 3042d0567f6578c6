/*
 * Finger variant of the SH idle state. Init raises ani_FightSHType to 1 on the controller's
 * animator, End lowers it to 0, and Start hides the equip bag only for an SHWponLogic weapon; End
 * does not show it again.
 */
using UnityEngine;

public class State_SHWponIdle_Finger : AnimatorState
{
	public override void Init()
	{
		base.Init();
		Animator hAnimator = this._ctrl.Animal;
		if (hAnimator != null)
		{
			hAnimator.SetInteger(this.ani_FightSHType, 1);
		}
		// Cached once at Init.
		this._armAnimator = this._ctrl.ArmAnimator;
	}

	public override void End()
	{
		Animator hAnimator = this._ctrl.Animal;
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
		if (this._ctrl != null)
		{
			curWpon = (this._ctrl.Weapon as SHWponLogic);
		}
		if (curWpon != null)
		{
			this._ctrl.animCtrl.sitCtrl.SetEquipBag(false);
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
