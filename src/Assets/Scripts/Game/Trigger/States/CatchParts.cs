using System;
using UnityEngine;

// How a player can be grabbed and thrown: x-distance within which it is caught, throw speed.
[Serializable]
public class GetUpHandPower
{
	public float triggerDis = 1f;

	public float speed = 10f;
}

public class FixIKTarget : MonoBehaviour
{
	public Transform rightHandTransform;

	public Transform leftHandTransform;
}
