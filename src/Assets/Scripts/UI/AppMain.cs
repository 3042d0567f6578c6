/*
 * Global task progress: ClickTask adds a count to a task's running total, which starts from zero
 * for a new task.
 */
using System.Collections.Generic;

public enum TaskType
{
	KAN_70,
	SUC_6
}

public class AppMain
{
	public static readonly AppMain instance = new AppMain();

	public TaskManager taskManager = new TaskManager();
}

public class TaskManager
{
	public readonly Dictionary<TaskType, int> progress = new Dictionary<TaskType, int>();

	public void ClickTask(TaskType type, int count)
	{
		progress[type] = progress.GetValueOrDefault(type) + count;
	}
}
