/*
 * Component holding one public flag, which DetachBallToHand only sets to false.
 */
using UnityEngine;

public class StickyNinjaCtrl : MonoBehaviour
{
	public bool isAttachBallToCheek;

	public void DetachBallToHand()
	{
		isAttachBallToCheek = false;
	}
}
