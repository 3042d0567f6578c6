/*
 * Runs a multi-stage SH weapon attack as a coroutine started from Start. After the attack check
 * and a possible switch to state 204, it applies pending recalculation and tries free skill 1. It
 * then runs one short round per extra attack count, an optional extra wait, and a final round that
 * creates the weapon and waits ANIM_SH_WPON. The coroutine ends by stopping the weapon and
 * returning the upper layer to idle. Each wait is a CommonTimer timeline held in _curYield so End
 * can stop it mid-attack.
 */
using System.Collections;
using UnityEngine;

public class State_SHWponAtk : AnimatorState
{
	public override void Init()
	{
		base.Init();
		this._play = false;
	}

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
	/// Weapon.End runs only while _play is set. After the coroutine's own Stop has cleared it, a
	/// later End from the state machine does not end the weapon a second time.
	/// </summary>
	private void Stop()
	{
		if (this._play && this._ctrl.Weapon != null)
		{
			this._ctrl.Weapon.End();
		}
		this._play = false;
	}

	private void CalculateWponCount()
	{
		if (this._ctrl != null)
		{
			WponLogicBase myWponLogic = this._ctrl.Weapon;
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
		this._ctrl.StartCoroutine(this.WponAtk());
	}

	private IEnumerator WponAtk()
	{
		this._play = true;
		BeAttackState state = this._ctrl.myEntity.BeAttackState;
		if (!state.CanWponAtk(false, false))
		{
			if (state.aState == 0 || state.aState == 16777216)
			{
				this._animator.Upper.SetCurState(this._animator.Upper.UpperIdle);
				yield break;
			}
			yield break;
		}
		else
		{
			bool usedFreeSkill = false;
			// Unlike the ranged attack, this switch to state 204 comes after the CanWponAtk check
			// and does not test EnumValue.
			if (this._ctrl != null && this._ctrl.myEntity != null && this._ctrl.myEntity.logic != null && this._ctrl.myEntity.logic.MyAutoBattle != null && this._ctrl.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE && !this._ctrl.myEntity.IsCanUseE)
			{
				this._ctrl.myEntity.logic.isStartE = true;
				this._ctrl.myEntity.ChangeState(204);
				yield break;
			}
			if (this._needCal)
			{
				this.CalculateWponCount();
			}
			if (this._ctrl.myEntity != null)
			{
				usedFreeSkill = this._ctrl.myEntity.CheckAndUseFreeSkill(1);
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
			short curAtkCount = this._ctrl.blLogic.atk.GetAtkCount();
			// An attack count of 3 runs rounds for i = 1 and 2, each destroying one magic circle
			// and waiting _SH_WPON_TIME_A. A count of 1 or less goes straight on.
			if (curAtkCount > 1)
			{
				int i = 1;
				while (i < curAtkCount)
				{
					AutoMagicCircle.DestroyOneMgc(this._ctrl);
					this._ctrl.Weapon.FastResumeColor();
					this._ctrl.MyChangeWengine(true);
					this._ctrl.MyChangeWpon(1);
					this._curYield = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, this._SH_WPON_TIME_A, 0);
					// The coroutine steps the timeline enumerator itself and hands each Current to
					// Unity, so the wait lasts as long as that timeline keeps yielding.
					while (this._curYield.MoveNext())
					{
						yield return this._curYield.Current;
					}
					i++;
				}
			}
			if (this._SH_WPON_TIME_ADD > 0)
			{
				AutoMagicCircle.DestroyOneMgc(this._ctrl);
				this._ctrl.Weapon.FastResumeColor();
				// The float is truncated: an ADD of 0.5 passes the check but starts a timeline of
				// length 0.
				this._curYield = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, (int)this._SH_WPON_TIME_ADD, 0);
				while (this._curYield.MoveNext())
				{
					yield return this._curYield.Current;
				}
			}
			// The final round uses a full ResumeColor rather than FastResumeColor before creating
			// the weapon and the assault effect.
			this._ctrl.Weapon.ResumeColor();
			this._ctrl.MyChangeWengine(true);
			this._ctrl.MyChangeWpon(1);
			this.CreateWpon();
			this._ctrl.MyAssaultEffect(0);
			this._curYield = base.GTimerMgr.CommonTimer.ReplayTimeLine(0, (int)this.ANIM_SH_WPON, 0);
			while (this._curYield.MoveNext())
			{
				yield return this._curYield.Current;
			}
			this.Stop();
			this._animator.Upper.SetCurState(this._animator.Upper.UpperIdle);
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

	private bool _needCal;

	private int _SH_WPON_TIME_A;

	private float _SH_WPON_TIME_ADD, ANIM_SH_WPON;
}
