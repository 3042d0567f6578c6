/*
 * Switches the player to turbo movement, optionally starts pathfinding, and reports Success once
 * the nav-mesh mover is idle.
 */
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

		private bool _init;

		/// <summary>
		/// A behavior restart marks the task as finished.
		/// </summary>
		public override void OnBehaviorRestart()
		{
			this.Stop();
		}

		public override void OnStart()
		{
			this._status = TaskStatus.Running;
			this.APR_Player.SM.TurboMove(999f);
			if (!this.needAstar)
			{
				return;
			}
			// The _init guard adds the completion handler only on the first start, so later starts
			// do not stack duplicate handlers.
			if (!this._init)
			{
				this._init = true;
				this.APR_Player.FindingPathComplete += delegate()
				{
					// Moves again only when the path's final point has changed since the last
					// move.
					if (this._destination != this.APR_Player.FindingPathFinalPoint)
					{
						this._destination = this.APR_Player.FindingPathFinalPoint;
						this.APR_Player.SM.NavMeshPlayer.Move(this.APR_Player.SpeedType, this._destination);
					}
				};
			}
			// The pathfinder restarts on every start, not only the first.
			this.APR_Player.InitPathfinder();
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

		private void Stop()
		{
			this._status = TaskStatus.Success;
			this._hasDes = false;
		}
	}
}
