/*
 * Counts trace items into LogItemStatistics, keyed by activity name with the message as a
 * fallback. A lock guards the dictionary so Consume and PeekStatistics can run on different
 * threads, and a peek returns a copy.
 */
using System.Collections.Generic;
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal.Statistics
{
    /// <summary>
    /// Keeps <see cref="LogItemStatistics"/> per activity name, or per message for items of no known
    /// activity. Start events are not counted.
    /// </summary>
    public class StreamingStatisticsAggregator : ILogStreamPeekableAggregator
    {
        private readonly object _lock = new object();
        private readonly Dictionary<object, LogItemStatistics> _statistics = new Dictionary<object, LogItemStatistics>();

        public void Consume(LogItem logItem)
        {
            if (logItem.Id == Names.StartEventId) return;

            // Keys compare as strings, so an activity name and a message with the same text share
            // one entry.
            object key = logItem.ActivityName ?? logItem.Message;
            lock (_lock)
            {
                if (!_statistics.TryGetValue(key, out LogItemStatistics statistics))
                {
                    _statistics[key] = statistics = new LogItemStatistics();
                }
                statistics.RecordItem(logItem);
            }
        }

        public void CompleteConsumption() { }

        public IDictionary<object, LogItemStatistics> PeekStatistics()
        {
            lock (_lock)
            {
                // The copy can be enumerated while Consume keeps adding keys.
                return new Dictionary<object, LogItemStatistics>(_statistics);
            }
        }
    }
}
