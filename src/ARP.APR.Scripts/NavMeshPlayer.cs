/*
 * Moves a transform straight toward a destination once per Tick at the SpeedType value in metres
 * per second, doubled until TurboEndTime.
 */
using ARP.APR.Scripts.Contract;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class NavMeshPlayer
	{
		private readonly Transform _body;

		private Vector3 _destination;

		private float _speed;

		public float TurboEndTime;

		public bool IsMoving { get; private set; }

		public NavMeshPlayer(Transform body)
		{
			this._body = body;
		}

		public void Move(SpeedType speed, Vector3 destination)
		{
			this._speed = (float)speed;
			this._destination = destination;
			this.IsMoving = true;
		}

		public void Stop()
		{
			this.IsMoving = false;
		}

		public void Tick()
		{
			if (!this.IsMoving)
			{
				return;
			}
			// Example: Walk is 2, so a 0.02 s frame moves up to 0.08 m during turbo and 0.04 m
			// after it.
			float speed = Time.time < this.TurboEndTime ? 2f * this._speed : this._speed;
			this._body.position = Vector3.MoveTowards(this._body.position, this._destination, speed * Time.deltaTime);
			// MoveTowards lands exactly on the destination once it is in reach, so this equality
			// ends the move.
			if (this._body.position == this._destination)
			{
				this.Stop();
			}
		}
	}
}
