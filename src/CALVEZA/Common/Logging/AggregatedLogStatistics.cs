using System;
using System.Collections.Generic;
using CALVEZA.Common.Logging.Internal;
using CALVEZA.Common.Logging.Internal.Model;
using Tracing;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// Represents the aggregated log statistics of the sum of all log instances that were aggregated by a <see cref="ILogStreamPeekableAggregator"/> instance.
    /// </summary>
    public class AggregatedLogStatistics
    {
        /// <summary>
        /// Peeks into the <see cref="ILogStreamPeekableAggregator"/> to get all the <see cref="LogItemStatistics"/> so far.
        /// </summary>
        /// <typeparam name="TAggregator">The type of the aggregator.</typeparam>
        /// <returns>IDictionary&lt;System.Object, LogItemStatistics&gt;. Maps the aggregation key to the corresponding <see cref="LogItemStatistics" />.</returns>
        public static IDictionary<object, LogItemStatistics> Peek<TAggregator>() where TAggregator : ILogStreamPeekableAggregator
        {
            // The aggregator is chosen only by the type argument; no instance is passed, so the
            // statistics come from whatever DefaultActivityTracer has collected for that type so
            // far.
            return DefaultActivityTracer.PeekStreamingStatistics<TAggregator>();
        }
    }
}
