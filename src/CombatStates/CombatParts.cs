using System;
using UnityEngine;

public enum AniType
{
	StrongPunch,
	RightPunch,
	LeftPunch,
	JumpKick
}

// One arm's punch animation: enabled while the arm punches; set playing, it runs once (0.167 s, the punch's length), then stops playing.
public class ControlledJumpAnimation : MonoBehaviour
{
	private float _end;

	public bool playing
	{
		get { return Time.time < _end; }
		set { _end = value ? Time.time + 0.167f : 0f; }
	}
}

public class ArmRoot : MonoBehaviour
{
	public ArmTween _tw;
}

public class ArmTween : MonoBehaviour
{
	public Transform target;
}

[Serializable]
public class AtkData
{
	public Vector3 GetNewNormal(Vector3 dir)
	{
		dir.y = 0f;
		return dir;
	}
}
