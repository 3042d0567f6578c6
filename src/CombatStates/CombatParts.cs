using System;
using UnityEngine;

public enum AniType
{
	StrongPunch,
	RightPunch,
	LeftPunch,
	JumpKick
}

// One arm's punch animation: enabled while the arm punches, playing once the arm is armed again.
public class ControlledJumpAnimation : MonoBehaviour
{
	public bool playing;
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
