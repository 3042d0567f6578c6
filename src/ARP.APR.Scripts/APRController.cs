/*
 * Drives one fighter: Awake builds its state machine over its transform and subscribes
 * OnHandBlock, Start computes the escape data from the nearest living opponent, and each Update
 * ticks the machine's mover. Kicks and other inputs go to the state machine, which clears the
 * blocked flag that a hand-block event sets. InitPathfinder snaps Destination to the nearest
 * walkable A* node, stores it in FindingPathFinalPoint, then raises FindingPathComplete. OnDestroy
 * releases the same handler that Awake added.
 */
using System;
using ARP.APR.Scripts.Contract;
using Framework.Managers;
using Pathfinding;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class APRController : MonoBehaviour
	{
		public int Hp = 100;

		public SpeedType SpeedType = SpeedType.Walk;

		// where InitPathfinder searches a path to
		public Vector3 Destination;

		public APRStateMachine SM;

		public RuntimeData RuntimeData = new RuntimeData();

		public Vector3 FindingPathFinalPoint;

		public event Action FindingPathComplete;

		public int CurrentStateType
		{
			get
			{
				return this.SM.CurrentStateType;
			}
		}

		private void Awake()
		{
			this.SM = new APRStateMachine(base.transform);
			EventSys.Instance.notify.add<object[]>(Events.OnHandBlock, this.OnHandBlock);
		}

		// the first escape move already leaves the threat
		private void Start()
		{
			this.SearchBestEscapePoint();
		}

		private void OnDestroy()
		{
			EventSys.Instance.notify.release<object[]>(Events.OnHandBlock, this.OnHandBlock);
		}

		private void Update()
		{
			this.SM.NavMeshPlayer.Tick();
		}

		private void OnHandBlock(object[] args)
		{
			this.SM.Blocked = true;
		}

		public bool IsBlock()
		{
			return this.SM.Blocked;
		}

		public void StateInput(int id, bool on)
		{
			this.SM.StateInput(id, on);
		}

		public void Kick(bool back)
		{
			this.SM.StateInput(back ? StateIds.KickBack : StateIds.Kick, true);
		}

		public void KickBack()
		{
			this.Kick(true);
		}

		public void InitPathfinder()
		{
			// Needs an active AstarPath in the scene; the stored point is the node's position,
			// which can differ from Destination.
			this.FindingPathFinalPoint = AstarPath.active.GetNearest(this.Destination, NNConstraint.Walkable).position;
			this.FindingPathComplete?.Invoke();
		}

		// the safe spot is where the fighter stands, the escape direction points at the nearest living opponent
		public void SearchBestEscapePoint()
		{
			Vector3 pos = base.transform.position;
			APRController threat = null;
			foreach (APRController other in UnityEngine.Object.FindObjectsOfType<APRController>())
			{
				// Example: living opponents at 3 m and 5 m leave the 3 m one as threat; the
				// fighter itself and any with Hp 0 or less are skipped.
				if (other != this && other.Hp > 0 && (threat == null || Vector3.Distance(other.transform.position, pos) < Vector3.Distance(threat.transform.position, pos)))
				{
					threat = other;
				}
			}
			this.RuntimeData.CurrentSafePosition = pos;
			this.RuntimeData.CurrentEscapeDirection = threat == null ? Vector3.zero : (threat.transform.position - pos).normalized;
		}
	}
}
