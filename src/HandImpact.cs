/*
 * Handles a collision with a collider tagged as the player, but only while that player is not
 * game-overed. It stores the player, applies base damage and, if that damage left a sticky-ninja
 * player game-overed, moves a cheek-attached ball back to the hand. It then starts a spin-ball
 * effect whose callback kills the player.
 */
using System;
using DG.Tweening;
using UnityEngine;

// Token: 0x020000D1 RID: 209
public class HandImpact : ObjectImpact
{
	private void OnCollisionEnter(Collision other)
	{
		if (other.collider.CompareTag(StaticString.Player) && !other.gameObject.GetComponent<PlayerCtrl>().isGameOvered)
		{
			Debug.Log("OnCollisionEnter with: " + other.gameObject.name);
			base.playerHit = other.gameObject;
			base.DoDamage();
			if (other.gameObject.GetComponent<PlayerCtrl>().GetComponent<StickyNinjaCtrl>() && base.playerHit.GetComponent<PlayerCtrl>().isGameOvered)
			{
				bool isAttachBallToCheek = other.gameObject.GetComponent<PlayerCtrl>().GetComponent<StickyNinjaCtrl>().isAttachBallToCheek;
				Debug.Log("HandImpact - isAttachBallToCheek = " + isAttachBallToCheek);
				if (isAttachBallToCheek)
				{
					other.gameObject.GetComponent<PlayerCtrl>().GetComponent<StickyNinjaCtrl>().DetachBallToHand();
				}
			}
			// The effect starts one unit up plus a random sideways shift between -2 and 2, and
			// lasts a random 0.7 to 1.3.
			Vector3 initialRelativePos = Vector3.up + Vector3.right * UnityEngine.Random.Range(-2f, 2f);
			float randTime = UnityEngine.Random.Range(0.7f, 1.3f);
			ShotFxManager.ShotSpinBall(initialRelativePos, randTime, other.gameObject.GetComponent<PlayerCtrl>(), () => other.gameObject.GetComponent<PlayerCtrl>().KillPlayer());
		}
	}
}
