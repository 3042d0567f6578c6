/*
 * When the task is in Failure after the base update, pushes state 2 if IsBlock is true, otherwise
 * state 1 or 19 with even odds.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayThrow : CustomActionBase
	{
		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (this.APR_Player != null && this._curStatus == TaskStatus.Failure)
			{
				if (this.APR_Player.IsBlock())
				{
					this.APR_Player.StateInput(2, true);
				}
				else if (Random.Range(0, 2) == 1)
				{
					this.APR_Player.StateInput(1, true);
				}
				else
				{
					this.FaceToBeach();
					this.APR_Player.StateInput(19, true);
				}
			}
			return this._curStatus;
		}

		protected void FaceToBeach()
		{
		}
	}
}
