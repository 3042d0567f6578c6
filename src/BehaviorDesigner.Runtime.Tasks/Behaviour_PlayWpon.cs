/*
 * On each update, while a player is set, pushes state 2 if IsBlock is true, otherwise state 12 or
 * 18 at random, whatever the current status.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayWpon : CustomActionBase
	{
		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (this.APR_Player != null)
			{
				if (this.APR_Player.IsBlock())
				{
					this.APR_Player.StateInput(2, true);
				}
				else if (Random.Range(0, 100) > 50)
				{
					this.APR_Player.StateInput(12, true);
				}
				else
				{
					this.APR_Player.StateInput(18, true);
				}
			}
			return this._curStatus;
		}
	}
}
