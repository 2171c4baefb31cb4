/*
 * Implementations turn a recurrence into a Microsoft.Win32.TaskScheduler Trigger through
 * CreateTrigger.
 */
using Microsoft.Win32.TaskScheduler;

namespace CALVEZA.Common.TaskScheduler
{
	public interface IRecurrence
	{
		Trigger CreateTrigger();
	}
}
