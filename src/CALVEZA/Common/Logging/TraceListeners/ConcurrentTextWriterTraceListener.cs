using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CALVEZA.Common.Extensions;

namespace CALVEZA.Common.Logging.TraceListeners {
    /// <summary>
    /// Formats each call at once, on the caller's thread, with a second listener from the same factory, so that
    /// the record carries the caller's thread, time and activity id; only the finished text is queued, and one
    /// consumer thread writes it to the wrapped listener's writer. Messages pass through <see cref="Escape"/>.
    /// </summary>
    public abstract class ConcurrentTextWriterTraceListener<TListener> : TraceListener where TListener : TextWriterTraceListener {
        /// <summary>
        /// Finished text, or a flush request that the consumer sets once what came before it is written.
        /// </summary>
        private readonly BlockingCollection<object> _queue = new BlockingCollection<object>();
        private readonly TListener _formatter;
        private readonly StringWriter _formatted = new StringWriter();
        private bool _disposed;

        protected readonly TListener WrappedListener;
        protected readonly CancellationTokenSource CancellationToken = new CancellationTokenSource();
        protected readonly ManualResetEvent ConsumerFinished = new ManualResetEvent(false);

        protected ConcurrentTextWriterTraceListener(Func<string, string, TListener> writerFactory, string filename, string name) : base(name) {
            WrappedListener = writerFactory(filename, name);
            // Set before its first write, so the formatter never opens the file.
            _formatter = writerFactory(filename, name);
            _formatter.Writer = _formatted;
            new Thread(Consume) { IsBackground = true, Name = GetType().Name }.Start();
        }

        public override bool IsThreadSafe => true;

        /// <summary>
        /// Writes the queued text until cancelled, then the text still queued.
        /// </summary>
        private void Consume() {
            try {
                try {
                    foreach (object item in _queue.GetConsumingEnumerable(CancellationToken.Token)) {
                        WriteQueued(item);
                    }
                } catch (OperationCanceledException) { }
                while (_queue.TryTake(out object item)) {
                    WriteQueued(item);
                }
            } finally {
                ConsumerFinished.Set();
            }
        }

        private void WriteQueued(object item) {
            if (item is string text) {
                WrappedListener.Writer.Write(text);
            } else {
                WrappedListener.Writer.Flush();
                ((ManualResetEvent)item).Set();
            }
        }

        private void Format(Action<TListener> call) {
            lock (_formatter) {
                call(_formatter);
                _queue.Add(_formatted.ToString());
                _formatted.GetStringBuilder().Clear();
            }
        }

        protected void ReplaceTextWriter(TextWriter writer) {
            WrappedListener.Writer = writer;
        }

        protected virtual string Escape(string message) {
            return message;
        }

        public override void Write(string message) {
            Format(listener => listener.Write(Escape(message ?? string.Empty)));
        }

        public override void WriteLine(string message) {
            Format(listener => listener.WriteLine(Escape(message ?? string.Empty)));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
            Format(listener => listener.TraceEvent(eventCache, source, eventType, id, Escape(message ?? string.Empty)));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) {
            TraceEvent(eventCache, source, eventType, id, args.IsNullOrEmpty() ? format : string.Format(format, args));
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) {
            Format(listener => listener.TraceData(eventCache, source, eventType, id, data));
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data) {
            Format(listener => listener.TraceData(eventCache, source, eventType, id, data));
        }

        /// <summary>
        /// Returns once everything queued before it is written and flushed, or the consumer has stopped.
        /// </summary>
        public override void Flush() {
            using (var flushed = new ManualResetEvent(false)) {
                _queue.Add(flushed);
                WaitHandle.WaitAny(new WaitHandle[] { flushed, ConsumerFinished });
            }
        }

        public override void Close() {
            Dispose();
        }

        /// <summary>
        /// Stops the consumer after the queued text and closes the wrapped listener's writer. The writer stays
        /// set, so the wrapped listener does not open its file again; a second call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && !_disposed) {
                _disposed = true;
                CancellationToken.Cancel();
                ConsumerFinished.WaitOne();
                WrappedListener.Writer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
