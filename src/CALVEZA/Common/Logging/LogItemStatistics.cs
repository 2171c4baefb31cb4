using System;
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// Represents the aggregated log statistics of the sum of all <see cref="LogItem"/> with the same <see cref="LogFileEntryType"/> that were aggregated by a <see cref="Internal.ILogStreamPeekableAggregator"/>.
    /// </summary>
    public class LogItemStatistics
    {
        /// <summary>
        /// Gets the minimum duration (in milliseconds) of all <see cref="LogItem"/>s with identical <see cref="LogFileEntryType"/>.
        /// </summary>
        public double MinDuration { get; private set; }

        /// <summary>
        /// Gets the maximum duration (in milliseconds) of all <see cref="LogItem"/>s with identical <see cref="LogFileEntryType"/>.
        /// </summary>
        public double MaxDuration { get; private set; }

        /// <summary>
        /// Gets the average duration (in milliseconds) of all <see cref="LogItem"/>s with identical <see cref="LogFileEntryType"/>.
        /// </summary>
        public double AverageDuration { get; private set; }

        /// <summary>
        /// Counts only items that carried a duration, so the average is not diluted by items
        /// without one; Count below includes those too.
        /// </summary>
        private long _numberOfDurations;

        /// <summary>
        /// Gets the count of all <see cref="LogItem"/>s with identical <see cref="LogFileEntryType"/> that were aggregated.
        /// </summary>
        public long Count { get; private set; }

        /// <summary>
        /// Gets the activity identifier for the <see cref="LogItem"/> with the maximum duration.
        /// </summary>
        public Guid ActivityIdForMax { get; private set; }

        internal LogItemStatistics()
        {
            // Seeded with the extreme opposite values so the first recorded duration always
            // replaces both; with no durations recorded they stay at double.MaxValue and
            // double.MinValue.
            MinDuration = double.MaxValue;
            MaxDuration = double.MinValue;
        }

        internal void RecordItem(LogItem item)
        {
            // While the JIT pre-heat setting is on, items are ignored entirely, so warm-up calls
            // do not show up in any figure or in Count.
            if (Settings.Singleton.PreHeatJit) { return; }

            if (item.Duration.HasValue)
            {
                var duration = item.Duration.Value;

                // Running mean without keeping a sum: with an average of 10 over 3 durations and a
                // new 30, it becomes 10*3/4 + 30/4 = 15. Both terms divide by n+1, so the first
                // duration (n = 0) yields the duration itself.
                AverageDuration = ((AverageDuration * _numberOfDurations) / (_numberOfDurations + 1)) +
                                  (duration / (_numberOfDurations + 1));

                if (MinDuration > duration)
                {
                    MinDuration = duration;
                }

                // Strict comparison: a later item with an equal maximum keeps the earlier activity
                // id.
                if (MaxDuration < duration)
                {
                    MaxDuration = duration;
                    ActivityIdForMax = item.ActivityId;
                }

                // Incremented after the average is computed, because the formula above needs the
                // old count.
                _numberOfDurations++;
            }

            Count++;
        }
    }
}
