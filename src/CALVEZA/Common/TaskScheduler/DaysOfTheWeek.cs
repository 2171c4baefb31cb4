/*
 * Weekday bit flags that can be combined; Monday | Friday gives 2 + 32 = 34.
 */
using System;

namespace CALVEZA.Common.TaskScheduler
{
	[Flags]
	public enum DaysOfTheWeek : short
	{
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64
	}
}
