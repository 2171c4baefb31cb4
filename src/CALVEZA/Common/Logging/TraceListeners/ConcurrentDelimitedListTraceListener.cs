using System;
using System.Text;

namespace CALVEZA.Common.Logging.TraceListeners {
    public class ConcurrentDelimitedListTraceListener : ConcurrentTextWriterTraceListener<ActivityLoggingDelimitedListTraceListener> {
        public ConcurrentDelimitedListTraceListener(string filename, string name) : base((innerFilename, innerName) => new ActivityLoggingDelimitedListTraceListener(innerFilename, innerName), filename, name) { }

        /// <summary>
        /// Creates an escaped version of the message string.
        /// </summary>
        /// <param name="message">The string to escape.</param>
        /// <returns>The escaped version of the string.</returns>
        protected override string Escape(string message) {
            // Newlines become markers so each record stays on one delimited line, e.g. "a\r\nb"
            // becomes "a%CR%%EOL.SEQ%b".
            return message.IndexOf('\n') >= 0 || message.IndexOf('\r') >= 0 ? new StringBuilder(message).Replace("\n", @"%EOL.SEQ%").Replace("\r", @"%CR%").ToString() : message;
        }
    }
}
