/*
 * Shared variable for a Behaviour; an explicit cast wraps one in a new instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedBehaviour : SharedVariable<Behaviour>
	{
		public static explicit operator SharedBehaviour(Behaviour value)
		{
			return new SharedBehaviour
			{
				Value = value
			};
		}
	}
}
