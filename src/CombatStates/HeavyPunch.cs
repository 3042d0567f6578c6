/*
 * Throws alternating left and right heavy punches and can hand off to the head attack state. Init
 * picks an arm through ChoosePunch, which starts that arm's punch as a Unity coroutine and stores
 * a delay enumerator for the other arm. Update steps the stored enumerators by hand each frame.
 * The punch coroutines toggle the shared heavy-punch hitbox and the _punchingLeft/_punchingRight
 * flags, which the delay enumerators watch so they can stop early. End clears those flags,
 * restores normal animation speed and hides the hitbox, and it also runs while the target is
 * game-over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class State_HeavyPunch : AnimatorState
{
	protected bool _punchingLeft;

	protected bool _punchingRight;

	protected YieldInstruction _waitPunch;

	protected bool controlBody;

	protected float _nextPunchTime;

	protected bool _preLeft;

	private IEnumerator _leftYield;

	private IEnumerator _rightYield;

	private IEnumerator _delayLeftYield;

	private IEnumerator _delayRightYield;

	private float _moveSpeed;

	private PlayerCtrl _target;

	protected override AnimatorLayer _animLayer
	{
		get
		{
			return default(AnimatorLayer);
		}
	}

	public override void Init()
	{
		this.ChoosePunch();
		// Draws a clip name from index 3 up to the end of the array; the int upper bound is
		// excluded, so the last entry can still be chosen.
		string clipName = AudioNames.clipNameArray[UnityEngine.Random.Range(3, AudioNames.clipNameArray.Length)];
		this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip(clipName));
	}

	public override void End()
	{
		this._punchingLeft = false;
		this._punchingRight = false;
		this._ctrl._aniSpeed = 1f;
		this._ctrl.Animal.SetFloat("State", 1f);
		this._ctrl._HeavyPunchBox.gameObject.SetActive(false);
	}

	public override void Start()
	{
		// 0.167 seconds equals a punch's active span: a 0.05 wind-up plus 0.117 with the hitbox
		// on.
		this._waitPunch = new WaitForSeconds(0.167f);
		this._moveSpeed = 3f;
		this._ctrl._aniSpeed = 2f;
		this._nextPunchTime = 1f;
		this._ctrl.Animal.SetFloat("State", 5f);
	}

	private void ChoosePunch()
	{
		// A current or queued head attack switches the upper layer to HeadAtk instead of punching.
		if (this._ctrl._atkName == "Atk_Head" || this._ctrl._nextAtkName == "Atk_Head")
		{
			this._animator.Upper.SetCurState(this._animator.Upper.HeadAtk);
			return;
		}
		// _preLeft picks the preferred arm; if that arm's playing flag is set, the other arm is
		// tried, and if both are set no punch starts. Each punch flips _preLeft so the next call
		// prefers the opposite arm, and it arms the delay enumerator of the arm not used.
		if (this._preLeft)
		{
			ControlledJumpAnimation leftArm = this._ctrl._leftArm;
			ControlledJumpAnimation rightArm = this._ctrl._rightArm;
			if (!leftArm.playing)
			{
				this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("HeavyPunch"));
				this._ctrl.StartCoroutine(this.Punch_Left());
				this._delayRightYield = this.DelayCoroutine_Right();
				this._preLeft = false;
				return;
			}
			if (!rightArm.playing)
			{
				this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("HeavyPunch"));
				this._ctrl.StartCoroutine(this.Punch_Right());
				this._delayLeftYield = this.DelayCoroutine_Left();
				this._preLeft = true;
				return;
			}
		}
		else
		{
			ControlledJumpAnimation rightArm = this._ctrl._rightArm;
			ControlledJumpAnimation leftArm = this._ctrl._leftArm;
			if (!rightArm.playing)
			{
				this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("HeavyPunch"));
				this._ctrl.StartCoroutine(this.Punch_Right());
				this._delayLeftYield = this.DelayCoroutine_Left();
				this._preLeft = true;
				return;
			}
			if (!leftArm.playing)
			{
				this._ctrl._audioSource.PlayOneShot(MgrMusic.Instance.GetAudioClip("HeavyPunch"));
				this._ctrl.StartCoroutine(this.Punch_Left());
				this._delayRightYield = this.DelayCoroutine_Right();
				this._preLeft = false;
			}
		}
	}

	protected IEnumerator Punch_Left()
	{
		this._punchingLeft = true;
		this._punchingRight = false;
		this._ctrl._leftArm.enabled = true;
		// The hitbox appears 0.05 seconds after the arm is enabled and stays on for 0.117 seconds.
		yield return new WaitForSeconds(0.05f);
		this._ctrl._HeavyPunchBox.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.117f);
		this._ctrl._HeavyPunchBox.gameObject.SetActive(false);
		this._punchingLeft = false;
		this._leftYield = null;
		this._ctrl._leftArm.enabled = false;
		yield break;
	}

	private IEnumerator DelayCoroutine_Left()
	{
		// Both delay enumerators share _nextPunchTime, so starting one resets the other's
		// countdown to one second.
		this._nextPunchTime = 1f;
		while (this._nextPunchTime > 0f)
		{
			this._nextPunchTime -= Time.deltaTime;
			// Stops as soon as a left punch starts. Otherwise it runs about a second of frames,
			// for example 60 frames at 1/60 s each.
			if (this._punchingLeft)
			{
				break;
			}
			yield return 0;
		}
		this._ctrl._leftArm.playing = true;
		yield break;
	}

	protected IEnumerator Punch_Right()
	{
		this._punchingRight = true;
		this._punchingLeft = false;
		this._ctrl._rightArm.enabled = true;
		yield return new WaitForSeconds(0.05f);
		this._ctrl._HeavyPunchBox.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.117f);
		this._ctrl._HeavyPunchBox.gameObject.SetActive(false);
		this._punchingRight = false;
		this._rightYield = null;
		this._ctrl._rightArm.enabled = false;
		yield break;
	}

	private IEnumerator DelayCoroutine_Right()
	{
		this._nextPunchTime = 1f;
		while (this._nextPunchTime > 0f)
		{
			this._nextPunchTime -= Time.deltaTime;
			if (this._punchingRight)
			{
				break;
			}
			yield return 0;
		}
		this._ctrl._rightArm.playing = true;
		yield break;
	}

	public override void Update()
	{
		if (this._leftYield != null && !this._leftYield.MoveNext())
		{
			this._leftYield = null;
		}
		if (this._rightYield != null && !this._rightYield.MoveNext())
		{
			this._rightYield = null;
		}
		if (this._delayLeftYield != null && !this._delayLeftYield.MoveNext())
		{
			this._delayLeftYield = null;
		}
		if (this._delayRightYield != null && !this._delayRightYield.MoveNext())
		{
			this._delayRightYield = null;
		}
		// End runs again on every Update for as long as the target stays game-over.
		if (this._ctrl._target != null && this._ctrl._target.isGameOvered)
		{
			this.End();
		}
	}

	public override void FixUpdate()
	{
	}
}
