/*
 * A motion whose trigger check and motion step are both empty.
 */
using DG.Tweening;
using UnityEngine;

// Token: 0x020000D5 RID: 213
public class OneMotionKick : OneMotion
{
	public override void CheckTrigger()
	{
	}

	public override void DoMotion()
	{
	}
}
