/*
 * Runs one ranged weapon attack as an animator state on the ACT layer. Start may switch the entity
 * to state 204 when auto-battle asks for it. Otherwise it applies any pending combat-value
 * recalculation, tries free skill 2, plays the attack sound and starts the WponAtk coroutine on
 * the controller. WponAtk binds the weapon as RangedWponLogic and checks whether the entity may
 * attack. It then sets animation speed and section offsets, starts the weapon and its effects with
 * the timing fields, and crossfades the wait animation. End restores colour under
 * isWpAtkStateHide, flags the next Start to recalculate, and ends the weapon through Stop.
 */
using System.Collections;
using UnityEngine;

public class State_RangedWponAtk : AnimatorState
{
	public override void Init()
	{
		base.Init();
		this._play = false;
	}

	/// <summary>
	/// Setting _needCal here means the next Start runs CalculateWponCount, unless that Start takes
	/// the auto-battle switch to state 204, which returns before the check.
	/// </summary>
	public override void End()
	{
		if (this._ctrl != null && this._ctrl.myEntity != null && this._ctrl.myEntity.isWpAtkStateHide)
		{
			this._ctrl.Weapon.ResumeColor();
			this._needCal = true;
		}
		this.Stop();
		if (this._curYield != null)
		{
			base.GTimerMgr.CommonTimer.StopTimeLine(this._curYield);
			this._curYield = null;
		}
	}

