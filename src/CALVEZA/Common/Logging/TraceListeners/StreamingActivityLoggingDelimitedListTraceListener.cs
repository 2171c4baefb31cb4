using System.IO;
using System.Text;
using Tracing;

namespace CALVEZA.Common.Logging.TraceListeners {
    /// <summary>
    /// Hands each finished delimited line to the pending items of <see cref="LogStreamAggregator"/>.
    /// </summary>
    internal class StreamingActivityLoggingDelimitedListTraceListener : ActivityLoggingDelimitedListTraceListener {
        public StreamingActivityLoggingDelimitedListTraceListener(string name) : base(new PendingItemsWriter(), name) { }

        private class PendingItemsWriter : TextWriter {
            private readonly StringBuilder _line = new StringBuilder();

            public override Encoding Encoding => Encoding.UTF8;

            /// <summary>
            /// A line break inside a record is escaped as <see cref="ConcurrentDelimitedListTraceListener"/>
            /// escapes it, so that a record is always one line.
            /// </summary>
            public override void Write(char value) {
                lock (_line) {
                    if (value == '\n') {
                        _line.Append("%EOL.SEQ%");
                    } else if (value == '\r') {
                        _line.Append("%CR%");
                    } else {
                        _line.Append(value);
                    }
                }
            }

            /// <summary>
            /// The record's own line end finishes it. Outside a console application no consumer runs,
            /// so nothing is added.
            /// </summary>
            public override void WriteLine(string value) {
                lock (_line) {
                    Write(value);
                    if (ConsoleApplicationInformation.Instance.IsRunningConsoleApplication) {
                        LogStreamAggregator.GetPendingItems().Add(_line.ToString());
                    }
                    _line.Clear();
                }
            }
        }
    }
}
