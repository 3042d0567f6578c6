/*
 * Keeps a fighter's current state id and blocked flag, owns its mover, and turns hand joints on
 * only for the Catch state.
 */
using ARP.APR.Scripts.Contract;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class APRStateMachine
	{
		public int CurrentStateType;

		// set by a hand block, kept until the next action
		public bool Blocked;

		public readonly NavMeshPlayer NavMeshPlayer;

		private readonly HandContact[] _hands;

		public APRStateMachine(Transform body)
		{
			this.NavMeshPlayer = new NavMeshPlayer(body);
			this._hands = body.GetComponentsInChildren<HandContact>();
		}

		public void StateInput(int id, bool on)
		{
			// Off inputs change nothing; StateInput(Kick, true) sets CurrentStateType to 10 and
			// clears Blocked.
			if (!on)
			{
				return;
			}
			this.CurrentStateType = id;
			this.Blocked = false;
			// the hands hold while catching
			foreach (HandContact hand in this._hands)
			{
				hand.hasJoint = id == StateIds.Catch;
			}
		}

		public void TurboMove(float time)
		{
			this.NavMeshPlayer.TurboEndTime = Time.time + time;
		}
	}
}
