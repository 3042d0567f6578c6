/*
 * Shared variable for a Collider; a collider converts implicitly into a new wrapper instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedCollider : SharedVariable<Collider>
	{
		public static implicit operator SharedCollider(Collider value)
		{
			return new SharedCollider
			{
				Value = value
			};
		}
	}
}
