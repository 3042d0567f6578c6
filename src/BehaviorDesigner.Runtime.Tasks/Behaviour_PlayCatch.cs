using ARP.APR.Scripts;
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
				this.APR_Player.SM.StateInput(6, true);
			}
			return this._curStatus;
		}
	}
}
