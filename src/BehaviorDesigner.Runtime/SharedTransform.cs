/*
 * Shared variable for a Transform; a transform converts implicitly into a new wrapper instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedTransform : SharedVariable<Transform>
	{
		public static implicit operator SharedTransform(Transform value)
		{
			return new SharedTransform
			{
				Value = value
			};
		}
	}
}
