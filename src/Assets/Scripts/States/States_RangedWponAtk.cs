using System.Collections;
using UnityEngine;

public class State_RangedWponAtk : AnimatorState
{
	public override void Init()
	{
		base.Init();
		this._play = false;
	}

	public override void End()
	{
		if (base.GPlayerEntity != null && base.GPlayerEntity.myEntity != null && base.GPlayerEntity.myEntity.isWpAtkStateHide)
		{
			base.GPlayerEntity.MyWponLogic.ResumeColor();
			this._needCal = true;
		}
		this.Stop();
		if (this._curYield != null)
		{
			base.GTimerMgr.CommonTimer.StopTimeLine(this._curYield);
			this._curYield = null;
		}
	}

	private void Stop()
	{
		if (this._curWpon != null)
		{
			this._curWpon.End();
			this._curWpon = null;
		}
		this._play = false;
	}

	public override void Start()
	{
		base.Start();
		if (base.GPlayerEntity != null)
		{
			bool flag = false;
			if (base.GPlayerEntity.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE)
			{
				if (!base.GPlayerEntity.myEntity.IsCanUseE && base.GPlayerEntity.myEntity.EnumData.EnumValue == 0)
				{
					base.GPlayerEntity.myEntity.logic.isStartE = true;
					base.GPlayerEntity.myEntity.ChangeState(204);
					return;
				}
			}
			else if (this._needCal)
			{
				this.CalculateWponCount();
			}
			if (base.GPlayerEntity.myEntity != null)
			{
				RangedSkillDynamicParam.currentUsingSkillIndex = base.GPlayerEntity.MyStateMgr.SkillManager.CurUsingSkillIndex;
				flag = base.GPlayerEntity.myEntity.CheckAndUseFreeSkill(2);
			}
			base.TPlayer.stateInfo.curAtioname = 4;
			if (flag)
			{
				AudioManager.PlayShootingSE((ESkillWponID)3, this.WpId);
			}
			else
			{
				base.GAudioMgr.PlaySE(3, this.WpId, null);
			}
			this.WponAtk();
		}
	}

	private void CalculateWponCount()
	{
		if (base.GPlayerEntity != null)
		{
			PawnLogicUnit myWponLogic = base.GPlayerEntity.MyWponLogic;
			if (myWponLogic != null)
			{
				RangedWponLogic rangedWponLogic = myWponLogic as RangedWponLogic;
				if (rangedWponLogic != null)
				{
					rangedWponLogic.CalculateCombatValue(-0.01f);
				}
			}
		}
		this._needCal = false;
	}

	private IEnumerator WponAtk()
	{
		this._play = true;
		if (base.GPlayerEntity != null && base.GPlayerEntity.GPlayer != null)
		{
			this._curWpon = base.GPlayerEntity.MyWponLogic as RangedWponLogic;
		}
		if (this._curWpon == null)
		{
			yield break;
		}
		BeAttackState state = base.GPlayerEntity.myEntity.BeAttackState;
		if (!state.CanWponAtk(false, false))
		{
			if (state.aState == 0 || state.aState == 16777216)
			{
				base.GRootStateMachine.ToVict();
				yield break;
			}
			yield break;
		}
		else
		{
			if (AnimatorControl.NeedDivideSectionSlow)
			{
				float time = base.GTimerMgr.IntervalTimer.time;
				base.GPlayerEntity.MyChangeWengine(true);
				float num = base.GTimerMgr.IntervalTimer.time - time;
				if (num > 0.0001f)
				{
					this._WPON_TIME_0 -= num;
					this._WEFFECT_CREATE_TIME_MID -= num;
					this._WEFFECT_CREATE_TIME_END -= num;
				}
			}
			else
			{
				base.GPlayerEntity.MyChangeWengine(true);
			}
			if (this._WPON_TIME_B > 0f)
			{
				short atkSpeedTa = (short)(this._WPON_ANIM_DEFAULT_TIME + this._WPON_TIME_ADD);
				int len = (int)((float)atkSpeedTa * this._WPON_TIME_B);
				if (this._curWpon.IsReloadLenByAtkTimeSequence)
				{
					len = this._curWpon.GetTimeSequenceLength(atkSpeedTa);
				}
				base.GPlayerEntity.MyWponLogic.SectionTime((long)len);
			}
			float blcTa = base.TPlayer.blLogic.atk.GetATKSpeedArg(!this._curWpon.IsMainWpon);
			float atkTa = (this._curWpon.GetAnimBaseSpaceTime() - this._WPON_TIME_OFFSET) / (float)(this._WPON_ANIM_DEFAULT_TIME + this._WPON_TIME_ADD);
			base.AnimatorSpeedCtrl.SetCurAnimSpeed(blcTa * atkTa, null);
			base.AnimatorSpeedCtrl.SetSectionBeginTime(80);
			FloatValue beforeSectionPointOffset = this._curWpon.RangedWponCfg.BeforeSectionPointOffset;
			if (!Mathf.Approximately(1f, beforeSectionPointOffset.valueF))
			{
				base.AnimatorSpeedCtrl.SetSectionPointOffset(beforeSectionPointOffset.ToString());
				base.AnimatorSpeedCtrl.SetAfterSectionPointOffset(0f);
			}
			else
			{
				base.AnimatorSpeedCtrl.SetAfterSectionPointOffset(this._curWpon.RangedWponCfg.AfterSectionPointOffset.valueF);
			}
			this._curWpon.Start(this._WPON_TIME_0, this._WPON_TIME_A, this._WPON_TIME_B, this._WPON_TIME_C, this._WPON_TIME_D);
			this._curWpon.CreateWeffect(this._WPON_TIME_0, this._WEFFECT_CREATE_TIME_MID, this._WEFFECT_CREATE_TIME_END);
			base.PlayAnim("SsonokWait_RangedWpon");
			yield break;
		}
	}

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return AnimatorLayer.ACT;
		}
	}

	private bool _play;

	private IEnumerator _curYield;

	private RangedWponLogic _curWpon;

	private bool _needCal;
}
