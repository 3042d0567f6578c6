/*
 * Stores the safe position and escape direction that SearchBestEscapePoint writes for one fighter.
 */
using UnityEngine;

namespace ARP.APR.Scripts.Contract
{
	public class RuntimeData
	{
		public Vector3 CurrentSafePosition;

		public Vector3 CurrentEscapeDirection;
	}
}
