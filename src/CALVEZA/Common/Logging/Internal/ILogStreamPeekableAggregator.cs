/*
 * Adds PeekStatistics, which returns statistics keyed by arbitrary objects, to the aggregator
 * contract.
 */
using System.Collections.Generic;

namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogStreamPeekableAggregator : ILogStreamAggregator, ILogStreamProcessor
	{
		IDictionary<object, LogItemStatistics> PeekStatistics();
	}
}
