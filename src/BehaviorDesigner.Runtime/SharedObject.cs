/*
 * Shared variable for a Unity Object; an explicit cast wraps one in a new instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedObject : SharedVariable<UnityEngine.Object>
	{
		public static explicit operator SharedObject(UnityEngine.Object value)
		{
			return new SharedObject
			{
				Value = value
			};
		}
	}
}
