/*
 * Shared variable for a Material; a material converts implicitly into a new wrapper instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedMaterial : SharedVariable<Material>
	{
		public static implicit operator SharedMaterial(Material value)
		{
			return new SharedMaterial
			{
				Value = value
			};
		}
	}
}
