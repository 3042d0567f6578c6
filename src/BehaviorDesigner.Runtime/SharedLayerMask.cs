/*
 * Shared variable for a LayerMask; a mask converts implicitly into a new wrapper instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedLayerMask : SharedVariable<LayerMask>
	{
		public static implicit operator SharedLayerMask(LayerMask value)
		{
			return new SharedLayerMask
			{
				Value = value
			};
		}
	}
}
