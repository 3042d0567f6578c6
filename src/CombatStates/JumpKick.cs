/*
 * Runs a jump kick in two modes set by the controller's _autoOff flag. With the flag set, the
 * first Update after Start dashes the attacker toward a walkable grid node near the target.
 * Without it, the kick box is placed at the look target's kick box, and KickAtking waits for that
 * target's animator State to read 14 before opening a window for a follow-up attack. KickAtking is
 * stepped by hand from Update and times out after the jump-kick clip length minus 0.0733 seconds.
 * End then restores the animation state and sets a 0.5 jump-kick recovery.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class State_JumpKick : AnimatorState
{
	protected bool _hasKick;

	private Vector3 _dir;

	private float _time;

	private IEnumerator _curYield;

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return default(AnimatorLayer);
		}
	}

	public override void Init()
	{
		this._ctrl._atkTime = this._ctrl._startTime;
		// For example, a 0.8-second clip gives about 0.727 seconds before the kick times out.
		this._time = this._ctrl._JumpKickClip.length - 0.07333334f;
		this._ctrl.Animal.CrossFade(AniType.JumpKick.ToString().ToLower(), 0.125f);
		if (this._ctrl._autoOff)
		{
			this._ctrl._JumpKickBox.gameObject.SetActive(true);
		}
		else
		{
			this._ctrl._JumpKickBox.position = this._ctrl._lookTarget._JumpKickBox.position;
		}
		this._ctrl._aniSpeed = 0.667f;
		this._hasKick = false;
	}

	public override void End()
	{
		this._hasKick = false;
		// A negative attack timer is reset to its start value and the attacking flag cleared; a
		// non-negative one is kept.
		if (this._ctrl._atkTime < 0f)
		{
			this._ctrl._atkTime = this._ctrl._startTime;
			this._ctrl._isAtking = false;
		}
		if (this._ctrl._trail != null)
		{
			this._ctrl._trail.SetActive(false);
		}
		if (!this._ctrl._hurting)
		{
			this._ctrl.Animal.SetFloat("State", 1f);
		}
		this._ctrl._aniSpeed = 1f;
		this._ctrl._jumpKickRecovery = 0.5f;
		this._ctrl._JumpKickBox.gameObject.SetActive(false);
	}

	public override void Start()
	{
		this._ctrl._setMoveMaxDis = true;
		this._ctrl.Animal.SetFloat("State", 6f);
		if (this._ctrl._trail != null)
		{
			this._ctrl._trail.SetActive(true);
		}
		this._curYield = this.KickAtking();
		this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("JumpKick"));
		this._ctrl._JumpKickBox.gameObject.SetActive(true);
	}

	private void SetKickDir(Vector3 dir)
	{
		// Starts from a large sentinel so the first node always becomes the nearest. With no
		// walkable nodes, the target position is used unchanged.
		float nearestDistance = 100000f;
		foreach (Vector3 node in AstarPath.active.data.gridGraph.GetWalkableNodes(this._ctrl._data.GetNewNormal(dir)))
		{
			float distance = Vector3.Distance(dir, node);
			if (distance < nearestDistance)
			{
				dir = node;
				nearestDistance = distance;
			}
		}
		this._ctrl.Animal.SetFloat("State", 6f);
		this._ctrl.transform.right = this._ctrl._data.GetNewNormal(dir - this._ctrl.Position);
		// Faces the attacker along the direction to the chosen node, then passes MoveToDir a
		// vector of length 40 along transform.right, with 0.267 as its second argument.
		this._ctrl.MoveToDir(this._ctrl.transform.right * 40f, 0.267f);
	}

	protected IEnumerator KickAtking()
	{
		yield return new WaitForSecondsRealtime(Time.unscaledDeltaTime);
		for (;;)
		{
			this._time -= Time.deltaTime;
			if (this._time < 0f)
			{
				break;
			}
			// Only in the non-auto mode, and only once per kick, does a State of 14 on the look
			// target interrupt the kick.
			if (!this._ctrl._autoOff && this._ctrl._lookTarget.Animal.GetFloat("State") == 14f && !this._hasKick)
			{
				this._hasKick = true;
				this._ctrl.Animal.SetFloat("State", 7f);
				this._ctrl._JumpKickBox.gameObject.SetActive(false);
				// For _jumpKickTime seconds, the attack flag is held false and the queued attack
				// name is checked each frame. A heavy punch switches state at once, while a head
				// attack also needs the node 1.5 units against transform.right to be walkable.
				for (float elapsed = 0f; elapsed < this._ctrl._jumpKickTime; elapsed += Time.deltaTime)
				{
					this._ctrl._isAtking = false;
					if (this._ctrl._nextAtkName != null)
					{
						if (this._ctrl._nextAtkName.Contains("Atk_HeavyPunch"))
						{
							this._animator.Upper.SetCurState(this._animator.Upper.HeavyPunch);
							yield break;
						}
						if (this._ctrl._nextAtkName.Contains("Atk_Head") && AstarPath.active.GetNearest(this._ctrl._transform.position - this._ctrl._transform.right * 1.5f).node.Walkable)
						{
							this._animator.Upper.SetCurState(this._animator.Upper.HeadAtk);
							yield break;
						}
					}
					yield return 0;
				}
				yield break;
			}
			yield return 0;
		}
		this._ctrl._JumpKickBox.gameObject.SetActive(false);
		this.End();
		yield break;
	}

	public override void Update()
	{
		// Start sets _setMoveMaxDis and this block clears it, so the dash toward the target
		// happens once per kick.
		if (this._ctrl._setMoveMaxDis && this._ctrl._autoOff)
		{
			this._ctrl._rigid.velocity = Vector3.zero;
			this._ctrl._setMoveMaxDis = false;
			this.SetKickDir(this._ctrl._target.Position);
		}
		if (this._curYield != null && !this._curYield.MoveNext())
		{
			this._curYield = null;
			this.End();
		}
		if (this._ctrl._target != null && this._ctrl._target.isGameOvered)
		{
			// Auto mode ends the kick outright. Otherwise the coroutine is dropped and the upper
			// layer returns to UpperIdle without calling End.
			if (this._ctrl._autoOff)
			{
				this.End();
				return;
			}
			this._curYield = null;
			this._ctrl._JumpKickBox.gameObject.SetActive(false);
			this._animator.Upper.SetCurState(this._animator.Upper.UpperIdle);
		}
	}

	public override void FixUpdate()
	{
	}
}
