/*
 * Shakes the camera when the feet trigger touches a collider whose tag is listed in the camera
 * magnification config, then ignores triggers for 0.6 seconds; RefreshCameraTime clears that
 * cooldown at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerFeet : MonoBehaviour
{
	public PlayerCtrl Ctrl;

	private Dictionary<string, float> dic;

	private float _nextCameraTime;

	private void Start()
	{
	}

	public void RefreshCameraTime()
	{
		_nextCameraTime = 0f;
	}

	private void OnTriggerEnter(Collider other)
	{
		// Nothing happens without a camera follower or while the cooldown is running.
		if (Ctrl.CamFollower == null || !(Time.time > _nextCameraTime))
		{
			return;
		}
		float value;
		if (dic == null || dic.Count == 0)
		{
			dic = GameValue.Instance.GetConfigKeyFloatDict("Cif_Cam_Magnification");
		}
		if (dic.TryGetValue(other.tag, out value))
		{
			// A configured value of -1 skips the shake but still starts the cooldown; players
			// other than the main one shake at level 0.
			if (!value.Equals(-1f))
			{
				int shakeLevel = (this.Ctrl.IsMainPlayer ? ((int)value) : 0);
				CinemachineManager.Instance.PlayShakeCamera(base.transform.position, shakeLevel, 1f, 1f, 40f);
			}
			_nextCameraTime = Time.time + 0.6f;
		}
	}
}
