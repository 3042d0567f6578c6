using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_MoveToDropPoint : CustomActionBase
	{
		public bool needAstar;

		private Vector3 _destination;

		private bool _hasDes;

		private TaskStatus _status;

		public override void OnBehaviorRestart()
		{
			this.Stop();
		}

		public override void OnStart()
		{
			this.APR_Player.SM.TurboMove(999f);
			if (!this.needAstar)
			{
				return;
			}
			this.APR_Player.InitPathfinder();
			this.APR_Player.FindingPathComplete += delegate()
			{
				if (this._destination != this.APR_Player.FindingPathFinalPoint)
				{
					this._destination = this.APR_Player.FindingPathFinalPoint;
					this.APR_Player.SM.NavMeshPlayer.Move(this.APR_Player.SpeedType, this._destination);
				}
			};
		}

		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			return this._status;
		}

		private void Stop()
		{
			this._status = TaskStatus.Success;
			this._hasDes = false;
		}
	}
}
