using System.Collections;
using UnityEngine;

public class SHWponLogic_Finger : SHWponLogic
{
	protected override void FixedUpdate()
	{
		if (Ctrl == null || base.Blocker || Ctrl.StopDmgCheck())
		{
			base.FixedUpdate();
			return;
		}
		else if (Ctrl.Animal.GetBool("WaitMove"))
		{
			PointTrans.localPosition = new Vector3(0.27f, -0.19f, 0.18f);
			PointTrans.localEulerAngles = new Vector3(0f, 0f, 90f);
		}
		else
		{
			PointTrans.localPosition = new Vector3(0.195f, -0.23f, 0.24f);
			PointTrans.localEulerAngles = new Vector3(0f, 0f, 90f);
		}
		if (RBody == null || RBody.velocity.bSmall() || Ctrl.PNJMove.jumpState || Ctrl.PNJMove.CheckGround() || Ctrl.CurState != PlayerCtrl.StateType.Idle)
		{
			base.FixedUpdate();
			return;
		}
		base.FixedUpdate();
		if (RBody.velocity.magnitude > Ctrl.PNJMove.currentMoveSpeed && Dmg < 8)
		{
			Dmg = Mathf.Clamp((int)RBody.velocity.magnitude - 8, 8, 15);
		}
	}

	private void OnCollisionStay(Collision collision)
	{
		if (Ctrl != null && Ctrl.CurState == PlayerCtrl.StateType.Wepon)
		{
			StartCoroutine(KeepOutBody());
			int num = LayerMask.NameToLayer("ActionPlayer");
			if (!(collision.transform.root == base.transform.root) && collision.gameObject.layer == num && collision.collider.GetComponent<PlayerMoveComponent>() != null)
			{
				Ctrl.OutterPos0 = Ctrl.body.transform.position;
				float num2 = (Ctrl.body.transform.position - collision.transform.position).magnitude * 0.3f;
				float num3 = 5f;
				Vector3 vector = Ctrl.body.transform.position + new Vector3((2f - num2) * ((UnityEngine.Random.Range(0, 2) == 0) ? (-1f) : 1f), 6.7f - Ctrl.body.transform.position.y, (2f - num2) * ((UnityEngine.Random.Range(0, 2) == 0) ? (-1f) : 1f));
				Ctrl.OutterPos1 = new Vector3(vector.x, 6.7f, vector.z);
				float num4 = Vector3.Distance(Ctrl.OutterPos1, Ctrl.OutterPos0);
				Ctrl.OutterT += num4 / num3 * Time.fixedDeltaTime;
				Ctrl.OutterT = Mathf.Clamp01(Ctrl.OutterT);
				Ctrl.body.transform.position = Vector3.Lerp(Ctrl.OutterPos0, Ctrl.OutterPos1, Ctrl.OutterT);
				if (Ctrl.OutterT >= 1f)
				{
					Ctrl.OutterT = 0f;
				}
			}
		}
	}

	protected IEnumerator KeepOutBody()
	{
		yield return new WaitForSeconds(2f);
	}
}
