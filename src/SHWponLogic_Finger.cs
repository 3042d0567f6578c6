/*
 * A finger weapon that moves its grip point each physics step according to the animator's WaitMove
 * flag. While the owner is idle, not jumping and CheckGround is false, it raises damage from the
 * weapon's speed. In the Wepon state, touching another player pushes the owner's body toward a
 * random point at height 6.7.
 */
using System.Collections;
using UnityEngine;

public class SHWponLogic_Finger : SHWponLogic
{
	protected override void FixedUpdate()
	{
		if (Container == null || base.Blocker || Container.StopDmgCheck())
		{
			base.FixedUpdate();
			return;
		}
		else if (Container.Animal.GetBool("WaitMove"))
		{
			PointTrans.localPosition = new Vector3(0.27f, -0.19f, 0.18f);
			PointTrans.localEulerAngles = new Vector3(0f, 0f, 90f);
		}
		else
		{
			PointTrans.localPosition = new Vector3(0.195f, -0.23f, 0.24f);
			PointTrans.localEulerAngles = new Vector3(0f, 0f, 90f);
		}
		// The boost is skipped when the weapon's velocity is small, the owner is jumping,
		// CheckGround is true, or the state is not Idle.
		if (_wponRigid == null || _wponRigid.velocity.bSmall() || Container.PNJMove.jumpState || Container.PNJMove.CheckGround() || Container.CurState != PlayerCtrl.StateType.Idle)
		{
			base.FixedUpdate();
			return;
		}
		base.FixedUpdate();
		if (_wponRigid.velocity.magnitude > Container.PNJMove.currentMoveSpeed && Dmg < 8)
		{
			// Applies only when faster than move speed and Dmg is under 8; speed 20 gives 12, and
			// any speed up to 16 gives 8.
			Dmg = Mathf.Clamp((int)_wponRigid.velocity.magnitude - 8, 8, 15);
		}
	}

	private void OnCollisionStay(Collision collision)
	{
		if (Container != null && Container.CurState == PlayerCtrl.StateType.Wepon)
		{
			StartCoroutine(KeepOutBody());
			int actionPlayerLayer = LayerMask.NameToLayer("ActionPlayer");
			// Ignores contact with its own hierarchy and with anything that is not a player on the
			// ActionPlayer layer.
			if (!(collision.transform.root == base.transform.root) && collision.gameObject.layer == actionPlayerLayer && collision.collider.GetComponentInParent<PlayerCtrl>() != null)
			{
				Container.OutterPos0 = Container.body.transform.position;
				// The 0.3 scale shrinks the sideways push as distance grows; at distance 2 each
				// axis offset is 1.4, with a random sign per axis.
				float scaledDistance = (Container.body.transform.position - collision.transform.position).magnitude * 0.3f;
				float outSpeed = 5f;
				Vector3 outTarget = Container.body.transform.position + new Vector3((2f - scaledDistance) * ((UnityEngine.Random.Range(0, 2) == 0) ? (-1f) : 1f), 6.7f - Container.body.transform.position.y, (2f - scaledDistance) * ((UnityEngine.Random.Range(0, 2) == 0) ? (-1f) : 1f));
				Container.OutterPos1 = new Vector3(outTarget.x, 6.7f, outTarget.z);
				float outDistance = Vector3.Distance(Container.OutterPos1, Container.OutterPos0);
				// OutterT grows by distance/5 times fixedDeltaTime on each stay call; distance 10
				// with step 0.02 adds 0.04. It is capped at 1 and reset to 0 on arrival.
				Container.OutterT += outDistance / outSpeed * Time.fixedDeltaTime;
				Container.OutterT = Mathf.Clamp01(Container.OutterT);
				Container.body.transform.position = Vector3.Lerp(Container.OutterPos0, Container.OutterPos1, Container.OutterT);
				if (Container.OutterT >= 1f)
				{
					Container.OutterT = 0f;
				}
			}
		}
	}

	protected IEnumerator KeepOutBody()
	{
		yield return new WaitForSeconds(2f);
	}
}
