/*
 * A delimited-list trace listener that adds date, time, process, thread and
 * logical-operation-stack output options in both constructors and writes the current correlation
 * activity id ahead of empty lines.
 */
using System.Diagnostics;
using System.IO;

namespace CALVEZA.Common.Logging.TraceListeners {
    /// <summary>
    /// Provides a thread-safe TraceListener that adds a Thread.Id and an ActivityID.
    /// </summary>
    public class ActivityLoggingDelimitedListTraceListener : DelimitedListTraceListener {
        private void AddOutputOptions() {
            // The options are OR-ed in, so any options already set on the listener are kept.
            TraceOutputOptions |= (TraceOptions.LogicalOperationStack | TraceOptions.DateTime | TraceOptions.Timestamp | TraceOptions.ProcessId | TraceOptions.ThreadId);
        }

        public ActivityLoggingDelimitedListTraceListener(string fileName, string name) : base(fileName, name) {
            AddOutputOptions();
        }

        public ActivityLoggingDelimitedListTraceListener(TextWriter writer, string name) : base(writer, name) {
            AddOutputOptions();
        }

        public override void WriteLine(string message) {
            if (message.Length == 0) {
                // The "N" format writes the Guid as 32 hex digits with no hyphens.
                Write(Trace.CorrelationManager.ActivityId.ToString("N"));
                base.WriteLine(message);
            }
        }
    }
}
