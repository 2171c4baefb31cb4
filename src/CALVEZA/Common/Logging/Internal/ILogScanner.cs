/*
 * Declares a scanner whose three methods each return a sequence of LogItem; two take a predicate
 * filter.
 */
using System;
using System.Collections.Generic;
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogScanner
	{
		IEnumerable<LogItem> Consume(Func<LogItem, bool> filter);
		IEnumerable<LogItem> Annotate(Func<LogItem, bool> filter);
		IEnumerable<LogItem> ConsumeAnnotated();
	}
}
