/*
 * Shared int variable; any int converts implicitly into a new wrapper.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedInt : SharedVariable<int>
	{
		public static implicit operator SharedInt(int value)
		{
			return new SharedInt
			{
				Value = value
			};
		}
	}
}
