/*
 * Every SearchInterval seconds, picks a new escape point and, with needAstar, restarts
 * pathfinding; an idle mover is sent toward the safe position. Returns Success once the player is
 * missing or out of health, else Failure.
 */
using ARP.APR.Scripts;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_MoveToSafePoint : CustomActionBase
	{
		public bool needAstar;

		public float SearchInterval;

		private float _time;

		public override void OnBehaviorRestart()
		{
			// Seeding the timer with the interval makes the first update search immediately.
			this._time = this.SearchInterval;
		}

		public override TaskStatus OnUpdate()
		{
			this._time += Time.deltaTime;
			if (this._time >= this.SearchInterval && this.APR_Player != null)
			{
				this._time = 0f;
				this.APR_Player.SearchBestEscapePoint();
				if (this.needAstar)
				{
					this.APR_Player.InitPathfinder();
					// Removing before adding keeps a single OnMoveStop subscription across
					// repeated searches.
					this.APR_Player.FindingPathComplete -= this.OnMoveStop;
					this.APR_Player.FindingPathComplete += this.OnMoveStop;
				}
			}
			if (this.APR_Player != null && !this.APR_Player.SM.NavMeshPlayer.IsMoving)
			{
				// The target lies 9 units back from the safe position, against the escape
				// direction.
				this.APR_Player.SM.NavMeshPlayer.Move(this.APR_Player.SpeedType, this.APR_Player.RuntimeData.CurrentSafePosition - 9f * this.APR_Player.RuntimeData.CurrentEscapeDirection);
			}
			base.OnUpdate();
			if (this.APR_Player == null || this.APR_Player.Hp <= 0)
			{
				return TaskStatus.Success;
			}
			return TaskStatus.Failure;
		}

		private void OnMoveStop()
		{
			this.APR_Player.SM.NavMeshPlayer.Stop();
		}
	}
}
