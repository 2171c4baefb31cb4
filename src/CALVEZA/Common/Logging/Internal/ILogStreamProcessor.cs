/*
 * Base contract of one void Consume call per LogItem, which both aggregator interfaces extend.
 */
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogStreamProcessor
	{
		void Consume(LogItem logItem);
	}
}
