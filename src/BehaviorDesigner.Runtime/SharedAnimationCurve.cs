/*
 * Behavior-tree shared variable for an AnimationCurve; a curve converts implicitly into a new
 * wrapper.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedAnimationCurve : SharedVariable<AnimationCurve>
	{
		public static implicit operator SharedAnimationCurve(AnimationCurve value)
		{
			return new SharedAnimationCurve
			{
				Value = value
			};
		}
	}
}
