/*
 * Shared string variable; any string converts implicitly into a new wrapper.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedString : SharedVariable<string>
	{
		public static implicit operator SharedString(string value)
		{
			return new SharedString
			{
				Value = value
			};
		}
	}
}
