/*
 * Damage marks the hit object's PlayerCtrl as game over.
 */
using UnityEngine;

public class ObjectImpact : MonoBehaviour
{
	protected GameObject playerHit;

	protected void DoDamage()
	{
		playerHit.GetComponent<PlayerCtrl>().isGameOvered = true;
	}
}
