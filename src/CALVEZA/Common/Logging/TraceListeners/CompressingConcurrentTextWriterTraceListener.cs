/*
 * Routes a concurrent trace listener's output through a ZipStreamWriter passed to
 * ReplaceTextWriter. The constructor checks the filename, but only after the base constructor has
 * already run with it. It then picks a name that collides with neither an existing log nor its
 * .zip, and swaps the zip writer in. Dispose stops the consumer, flushes, and closes the zip
 * writer before the base cleanup runs.
 */
using System;
using System.IO;

using JetBrains.Annotations;

using CALVEZA.Common.Extensions;
using CALVEZA.Common.Text.Compression;

#pragma warning disable CS1591
namespace CALVEZA.Common.Logging.TraceListeners {
    [PublicAPI]
    public abstract class CompressingConcurrentTextWriterTraceListener<TListener> : ConcurrentTextWriterTraceListener<TListener> where TListener : System.Diagnostics.TextWriterTraceListener {
        [CanBeNull]
        private ZipStreamWriter _zipStreamWriter;

        protected CompressingConcurrentTextWriterTraceListener([NotNull] Func<string, string, TListener> writerFactory, string filename, string name) : base(writerFactory, filename, name) {
            if (string.IsNullOrEmpty(filename)) throw new ArgumentException("filename cannot be null or empty");
            CreateZipWriter(filename);
        }

        private void CreateZipWriter(string filename) {
            if (string.IsNullOrEmpty(filename)) throw new ArgumentException("filename cannot be null or empty");
            // Avoids overwriting an existing log, plain or archived, by inserting a new GUID, e.g.
            // "trace.log" becomes "trace.<guid>.log".
            if (File.Exists(filename) || File.Exists(filename + ".zip")) {
                string extension = Path.GetExtension(filename).TrimStart(StringExtensions.StringSplitDot);
                filename = Path.ChangeExtension(filename, $"{Guid.NewGuid():N}.{extension}");
            }
            _zipStreamWriter = new ZipStreamWriter(filename);
            ReplaceTextWriter(_zipStreamWriter);
            // Any plain file left at the chosen name after the writer swap is deleted.
            if (File.Exists(filename)) {
                File.Delete(filename);
            }
        }

        protected override void Dispose(bool disposing) {
            // The consumer has to finish and the wrapped listener has to flush before the zip
            // writer is disposed, so that the last queued entries reach it while it is still open.
            CancellationToken.Cancel();
            ConsumerFinished.WaitOne();
            WrappedListener.Flush();
            _zipStreamWriter?.Dispose();
            base.Dispose(disposing);
        }
    }
}
