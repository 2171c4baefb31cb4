/*
 * Declares the tracing calls, each taking a category and an event id. The level-named methods fix
 * the level themselves instead of taking EventTypes.
 */
using System;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// Traces events; disposing an activity tracer traces its duration.
    /// </summary>
    public interface ITracer : IDisposable
    {
        /// <summary>
        /// Takes raw objects rather than a format string with its arguments.
        /// </summary>
        void TraceData(EventTypes eventTypes, int category, int id, params object[] data);
        void TraceEvent(EventTypes eventTypes, int category, int id, string format, params object[] args);
        void TraceWarning(int category, int id, string format, params object[] args);
        void TraceError(int category, int id, string format, params object[] args);
        void TraceInformation(int category, int id, string format, params object[] args);
        void TraceCritical(int category, int id, string format, params object[] args);
        void TraceVerbose(int category, int id, string format, params object[] args);
    }
}
