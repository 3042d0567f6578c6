/*
 * Sends the player's nav-mesh mover toward the pathfinder's final point and reports Success once
 * the mover is idle. With needAstar set, OnAwake starts the pathfinder and hooks Refresh to path
 * completion.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_MoveToClimbPoint : CustomActionBase
	{
		public bool needAstar;

		private Vector3 _destination;

		private bool _hasDes;

		private TaskStatus _status;

		private bool _init;

		public override void OnAwake()
		{
			if (this.needAstar)
			{
				this.APR_Player.InitPathfinder();
				this.APR_Player.FindingPathComplete += this.Refresh;
			}
		}

		private void Refresh()
		{
			// _destination starts as the zero vector, so a final point at the origin never
			// triggers a move.
			if (this._destination != this.APR_Player.FindingPathFinalPoint)
			{
				this._destination = this.APR_Player.FindingPathFinalPoint;
				this.APR_Player.SM.NavMeshPlayer.Move(this.APR_Player.SpeedType, this._destination);
			}
		}

		public override void OnStart()
		{
			if (!this._init)
			{
				this._init = true;
			}
			this._status = TaskStatus.Running;
			// Refresh runs on every start, even without needAstar, using whatever final point the
			// player currently holds.
			this.Refresh();
			// If no move is in progress, the task succeeds on its first start.
			if (!this.APR_Player.SM.NavMeshPlayer.IsMoving)
			{
				this.Stop();
			}
		}

		private void Stop()
		{
			this._status = TaskStatus.Success;
			this._hasDes = false;
		}

		public override TaskStatus OnUpdate()
		{
			base.OnUpdate();
			if (!this.APR_Player.SM.NavMeshPlayer.IsMoving)
			{
				this.Stop();
			}
			return this._status;
		}
	}
}
