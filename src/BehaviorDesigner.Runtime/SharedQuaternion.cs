/*
 * Shared variable for a Quaternion; a rotation converts implicitly into a new wrapper instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedQuaternion : SharedVariable<Quaternion>
	{
		public static implicit operator SharedQuaternion(Quaternion value)
		{
			return new SharedQuaternion
			{
				Value = value
			};
		}
	}
}
