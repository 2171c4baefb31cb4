/*
 * A compressing concurrent listener whose factory builds an XmlWriterTraceListener as the inner
 * listener, so entries are produced as XML and passed through the zip writer.
 */
using JetBrains.Annotations;

using System.Diagnostics;

#pragma warning disable CS1591
namespace CALVEZA.Common.Logging.TraceListeners {
    [PublicAPI]
    public class CompressingConcurrentXmlWriterTraceListener : CompressingConcurrentTextWriterTraceListener<System.Diagnostics.XmlWriterTraceListener> {
        public CompressingConcurrentXmlWriterTraceListener(string filename, string name) : base((innerFilename, innerName) => new System.Diagnostics.XmlWriterTraceListener(innerFilename, innerName), filename, name) { }
    }
}
