/*
 * Adds a parameterless CompleteConsumption step to the per-item Consume inherited from
 * ILogStreamProcessor.
 */
namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogStreamAggregator : ILogStreamProcessor
	{
		void CompleteConsumption();
	}
}
