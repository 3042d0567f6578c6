/*
 * A story task whose update always reports Inactive, so it never finishes by itself.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	[TaskDescription(" ")]
	[TaskCategory("StoryTask")]
	public class Behaviour_MoveStop : CustomActionBase
	{
		public override TaskStatus OnUpdate()
		{
			return TaskStatus.Inactive;
		}
	}
}
