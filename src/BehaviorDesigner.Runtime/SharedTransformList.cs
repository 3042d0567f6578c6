/*
 * Shared variable for a list of Transforms; a list converts implicitly into a new wrapper
 * instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedTransformList : SharedVariable<List<Transform>>
	{
		public static implicit operator SharedTransformList(List<Transform> value)
		{
			return new SharedTransformList
			{
				Value = value
			};
		}
	}
}
