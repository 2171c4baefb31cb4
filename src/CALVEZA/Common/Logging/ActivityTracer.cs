using System;
using System.Diagnostics;
using CALVEZA.Common.Logging.Internal;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// A tracer for one activity: it runs under a new activity id, traces a Start event when created and
    /// restores the previous activity id when disposed.
    /// </summary>
    public abstract class ActivityTracer : Tracer
    {
        private readonly Guid _previousActivityId;

        protected ActivityTracer(TraceSource source, TraceSource aggregatedSource, EventTypes eventTypes, string activityName)
            : base(source, aggregatedSource)
        {
            _previousActivityId = Trace.CorrelationManager.ActivityId;
            Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            TraceEvent(eventTypes, 0, Names.StartEventId, activityName);
        }

        /// <summary>
        /// A duration is expected, so the event types stay as they are.
        /// </summary>
        protected override EventTypes EventTypeMutator(EventTypes eventTypes)
        {
            return eventTypes;
        }

        protected override void Dispose(bool disposing)
        {
            Trace.CorrelationManager.ActivityId = _previousActivityId;
            base.Dispose(disposing);
        }
    }
}
