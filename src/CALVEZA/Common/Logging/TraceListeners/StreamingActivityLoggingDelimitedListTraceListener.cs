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

            public override void Write(char value) {
                lock (_line) {
                    if (value == '\n') {
                        LogStreamAggregator.GetPendingItems().Add(_line.ToString().TrimEnd('\r'));
                        _line.Clear();
                    } else {
                        _line.Append(value);
                    }
                }
            }
        }
    }
}
