/*
 * Drives a head attack in one of two modes, chosen by whether the controller's current or queued
 * attack name is "Atk_Head". In that case the state only steps the enumerator returned by the
 * controller's PlayEffect. Otherwise it plays a fast strong-punch animation and runs HeadAtking,
 * which keeps the attacker near its target. Update advances whichever enumerator Init stored and
 * calls End when it finishes. End resets the shared controller fields that the next attack reads.
 */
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

	private bool _end;

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return default(AnimatorLayer);
		}
	}

	public override void Init()
	{
		// The effect is given the length of the animator's current layer-0 state, so it lasts as
		// long as that clip.
		if (this._ctrl._atkName == "Atk_Head" || this._ctrl._nextAtkName == "Atk_Head")
		{
			this._curYield = this._ctrl.PlayEffect(this._ctrl.Animal.GetCurrentAnimatorStateInfo(0).length);
			return;
		}
		this._sprint = true;
		this._end = true;
		this._ctrl._aniSpeed = 6f;
		// Animator state names are the lower-cased AniType names, so StrongPunch crossfades to
		// "strongpunch" over 0.125.
		this._ctrl.Animal.CrossFade(AniType.StrongPunch.ToString().ToLower(), 0.125f);
		this._curYield = this.HeadAtking();
	}

	public override void End()
	{
		this._ctrl._HeadAtkBox.gameObject.SetActive(false);
		this._sprint = false;
		this._headHit = false;
		// While hurting, only the hitbox and local flags are cleared; the stored enumerator,
		// animation speed and queued attack name are left in place.
		if (this._ctrl._hurting)
		{
			return;
		}
		if (this._ctrl._atkName != "Atk_Head" && this._ctrl._nextAtkName != "Atk_Head")
		{
			this._ctrl._aniSpeed = 1f;
			this._ctrl.Animal.SetFloat("State", 1f);
		}
		this._curYield = null;
		if (this._ctrl._finalAtk)
		{
			this._ctrl._rigid.velocity = Vector3.zero;
		}
		if (this._ctrl._trail)
		{
			this._ctrl._trail.SetActive(false);
			this._ctrl._atkTime = this._ctrl._startTime;
		}
		// Alternates the next punch: after a left-side attack the right punch comes next, and the
		// reverse.
		if (this._ctrl._isLeft)
		{
			this._ctrl._curAnim = AniType.RightPunch;
		}
		else
		{
			this._ctrl._curAnim = AniType.LeftPunch;
		}
		// Random.Range with int bounds excludes the upper bound, so the ID is 0 or 1.
		this._ctrl._atkID = UnityEngine.Random.Range(0, 2);
		this._ctrl._nextAtkName = null;
		this._ctrl._armRoot._tw.target.localRotation = Quaternion.identity;
	}

	public override void Start()
	{
		if (this._ctrl._trail)
		{
			this._ctrl._trail.SetActive(true);
		}
		if (this._ctrl._atkName == "Atk_Head" || this._ctrl._nextAtkName == "Atk_Head")
		{
			this._ctrl.Animal.SetFloat("State", 1f);
			return;
		}
		this._ctrl.Animal.SetFloat("State", 5f);
		this._ctrl._armRoot._tw.target.localRotation = Quaternion.identity;
		// Picks "Punch1" or "Punch2", because the int upper bound 3 is excluded.
		this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("Punch" + UnityEngine.Random.Range(1, 3)));
	}

	protected IEnumerator HeadAtking()
	{
		// Waits one real-time frame before the chase begins.
		yield return new WaitForSecondsRealtime(Time.unscaledDeltaTime);
		PlayerCtrl target = this._ctrl._target;
		while (!this._headHit)
		{
			if (target == null || target.isGameOvered)
			{
				this.End();
				yield break;
			}
			// Holds the attacker in a distance band. Beyond 3.5 units it closes in at 20 units per
			// second, and at 2.5 or less it backs off at the same speed. In between, for example
			// at 3.0, it only turns to face the target.
			if (Vector3.Distance(target.transform.position, this._ctrl._transform.position) > 3.5f)
			{
				// Before moving straight at the target, the node half a unit toward the target's
				// side must be walkable. If it is not, the direction is bent by subtracting
				// transform.right and renormalising.
				if ((this._ctrl.IsTargetLeft(target.transform) && AstarPath.active.GetNearest(this._ctrl._transform.position - this._ctrl._transform.right * 0.5f, NNConstraint.Walkable).node.Walkable) || (!this._ctrl.IsTargetLeft(target.transform) && AstarPath.active.GetNearest(this._ctrl._transform.position - this._ctrl._transform.right * -0.5f, NNConstraint.Walkable).node.Walkable))
				{
					this._ctrl._rigid.velocity = Vector3.zero;
					this._ctrl._transform.Translate(20f * Time.deltaTime * (target.transform.position - this._ctrl._transform.position).normalized, Space.World);
				}
				else
				{
					this._ctrl._rigid.velocity = Vector3.zero;
					this._ctrl._transform.Translate(20f * Time.deltaTime * ((target.transform.position - this._ctrl._transform.position).normalized - this._ctrl._transform.right).normalized, Space.World);
				}
				yield return 0;
			}
			else
			{
				this._ctrl.LookAtTarget(target.transform, true);
				if (Vector3.Distance(target.transform.position, this._ctrl._transform.position) <= 2.5f)
				{
					this._ctrl._transform.Translate(20f * Time.deltaTime * (this._ctrl._transform.position - target.transform.position).normalized, Space.World);
				}
				yield return 0;
			}
		}
		yield break;
	}

	public override void Update()
	{
		// The enumerator is stepped by hand here rather than by Unity's coroutine scheduler, so it
		// advances once per Update call.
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
