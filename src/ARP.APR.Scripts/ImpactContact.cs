/*
 * When the player is set, is not in state 103 or 9, and hits an object on the default layer,
 * pushes state 12 into the player's state machine and fires the gun-blood event.
 */
using ARP.APR.Scripts.Contract;
using Framework.Managers;
using UnityEngine;

namespace ARP.APR.Scripts
{
	public class ImpactContact : MonoBehaviour
	{
		public APRController APR_Player;

		private void OnCollisionEnter(Collision col)
		{
			if (col.gameObject.layer == 0 && this.APR_Player != null && this.APR_Player.CurrentStateType != 103 && this.APR_Player.CurrentStateType != 9 && col.gameObject.GetComponent<Collider>().gameObject.layer == 0)
			{
				Debug.LogError("ImpactContact");
				this.APR_Player.SM.StateInput(12, true);
				// The payload is the hit object's name followed by the float 0.4.
				EventSys.Instance.TriggerEvent(Events.OnGunBlood, new object[]
				{
					col.gameObject.GetComponent<Collider>().gameObject.name,
					0.4f
				});
			}
		}
	}
}
