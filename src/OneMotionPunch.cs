/*
 * Poses the arms for a punch in two steps per side. A Pos method records the start time, counts
 * the punch, plays the attack sound, sets the punching flag, clears the fist-animation flag and
 * bends one arm. The matching Fire method clears the punching and key-press flags, straightens
 * that arm, marks the fist animation complete and asks ImpactManager for an impact. ResetPos eases
 * all four arm bones back toward their stored rotations. CheckTrigger and DoMotion are empty here,
 * so nothing in this class calls these steps.
 */
using DG.Tweening;
using UnityEngine;

// Token: 0x020000D8 RID: 216
public class OneMotionPunch : OneMotion
{
	public override void CheckTrigger()
	{
	}

	public override void DoMotion()
	{
	}

	/// <summary>
	/// Lerp with t = fixedDeltaTime × 15 covers only part of the gap per call. For example, a 0.02
	/// s step gives t = 0.3, so repeated fixed-step calls approach the rest pose instead of
	/// snapping to it.
	/// </summary>
	private void ResetPos()
	{
		this.LowerLeftArm.localScale = Vector3.one;
		this.UpperLeftArm.localScale = Vector3.one;
		this.LowerRightArm.localScale = Vector3.one;
		this.UpperRightArm.localScale = Vector3.one;
		this.LowerRightArm.localRotation = Quaternion.Lerp(this.LowerRightArm.localRotation, this.LowerRightArmQ, Time.fixedDeltaTime * 15f);
		this.UpperRightArm.localRotation = Quaternion.Lerp(this.UpperRightArm.localRotation, this.UpperRightArmQ, Time.fixedDeltaTime * 15f);
		this.LowerLeftArm.localRotation = Quaternion.Lerp(this.LowerLeftArm.localRotation, this.LowerLeftArmQ, Time.fixedDeltaTime * 15f);
		this.UpperLeftArm.localRotation = Quaternion.Lerp(this.UpperLeftArm.localRotation, this.UpperLeftArmQ, Time.fixedDeltaTime * 15f);
	}

	private void RightPunchPos()
	{
		this.punchStartTime = Time.time;
		this._punchCount++;
		MgrMusic.Instance.SoundPlayShot(AudioNames.attackClip);
		this._punching = true;
		AnimeMotionCtrl.Instance.fistAnimCompleted = false;
		this.LowerLeftArm.localScale = Vector3.one;
		this.UpperLeftArm.localScale = Vector3.one;
		this.LowerRightArm.localScale = Vector3.one;
		this.UpperRightArm.localScale = Vector3.one;
		// The bend angles are multiplied onto the stored rest rotations, so the pose stays
		// relative to them. The left-side methods use the opposite upper-arm roll, -30 instead of
		// 30.
		this.LowerRightArm.localRotation = this.LowerRightArmQ * Quaternion.Euler(-100f, 0f, 0f);
		this.UpperRightArm.localRotation = this.UpperRightArmQ * Quaternion.Euler(0f, 0f, 30f);
	}

	private void RightPunchFire()
	{
		this._punching = false;
		this.playerCtrl.isPressingPunchKey = false;
		this.LowerLeftArm.localScale = Vector3.one;
		this.UpperLeftArm.localScale = Vector3.one;
		this.LowerRightArm.localScale = Vector3.one;
		this.UpperRightArm.localScale = Vector3.one;
		// Firing opens the elbow from -100 to -30 degrees, while the left side opens only to -50.
		this.LowerRightArm.localRotation = this.LowerRightArmQ * Quaternion.Euler(-30f, 0f, 0f);
		this.UpperRightArm.localRotation = this.UpperRightArmQ * Quaternion.Euler(0f, 0f, 30f);
		AnimeMotionCtrl.Instance.fistAnimCompleted = true;
		this.RealInstance<ImpactManager>().DoImpact();
	}

	private void LeftPunchPos()
	{
		this.punchStartTime = Time.time;
		this._punchCount++;
		MgrMusic.Instance.SoundPlayShot(AudioNames.attackClip);
		this._punching = true;
		AnimeMotionCtrl.Instance.fistAnimCompleted = false;
		this.LowerLeftArm.localScale = Vector3.one;
		this.UpperLeftArm.localScale = Vector3.one;
		this.LowerRightArm.localScale = Vector3.one;
		this.UpperRightArm.localScale = Vector3.one;
		this.LowerLeftArm.localRotation = this.LowerLeftArmQ * Quaternion.Euler(-100f, 0f, 0f);
		this.UpperLeftArm.localRotation = this.UpperLeftArmQ * Quaternion.Euler(0f, 0f, -30f);
	}

	private void LeftPunchFire()
	{
		this._punching = false;
		this.playerCtrl.isPressingPunchKey = false;
		this.LowerLeftArm.localScale = Vector3.one;
		this.UpperLeftArm.localScale = Vector3.one;
		this.LowerRightArm.localScale = Vector3.one;
		this.UpperRightArm.localScale = Vector3.one;
		this.LowerLeftArm.localRotation = this.LowerLeftArmQ * Quaternion.Euler(-50f, 0f, 0f);
		this.UpperLeftArm.localRotation = this.UpperLeftArmQ * Quaternion.Euler(0f, 0f, -30f);
		AnimeMotionCtrl.Instance.fistAnimCompleted = true;
		this.RealInstance<ImpactManager>().DoImpact();
	}

	private int _punchCount;

	private OneMotionPunch.TriggerType _triggerType;

	private bool _punching;

	private enum TriggerType
	{
		none,
		paunching
	}
}
