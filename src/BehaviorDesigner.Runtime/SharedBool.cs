/*
 * Shared bool variable; any bool converts implicitly into a new wrapper.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedBool : SharedVariable<bool>
	{
		public static implicit operator SharedBool(bool value)
		{
			return new SharedBool
			{
				Value = value
			};
		}
	}
}
