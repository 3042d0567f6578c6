/*
 * When a hand flagged hasJoint collides with an object on the default layer (layer 0), triggers
 * the hand-block event carrying this hand's Left flag.
 */
using Framework.Managers;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class HandContact : MonoBehaviour
	{
		public APRController APR_Player;

		public bool Left;

		public bool hasJoint;

		private void OnCollisionEnter(Collision col)
		{
			if (col.gameObject.GetComponent<Collider>().gameObject.layer == 0 && this.hasJoint)
			{
				EventSys.Instance.TriggerEvent(Events.OnHandBlock, new object[]
				{
					this.Left
				});
			}
		}
	}
}
