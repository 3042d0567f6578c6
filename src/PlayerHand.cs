/*
 * Shakes the camera when the hand is hit by a fast rigidbody whose tag is in the camera
 * magnification config, with 0.6 seconds between shakes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerHand : MonoBehaviour
{
	public PlayerCtrl Ctrl;

	public bool Left;

	public bool hasJoint;

	public FixedJoint FixedJoint;

	private float _nextCameraTime;

	private Dictionary<string, float> dic;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision col)
	{
		// The other body must have a rigidbody and move faster than the player's jump speed plus
		// 1.5; with jump speed 5, only hits above 6.5 units per second count.
		if (Ctrl.CamFollower == null || !(Time.time > _nextCameraTime) || col.rigidbody == null || !(col.rigidbody.velocity.magnitude > Ctrl.PNJMove.JumpSpeed + 1.5f))
		{
			return;
		}
		float value;
		if (dic == null || dic.Count == 0)
		{
			dic = GameValue.Instance.GetConfigKeyFloatDict("Cif_Cam_Magnification");
		}
		if (dic.TryGetValue(col.transform.tag, out value))
		{
			if (!value.Equals(-1f))
			{
				// The main player shakes at the configured level truncated to int, e.g. 2.7 gives
				// 2; other players pass 0.
				int shakeLevel = (this.Ctrl.IsMainPlayer ? ((int)value) : 0);
				CinemachineManager.Instance.PlayShakeCamera(base.transform.position, shakeLevel, 1f, 1f, 40f);
			}
			_nextCameraTime = Time.time + 0.6f;
		}
	}
}
