using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CALVEZA.Common.Extensions;

namespace CALVEZA.Common.Logging.TraceListeners {
    /// <summary>
    /// Queues each call and lets one consumer thread pass it to the wrapped listener, under the caller's
    /// activity id and with messages passed through <see cref="Escape"/>.
    /// </summary>
    public abstract class ConcurrentTextWriterTraceListener<TListener> : TraceListener where TListener : TextWriterTraceListener {
        private readonly BlockingCollection<Action> _calls = new BlockingCollection<Action>();
        private bool _disposed;

        protected readonly TListener WrappedListener;
        protected readonly CancellationTokenSource CancellationToken = new CancellationTokenSource();
        protected readonly ManualResetEvent ConsumerFinished = new ManualResetEvent(false);

        protected ConcurrentTextWriterTraceListener(Func<string, string, TListener> writerFactory, string filename, string name) : base(name) {
            WrappedListener = writerFactory(filename, name);
            new Thread(Consume) { IsBackground = true, Name = GetType().Name }.Start();
        }

        public override bool IsThreadSafe => true;

        /// <summary>
        /// Runs the queued calls until cancelled, then the ones still queued.
        /// </summary>
        private void Consume() {
            try {
                try {
                    foreach (Action call in _calls.GetConsumingEnumerable(CancellationToken.Token)) {
                        call();
                    }
                } catch (OperationCanceledException) { }
                while (_calls.TryTake(out Action call)) {
                    call();
                }
            } finally {
                ConsumerFinished.Set();
            }
        }

        private void Enqueue(Action call) {
            Guid activityId = Trace.CorrelationManager.ActivityId;
            _calls.Add(() => {
                Trace.CorrelationManager.ActivityId = activityId;
                call();
            });
        }

        protected void ReplaceTextWriter(TextWriter writer) {
            WrappedListener.Writer = writer;
        }

        protected virtual string Escape(string message) {
            return message;
        }

        public override void Write(string message) {
            Enqueue(() => WrappedListener.Write(Escape(message)));
        }

        public override void WriteLine(string message) {
            Enqueue(() => WrappedListener.WriteLine(Escape(message)));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
            Enqueue(() => WrappedListener.TraceEvent(eventCache, source, eventType, id, Escape(message ?? string.Empty)));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) {
            TraceEvent(eventCache, source, eventType, id, args.IsNullOrEmpty() ? format : string.Format(format, args));
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) {
            Enqueue(() => WrappedListener.TraceData(eventCache, source, eventType, id, data));
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data) {
            Enqueue(() => WrappedListener.TraceData(eventCache, source, eventType, id, data));
        }

        /// <summary>
        /// Stops the consumer after the queued calls and closes the wrapped listener.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && !_disposed) {
                _disposed = true;
                CancellationToken.Cancel();
                ConsumerFinished.WaitOne();
                WrappedListener.Flush();
                WrappedListener.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
