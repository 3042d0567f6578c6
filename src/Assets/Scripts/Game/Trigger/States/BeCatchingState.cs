/*
 * State for a character being held: every hook is empty and CanMove always returns false.
 */
using UnityEngine;

public class BeCatchingState : LandState
{
	public override void Init(string param)
	{
	}

	public override void Start()
	{
	}

	public override void Update()
	{
	}

	public override bool CanMove()
	{
		return false;
	}

	public override void End()
	{
	}
}
