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
		this._control._atkTime = this._control._startTime;
		this._time = this._control._JumpKickClip.length - 0.07333334f;
		this._control._animator.CrossFade(AniType.JumpKick.ToString().ToLower(), 0.125f);
		if (this._control._autoOff)
		{
			this._control._JumpKickBox.gameObject.SetActive(true);
		}
		else
		{
			this._control._JumpKickBox.position = this._control._lookTarget._JumpKickBox.position;
		}
		this._control._aniSpeed = 0.667f;
		this._hasKick = false;
	}

	public override void End()
	{
		this._hasKick = false;
		if (this._control._atkTime < 0f)
		{
			this._control._atkTime = this._control._startTime;
			this._control._isAtking = false;
		}
		if (this._control._trail != null)
		{
			this._control._trail.SetActive(false);
		}
		if (!this._control._hurting)
		{
			this._control._animator.SetFloat("State", 1f);
		}
		this._control._aniSpeed = 1f;
		this._control._jumpKickRecovery = 0.5f;
		this._control._JumpKickBox.gameObject.SetActive(false);
	}

	public override void Start()
	{
		this._control._setMoveMaxDis = true;
		this._control._animator.SetFloat("State", 6f);
		if (this._control._trail != null)
		{
			this._control._trail.SetActive(true);
		}
		this._curYield = this.KickAtking();
		this._control._audioSource.PlayOneShot(SoundEffect.GetClip("JumpKick"));
		this._control._JumpKickBox.gameObject.SetActive(true);
	}

	private void SetKickDir(Vector3 dir)
	{
		float num = 100000f;
		foreach (Vector3 vector in AstarPath.active.data.gridGraph.GetWalkableNodes(this._control._data.GetNewNormal(dir)))
		{
			float num2 = Vector3.Distance(dir, vector);
			if (num2 < num)
			{
				dir = vector;
				num = num2;
			}
		}
		this._control._animator.SetFloat("State", 6f);
		this._control.transform.right = dir;
		this._control.MoveToDir(this._control.transform.right * 40f, 0.267f);
	}

	protected IEnumerator KickAtking()
	{
		yield return new WaitForSecondsRealtime(Time.unscaledDeltaTime);
		for (;;)
		{
			float num = this._time;
			this._time = num - Time.deltaTime;
			if (this._time < 0f)
			{
				break;
			}
			if (!this._control._autoOff && this._control._lookTarget._animator.GetFloat("State") == 14f && !this._hasKick)
			{
				this._hasKick = true;
				this._control._animator.SetFloat("State", 7f);
				this._control._JumpKickBox.gameObject.SetActive(false);
				for (float num2 = 0f; num2 < this._control._jumpKickTime; num2 += Time.deltaTime)
				{
					this._control._isAtking = false;
					if (this._control._nextAtkName != null)
					{
						if (this._control._nextAtkName.Contains("Atk_HeavyPunch"))
						{
							this._control._stat._state = this;
							base.ExitState<State_BasicFSM>(this._control._stat, this, new State_HeavyPunch(), typeof(State_HeavyPunch));
							yield break;
						}
						if (this._control._nextAtkName.Contains("Atk_Head") && AstarPath.active.GetNearest(this._control._transform.position - this._control._transform.right * 1.5f).node.Walkable)
						{
							this._control._stat._state = this;
							base.ExitState<State_BasicFSM>(this._control._stat, this, new State_HeadAtk(), typeof(State_HeadAtk));
							yield break;
						}
					}
					yield return 0;
				}
				yield break;
			}
			yield return 0;
		}
		this._control._JumpKickBox.gameObject.SetActive(false);
		this.End();
		yield break;
	}

	public override void Update()
	{
		if (this._control._setMoveMaxDis && this._control._autoOff)
		{
			this._control._rigid.velocity = Vector3.zero;
			this._control._setMoveMaxDis = false;
			this.SetKickDir(this._control._target.position);
		}
		if (this._curYield != null && !this._curYield.MoveNext())
		{
			this._curYield = null;
			this.End();
		}
		if (this._control._target != null && this._control._target.isDead)
		{
			if (this._control._autoOff)
			{
				this.End();
				return;
			}
			this._curYield = null;
			this._control._JumpKickBox.gameObject.SetActive(false);
			this._control._stat._state = this;
			base.ExitState<State_BasicFSM>(this._control._stat, this, new State_Idle(0.167f), typeof(State_Idle));
		}
	}

	public override void FixUpdate()
	{
	}
}
