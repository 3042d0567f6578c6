/*
 * Shared uint variable; any uint converts implicitly into a new wrapper.
 */
using System;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedUInt : SharedVariable<uint>
	{
		public static implicit operator SharedUInt(uint value)
		{
			return new SharedUInt
			{
				Value = value
			};
		}
	}
}
