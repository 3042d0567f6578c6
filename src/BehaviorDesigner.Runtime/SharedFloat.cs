/*
 * Shared float variable; any float converts implicitly into a new wrapper.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedFloat : SharedVariable<float>
	{
		public static implicit operator SharedFloat(float value)
		{
			return new SharedFloat
			{
				Value = value
			};
		}
	}
}
