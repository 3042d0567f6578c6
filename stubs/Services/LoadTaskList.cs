// Plain stand-in (not rebuilt) for StarkMini's remote asset update list: no remote catalog, so it finishes at once.
using System;

namespace StarkMini
{
	public class LoadTaskList
	{
		public Action FinishedCallback;

		public void CheckVersionThenUpdate() => FinishedCallback?.Invoke();
	}
}
