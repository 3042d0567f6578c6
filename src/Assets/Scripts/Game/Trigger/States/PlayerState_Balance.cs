using SheepRequire;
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
		if (Physics.Raycast(base.transform.position, -Vector3.up, out this._hit, 10f, 1 << GameLayerName.GetMask("Water")))
		{
		}
	}

	public void SetToHeavyPunch()
	{
		if (this.behaviorTree == null)
		{
			return;
		}
		if (this.behaviorTree.stack != null)
		{
			for (int i = 0; i < this.behaviorTree.stack.Count; i++)
			{
				for (int j = 0; j < this.behaviorTree.stack[i].Count; j++)
				{
					this.behaviorTree.stack[i][j].OnInterrupt();
				}
			}
		}
		this.GetPlayerCtrl().SetToHeavyPunch();
	}

	private RaycastHit _hit;
}
