/*
 * Land-derived state that blocks movement; SetToHeavyPunch interrupts every node across all
 * behavior-tree stack levels before handing off to the controller's own SetToHeavyPunch.
 */
using UnityEngine;

public class BalanceState : LandState
{
	public bool OnGround { get; protected set; }

	public override void Init(string param)
	{
	}

	public override void Update()
	{
	}

	public override void End()
	{
	}

	public override bool CanMove()
	{
		return false;
	}

	public override void Start()
	{
	}

	public void KickAtk()
	{
		if (Physics.Raycast(this._ctrl.transform.position, -Vector3.up, out this._hit, 10f, 1 << LayerManager.Water))
		{
		}
	}

	public void SetToHeavyPunch()
	{
		// Without a behavior tree no heavy punch happens at all, while a null stack only skips the
		// interrupts.
		if (this._ctrl.behaviorTree == null)
		{
			return;
		}
		if (this._ctrl.behaviorTree.stack != null)
		{
			for (int i = 0; i < this._ctrl.behaviorTree.stack.Count; i++)
			{
				for (int j = 0; j < this._ctrl.behaviorTree.stack[i].Count; j++)
				{
					this._ctrl.behaviorTree.stack[i][j].OnInterrupt();
				}
			}
		}
		this._ctrl.SetToHeavyPunch();
	}

	private RaycastHit _hit;
}
