using System.Diagnostics;

namespace CALVEZA.Common.Logging.TraceListeners {
    /// <summary>
    /// A thread-safe TraceListener that makes ZERO assumptions about the schema.
    /// </summary>
    public class ConcurrentLogWriter : ConcurrentTextWriterTraceListener<System.Diagnostics.TextWriterTraceListener> {
        /// <summary>
        /// The inner listener uses the outer filename and ignores the factory arguments and the
        /// name.
        /// </summary>
        public ConcurrentLogWriter(string filename, string name) : base((innerFilename, innerName) => new TextWriterTraceListener(filename), filename, name) { }
    }
}
