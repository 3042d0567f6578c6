/*
 * When the task is in Failure after the base update, each update randomly performs either Kick or
 * KickBack.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayKickAtk : CustomActionBase
	{
		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (this.APR_Player != null && this._curStatus == TaskStatus.Failure)
			{
				// Values 0–50, 51 of the 100, pick Kick.
				if (Random.Range(0, 100) <= 50)
				{
					this.APR_Player.Kick(false);
				}
				else
				{
					this.APR_Player.KickBack();
				}
			}
			return this._curStatus;
		}
	}
}
