/*
 * Variant of the throw task that uses states 20 and 21. It skips the base update and sets the
 * status itself: Success when the player is missing or out of health, otherwise Failure.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_PlayTornadoThrow : Behaviour_PlayThrow
	{
		public override TaskStatus OnUpdate()
		{
			this._curStatus = (this.APR_Player == null || this.APR_Player.Hp <= 0) ? TaskStatus.Success : TaskStatus.Failure;
			if (this.APR_Player != null && this._curStatus == TaskStatus.Failure)
			{
				if (this.APR_Player.IsBlock())
				{
					this.APR_Player.StateInput(2, true);
				}
				else if (Random.Range(0, 2) == 1)
				{
					this.APR_Player.StateInput(20, true);
				}
				else
				{
					this.FaceToBeach();
					this.APR_Player.StateInput(21, true);
				}
			}
			return this._curStatus;
		}
	}
}
