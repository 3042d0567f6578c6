using System;
using System.Collections;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

public class State_HeadAtk : AnimatorState
{
	protected bool _headHit;

	private IEnumerator _curYield;

	private bool _sprint;

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return default(AnimatorLayer);
		}
	}

	public override void Init()
	{
		if (this._control._atkName == "Atk_Head" || this._control._nextAtkName == "Atk_Head")
		{
			this._curYield = this._control.PlayEffect(this._control._animator.GetCurrentAnimatorStateInfo(0).length);
			return;
		}
		this._sprint = true;
		this._end = true;
		this._control._aniSpeed = 6f;
		this._control._animator.CrossFade(AniType.StrongPunch.ToString().ToLower(), 0.125f);
		this._curYield = this.HeadAtking();
	}

	public override void End()
	{
		this._control._HeadAtkBox.gameObject.SetActive(false);
		this._sprint = false;
		this._headHit = false;
		if (this._control._hurting)
		{
			return;
		}
		if (this._control._atkName != "Atk_Head" && this._control._nextAtkName != "Atk_Head")
		{
			this._control._aniSpeed = 1f;
			this._control._animator.SetFloat("State", 1f);
		}
		this._curYield = null;
		if (this._control._finalAtk)
		{
			this._control._rigid.velocity = Vector3.zero;
		}
		if (this._control._trail)
		{
			this._control._trail.SetActive(false);
			this._control._atkTime = this._control._startTime;
		}
		if (this._control._isLeft)
		{
			this._control._curAnim = AniType.RightPunch;
		}
		else
		{
			this._control._curAnim = AniType.LeftPunch;
		}
		this._control._atkID = UnityEngine.Random.Range(0, 2);
		this._control._nextAtkName = null;
		this._control._armRoot._tw.target.localRotation = Quaternion.identity;
	}

	public override void Start()
	{
		if (this._control._trail)
		{
			this._control._trail.SetActive(true);
		}
		if (this._control._atkName == "Atk_Head" || this._control._nextAtkName == "Atk_Head")
		{
			this._control._animator.SetFloat("State", 1f);
			return;
		}
		this._control._animator.SetFloat("State", 5f);
		this._control._armRoot._tw.target.localRotation = Quaternion.identity;
		this._control._audioSource.PlayOneShot(SoundEffect.GetClip("Punch" + UnityEngine.Random.Range(1, 3)));
	}

	protected IEnumerator HeadAtking()
	{
		yield return new WaitForSecondsRealtime(Time.unscaledDeltaTime);
		Enemy_G3 target = this._control._target;
		while (!this._headHit)
		{
			if (target == null || target.isDead)
			{
				this.End();
				yield break;
			}
			if (Vector3.Distance(target.transform.position, this._control._transform.position) > 3.5f)
			{
				if ((this._control.IsTargetLeft(target.transform) && AstarPath.active.GetNearest(this._control._transform.position - this._control._transform.right * 0.5f, NNConstraint.Walkable).node.Walkable) || (!this._control.IsTargetLeft(target.transform) && AstarPath.active.GetNearest(this._control._transform.position - this._control._transform.right * -0.5f, NNConstraint.Walkable).node.Walkable))
				{
					this._control._rigid.velocity = Vector3.zero;
					this._control._transform.Translate(20f * Time.deltaTime * (target.transform.position - this._control._transform.position).normalized);
				}
				else
				{
					this._control._rigid.velocity = Vector3.zero;
					this._control._transform.Translate(20f * Time.deltaTime * ((target.transform.position - this._control._transform.position).normalized - this._control._transform.right).normalized);
				}
				yield return 0;
			}
			else
			{
				this._control.LookAtTarget(target.transform, true);
				if (Vector3.Distance(target.transform.position, this._control._transform.position) <= 2.5f)
				{
					this._control._transform.Translate(20f * Time.deltaTime * (this._control._transform.position - target.transform.position).normalized);
				}
				yield return 0;
			}
		}
		yield break;
	}

	public override void Update()
	{
		if (this._curYield != null && !this._curYield.MoveNext())
		{
			this._curYield = null;
			this.End();
		}
	}

	public override void FixUpdate()
	{
	}
}
