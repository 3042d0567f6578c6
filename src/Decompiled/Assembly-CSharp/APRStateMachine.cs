using ARP.APR.Scripts.Contract;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class APRStateMachine
	{
		public int CurrentStateType;

		// set by a hand block, kept until an action other than the block break
		public bool Blocked;

		public readonly NavMeshPlayer NavMeshPlayer;

		public APRStateMachine(Transform body)
		{
			this.NavMeshPlayer = new NavMeshPlayer(body);
		}

		public void StateInput(int id, bool on)
		{
			if (!on)
			{
				return;
			}
			this.CurrentStateType = id;
			if (id != StateIds.BlockBreak)
			{
				this.Blocked = false;
			}
		}

		public void TurboMove(float time)
		{
			this.NavMeshPlayer.TurboEndTime = Time.time + time;
		}
	}
}
