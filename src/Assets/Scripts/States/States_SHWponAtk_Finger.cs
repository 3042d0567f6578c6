using System.Collections;
using UnityEngine;

public class State_SHWponAtk_Finger : AnimatorState
{
	public override void Init()
	{
		base.Init();
		this._play = false;
	}

	public override void End()
	{
		this.TPlayer.graphicsLogic.FreeFingerValueReset();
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
		if (this._play && this.TPlayer.weLogic.shUsing.GetWpon() != null)
		{
			this.TPlayer.weLogic.shUsing.GetWpon().End();
		}
		this._play = false;
	}

	private void CalculateWponCount()
	{
		if (base.GPlayerEntity != null)
		{
			PawnLogicUnit myWponLogic = base.GPlayerEntity.MyWponLogic;
			if (myWponLogic != null)
			{
				SHWponLogic sHWponLogic = myWponLogic as SHWponLogic;
				if (sHWponLogic != null)
				{
					sHWponLogic.CalculateCombatValue(-0.01f);
				}
			}
		}
		this._needCal = false;
	}

	public override void Start()
	{
		base.Start();
		this.WponAtk();
	}

	private IEnumerator WponAtk()
	{
		this._play = true;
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
			bool flag = false;
			if (base.GPlayerEntity != null && base.GPlayerEntity.myEntity != null && base.GPlayerEntity.myEntity.logic != null && base.GPlayerEntity.myEntity.logic.MyAutoBattle != null && base.GPlayerEntity.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE && !base.GPlayerEntity.myEntity.IsCanUseE)
			{
				base.GPlayerEntity.myEntity.logic.isStartE = true;
				base.GPlayerEntity.myEntity.ChangeState(204);
				yield break;
			}
			if (this._needCal)
			{
				this.CalculateWponCount();
			}
			if (base.GPlayerEntity.myEntity != null)
			{
				flag = base.GPlayerEntity.myEntity.CheckAndUseFreeSkill(1);
			}
			base.TPlayer.stateInfo.curAtioname = 4;
			if (flag)
			{
				AudioManager.PlayShootingSE((ESkillWponID)2, this.WpId);
			}
			else
			{
				base.GAudioMgr.PlaySE(2, this.WpId, null);
			}
			base.GPlayerEntity.MyChangeWengine(true);
			base.GPlayerEntity.MyChangeWpon(1);
			this.SetAudioVol(0f);
			if (this._SH_WPON_TIME_WAIT > 0)
			{
				this._curYield = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, (int)this._SH_WPON_TIME_WAIT, 0);
				while (this._curYield.MoveNext())
				{
					yield return this._curYield.Current;
				}
			}
			this.SetAudioVol(1f);
			this.CreateWpon();
			base.GPlayerEntity.MyAssaultEffect(0);
			this._curYield = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, (int)this.ANIM_SH_WPON, 0);
			while (this._curYield.MoveNext())
			{
				yield return this._curYield.Current;
			}
			this.SetAudioVol(1f);
			this.Stop();
			base.GRootStateMachine.ToIdle();
			yield break;
		}
	}

	private void SetAudioVol(float vol)
	{
		base.GAudioMgr.UpdateSEVol(2, Mathf.Clamp(vol, 0f, 1f), base.InsCtrl, null);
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

	private bool _needCal;
}
