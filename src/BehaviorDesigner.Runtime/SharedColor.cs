/*
 * Shared variable for a Color; colors convert implicitly into a new wrapper.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedColor : SharedVariable<Color>
	{
		public static implicit operator SharedColor(Color value)
		{
			return new SharedColor
			{
				Value = value
			};
		}
	}
}
