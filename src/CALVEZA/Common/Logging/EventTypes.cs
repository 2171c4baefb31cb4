using System;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// The levels of a trace event, with the <see cref="System.Diagnostics.TraceEventType"/> values, and flags
    /// above that range that steer aggregation and durations.
    /// </summary>
    [Flags]
    public enum EventTypes
    {
        Critical = 1,
        Error = 2,
        Warning = 4,
        Information = 8,
        Verbose = 16,

        /// <summary>
        /// The event goes to the aggregated source, unless <see cref="CategorySwitch.LogExtremeDetail"/> is set.
        /// </summary>
        PreferAggregated = 0x10000,

        /// <summary>
        /// No duration follows the event.
        /// </summary>
        DurationNotExpected = 0x20000
    }
}
