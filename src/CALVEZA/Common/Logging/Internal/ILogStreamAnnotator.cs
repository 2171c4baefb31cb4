/*
 * Declares a single Annotate callback that takes one LogItem and returns nothing.
 */
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogStreamAnnotator
	{
		void Annotate(LogItem logItem);
	}
}
