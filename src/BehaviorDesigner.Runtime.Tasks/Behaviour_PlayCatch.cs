/*
 * On each update, while a player is set, pushes the Catch state into its state machine and returns
 * _curStatus after the base update runs.
 */
using ARP.APR.Scripts;
using ARP.APR.Scripts.Contract;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayCatch : CustomActionBase
	{
		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (this.APR_Player != null)
			{
				this.APR_Player.SM.StateInput(StateIds.Catch, true);
			}
			return this._curStatus;
		}
	}
}