	/// <summary>
	/// Ends the weapon that WponAtk captured and clears the reference, so a second call leaves the
	/// weapon alone.
	/// </summary>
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
		if (this._ctrl != null)
		{
			bool usedFreeSkill = false;
			// This branch and the _needCal check are exclusive: while auto-battle wants super E, a
			// pending recalculation is not run, even if the switch to 204 is not taken.
			if (this._ctrl.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE)
			{
				if (!this._ctrl.myEntity.IsCanUseE && this._ctrl.myEntity.EnumData.EnumValue == 0)
				{
					this._ctrl.myEntity.logic.isStartE = true;
					this._ctrl.myEntity.ChangeState(204);
					return;
				}
			}
			else if (this._needCal)
			{
				this.CalculateWponCount();
			}
			if (this._ctrl.myEntity != null)
			{
				// The skill index goes into the static field before CheckAndUseFreeSkill(2) runs.
				RangedSkillDynamicParam.currentUsingSkillIndex = this._ctrl.MyStateMgr.SkillManager.CurUsingSkillIndex;
				usedFreeSkill = this._ctrl.myEntity.CheckAndUseFreeSkill(2);
			}
			this._ctrl.stateInfo.curAtioname = 4;
			if (usedFreeSkill)
			{
				MgrMusic.Instance.SoundPlayShot(AudioNames.attackClip);
			}
			else
			{
				MgrMusic.Instance.SoundPlayShot(AudioNames.attackClip);
			}
			// WponAtk has no yield other than yield break, so its whole body runs inside this
			// StartCoroutine call.
			this._ctrl.StartCoroutine(this.WponAtk());
		}
	}

	/// <summary>
	/// -0.01f reaches CalculateCombatValue only for a RangedWponLogic weapon. The flag is cleared
	/// even when no such weapon exists, so the recalculation is not retried.
	/// </summary>
	private void CalculateWponCount()
	{
		if (this._ctrl != null)
		{
			WponLogicBase myWponLogic = this._ctrl.Weapon;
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
		if (this._ctrl != null)
		{
			this._curWpon = this._ctrl.Weapon as RangedWponLogic;
		}
		if (this._curWpon == null)
		{
			yield break;
		}
		BeAttackState state = this._ctrl.myEntity.BeAttackState;
		if (!state.CanWponAtk(false, false))
		{
			// If the attack is refused, the upper layer returns to UpperIdle only for aState 0 or
			// 16777216; any other value leaves it unchanged.
			if (state.aState == 0 || state.aState == 16777216)
			{
				this._animator.Upper.SetCurState(this._animator.Upper.UpperIdle);
				yield break;
			}
			yield break;
		}
		else
		{
			// The time spent in MyChangeWengine is taken off the stored fields themselves. For
			// example, elapsed 0.02 and _WPON_TIME_0 of 0.5 leave 0.48 for this and later attacks.
			if (AnimatorControl.NeedDivideSectionSlow)
			{
				float startTime = Time.time;
				this._ctrl.MyChangeWengine(true);
				float elapsed = Time.time - startTime;
				if (elapsed > 0.0001f)
				{
					this._WPON_TIME_0 -= elapsed;
					this._WEFFECT_CREATE_TIME_MID -= elapsed;
					this._WEFFECT_CREATE_TIME_END -= elapsed;
				}
			}
			else
			{
				this._ctrl.MyChangeWengine(true);
			}
			if (this._WPON_TIME_B > 0f)
			{
				// With default 30 and add 5, atkSpeedTa is 35; B of 0.5 gives 17.5, truncated to
				// 17. A weapon that reloads by time sequence replaces this with
				// GetTimeSequenceLength(35).
				short atkSpeedTa = (short)(this._WPON_ANIM_DEFAULT_TIME + this._WPON_TIME_ADD);
				int len = (int)((float)atkSpeedTa * this._WPON_TIME_B);
				if (this._curWpon.IsReloadLenByAtkTimeSequence)
				{
					len = this._curWpon.GetTimeSequenceLength(atkSpeedTa);
				}
				this._ctrl.Weapon.SectionTime((long)len);
			}
			float blcTa = this._ctrl.blLogic.atk.GetATKSpeedArg(!this._curWpon.IsMainWpon);
			// With base space time 1.2, offset 0.2 and default plus add 2.0, atkTa is 0.5; a
			// balance argument of 1.2 then sets speed 0.6.
			float atkTa = (this._curWpon.GetAnimBaseSpaceTime() - this._WPON_TIME_OFFSET) / (this._WPON_ANIM_DEFAULT_TIME + this._WPON_TIME_ADD);
			base.AnimatorSpeedCtrl.SetCurAnimSpeed(blcTa * atkTa, null);
			base.AnimatorSpeedCtrl.SetSectionBeginTime(80);
			FloatValue beforeSectionPointOffset = this._curWpon.RangedWponCfg.BeforeSectionPointOffset;
			// An offset other than 1 is passed as a string with the after-offset forced to 0; at 1
			// only the config's after-offset is applied.
			if (!Mathf.Approximately(1f, beforeSectionPointOffset.valueF))
			{
				base.AnimatorSpeedCtrl.SetSectionPointOffset(beforeSectionPointOffset.ToString());
				base.AnimatorSpeedCtrl.SetAfterSectionPointOffset(0f);
			}
			else
			{
				base.AnimatorSpeedCtrl.SetAfterSectionPointOffset(this._curWpon.RangedWponCfg.AfterSectionPointOffset.valueF);
			}
			// Start and CreateWeffect share _WPON_TIME_0, so any reduction made above shifts the
			// weapon timing and both effect times together.
			this._curWpon.Start(this._WPON_TIME_0, this._WPON_TIME_A, this._WPON_TIME_B, this._WPON_TIME_C, this._WPON_TIME_D);
			this._curWpon.CreateWeffect(this._WPON_TIME_0, this._WEFFECT_CREATE_TIME_MID, this._WEFFECT_CREATE_TIME_END);
			this._ctrl.Animal.CrossFade("SsonokWait_RangedWpon", 0.125f);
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

	/// <summary>
	/// True from the start of WponAtk until Stop.
	/// </summary>
	private bool _play;

	private IEnumerator _curYield;

	private RangedWponLogic _curWpon;

	/// <summary>
	/// Set by End under isWpAtkStateHide and cleared by CalculateWponCount.
	/// </summary>
	private bool _needCal;

	private float _WPON_TIME_0, _WPON_TIME_A, _WPON_TIME_B, _WPON_TIME_C, _WPON_TIME_D;

	private float _WPON_ANIM_DEFAULT_TIME, _WPON_TIME_ADD, _WPON_TIME_OFFSET;

	private float _WEFFECT_CREATE_TIME_MID, _WEFFECT_CREATE_TIME_END;
}
