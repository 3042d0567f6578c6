/*
 * Spins a new empty object around the target at 720 degrees per second on a coroutine the target
 * runs, then destroys the object and calls onDone.
 */
using System;
using System.Collections;
using UnityEngine;

public static class ShotFxManager
{
	public static void ShotSpinBall(Vector3 initialRelativePos, float time, PlayerCtrl target, Action onDone)
	{
		GameObject ball = new GameObject("SpinBall");
		target.StartCoroutine(Spin(ball.transform, initialRelativePos, time, target.transform, onDone));
	}

	private static IEnumerator Spin(Transform ball, Vector3 relativePos, float time, Transform target, Action onDone)
	{
		// With a time of 0.5 the ball circles once.
		for (float t = 0f; t < time; t += Time.deltaTime)
		{
			ball.position = target.position + Quaternion.Euler(0f, 720f * t, 0f) * relativePos;
			yield return null;
		}
		UnityEngine.Object.Destroy(ball.gameObject);
		onDone();
	}
}
