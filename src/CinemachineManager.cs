/*
 * Shakes the main camera. PlayShakeCamera sets a strength of level × amplitude × 0.1 (level 2,
 * amplitude 0.5 gives 0.1) and an end time. Each LateUpdate then swaps last frame's random offset
 * for a new one until that time.
 */
using UnityEngine;

public class CinemachineManager : MonoBehaviour
{
	private static CinemachineManager _instance;

	private float _power;

	private float _endTime;

	private Vector3 _offset;

	public static CinemachineManager Instance => _instance != null ? _instance : (_instance = new GameObject("CinemachineManager").AddComponent<CinemachineManager>());

	public void PlayShakeCamera(Vector3 pos, int level, float time, float amplitude, float range)
	{
		// Only a level above zero within range of the camera's unshaken position starts a shake.
		if (level > 0 && Vector3.Distance(Camera.main.transform.position - _offset, pos) <= range)
		{
			_power = level * amplitude * 0.1f;
			_endTime = Time.time + time;
		}
	}

	private void LateUpdate()
	{
		Transform cam = Camera.main.transform;
		cam.position -= _offset;
		_offset = Time.time < _endTime ? Random.insideUnitSphere * _power : Vector3.zero;
		cam.position += _offset;
	}
}
