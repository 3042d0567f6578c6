/*
 * When the task is in Failure after the base update, each update pushes one of five randomly
 * chosen states into the player's state machine.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayHeadAtk : CustomActionBase
	{
		public int RdPercent;

		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (this.APR_Player != null && this._curStatus == TaskStatus.Failure)
			{
				// Random.Range(0, 100) returns 0 to 99: 0–15 picks state 7, then 15-value bands
				// pick 3, 4 and 5, and 61–99 picks state 6.
				this.RdPercent = Random.Range(0, 100);
				if (this.RdPercent <= 15)
				{
					this.APR_Player.SM.StateInput(7, true);
				}
				else if (this.RdPercent <= 30)
				{
					this.APR_Player.SM.StateInput(3, true);
				}
				else if (this.RdPercent <= 45)
				{
					this.APR_Player.SM.StateInput(4, true);
				}
				else if (this.RdPercent <= 60)
				{
					this.APR_Player.SM.StateInput(5, true);
				}
				else
				{
					this.APR_Player.SM.StateInput(6, true);
				}
			}
			return this._curStatus;
		}
	}
}
