/*
 * Times a block of work. Each instance takes a Stopwatch timestamp at construction, and on Dispose
 * it reports either the elapsed milliseconds or a supplied duration, unless its event types carry
 * DurationNotExpected. The class also owns the two process-wide TraceSources, created once through
 * thread-safe Lazy instances. ReplaceListener swaps the listeners on both sources and replaces the
 * LogStreamAggregator that PeekStreamingStatistics reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using JetBrains.Annotations;

using CALVEZA.Common.Extensions;
using CALVEZA.Common.Logging;
using CALVEZA.Common.Logging.Internal;
using CALVEZA.Common.Logging.Internal.Model;
using CALVEZA.Common.Logging.Internal.Statistics;
using CALVEZA.Common.Logging.TraceListeners;

namespace Tracing {
    /// <summary>
    /// Provides methods for tracing using the registered <see cref="TraceListener"/> and the default <see cref="TraceSource"/> that are
    /// designed to be used with <see cref="IDisposable"/> instances in using blocks.
    /// 
    /// Tracing a using block will trace a duration on disposal.
    /// </summary>
    internal class DefaultActivityTracer : ActivityTracer {
        /// <summary>
        /// Raw Stopwatch ticks, converted to milliseconds by Stopwatch.Frequency in Dispose.
        /// </summary>
        private readonly long _startTicks;

        /// <summary>
        /// The default instance will use only registered <see cref="TraceListener"/>s with the default <see cref="TraceSource"/>.
        /// </summary>
        [NotNull]
        private static readonly Lazy<TraceSource> _instance = new Lazy<TraceSource>(() => new TraceSource(Names.Tracing_ActivityTrace, SourceLevels.All), true);

        /// <summary>
        /// SourceLevels.All lets every event type pass at the source level.
        /// </summary>
        [NotNull]
        private static readonly Lazy<TraceSource> _aggregatedInstance = new Lazy<TraceSource>(() => new TraceSource(Names.Tracing_AggregatedActivityTrace, SourceLevels.All), true);
        private readonly EventTypes _defaultEventTypes;

        [NotNull]
        internal static readonly TraceSource DefaultSource;
        [NotNull]
        internal static readonly TraceSource AggregatedDefaultSource;
        /// <summary>
        /// Set only by the duration constructor; when it holds a value, Dispose reports it instead
        /// of the measured time.
        /// </summary>
        private double? _preCalculatedDuration;
        private readonly bool _shouldLogDuration;

        [CanBeNull]
        private static LogStreamAggregator _streamingLogAggregator;

        /// <summary>
        /// Reading Value here forces both sources into existence on first use of the class, so
        /// DefaultSource and AggregatedDefaultSource are never null.
        /// </summary>
        static DefaultActivityTracer() {
            DefaultSource = _instance.Value;
            AggregatedDefaultSource = _aggregatedInstance.Value;
        }

        public DefaultActivityTracer(string message)
            : this(DefaultSource, EventTypes.Information, message) { }

        public DefaultActivityTracer(TraceSource source)
            : this(source, EventTypes.Information, source.Name) { }

        public DefaultActivityTracer(TraceSource source, string message)
            : this(source, EventTypes.Information, message) { }

        public DefaultActivityTracer(string format, params object[] args)
            : this(DefaultSource, EventTypes.Information, Format(format, args)) { }

        public DefaultActivityTracer(EventTypes eventTypes, string format, params object[] args)
            : this(DefaultSource, eventTypes, Format(format, args)) { }

        /// <summary>
        /// Reports the given duration instead of the measured one.
        /// </summary>
        public DefaultActivityTracer(EventTypes eventTypes, string message, double duration)
            : this(DefaultSource, eventTypes, message) {
            // Assigned after the chained constructor has already taken a start timestamp, which
            // Dispose then ignores.
            _preCalculatedDuration = duration;
        }

        private DefaultActivityTracer(TraceSource source, EventTypes eventTypes, string message)
            : base(source, AggregatedDefaultSource, eventTypes, message) {
            _defaultEventTypes = eventTypes;
            // A tracer created with DurationNotExpected reports nothing on Dispose.
            _shouldLogDuration = !eventTypes.HasFlag(EventTypes.DurationNotExpected);
            _startTicks = Stopwatch.GetTimestamp();
        }

        private static string Format(string format, object[] args) {
            // Without arguments the text is used as is, so braces in a plain message never reach
            // string.Format.
            return args.IsNullOrEmpty() ? format : string.Format(format, args);
        }

        protected override void Dispose(bool disposing) {
            if (_shouldLogDuration) {
                // Ticks are converted with the timer frequency. For example, 5,000,000 ticks at a
                // frequency of 10,000,000 per second give 5,000,000 * 1000.0 / 10,000,000 = 500
                // ms.
                double milliseconds = (!_preCalculatedDuration.HasValue
                    ? (Stopwatch.GetTimestamp() - _startTicks) * 1000.0 / Stopwatch.Frequency
                    : _preCalculatedDuration.Value);
                TraceDurationInformation(_defaultEventTypes, milliseconds);
            }
            base.Dispose(disposing);
        }

        internal static void TraceDurationEvent(EventTypes eventTypes, string friendlyName, double duration) {
            // The using block is empty, so the trace from StartTimedTrace, which is given the
            // duration, is disposed at once.
            using (TracerFactory.StartTimedTrace(eventTypes, duration, friendlyName)) { }
        }


        [CanBeNull]
        internal static IDictionary<object, LogItemStatistics> PeekStreamingStatistics<TAggregator>() where TAggregator : ILogStreamPeekableAggregator {
            // Null until ReplaceListener installs a non-null listener, and null again after it is
            // called with null.
            return _streamingLogAggregator?.PeekAggregatorStatistics<TAggregator>();
        }

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public static void ReplaceListener([CanBeNull] TraceListener traceListener) {
            // When listeners are disabled, neither source nor the aggregator is touched.
            if (TracerFactory.DisableListeners) {
                return;
            }
            // Disposable listeners are captured before Clear and disposed only after the
            // replacement has been added.
            var removedListeners = DefaultSource.Listeners.OfType<IDisposable>().ToList();
            DefaultSource.Listeners.Clear();
            if (traceListener != null) {
                DefaultSource.Listeners.Add(traceListener);
            }
            foreach (IDisposable removedListener in removedListeners) {
                removedListener.Dispose();
            }

            var removedASourceListeners = AggregatedDefaultSource.Listeners.OfType<IDisposable>().ToList();
            AggregatedDefaultSource.Listeners.Clear();

            // The aggregated source gets a fresh streaming listener even when traceListener is
            // null.
            AggregatedDefaultSource.Listeners.Add(new StreamingActivityLoggingDelimitedListTraceListener(Names.Activity_FullName));

            foreach (IDisposable removerListener in removedASourceListeners) {
                removerListener.Dispose();
            }

            // Disposing the old aggregator waits for its consumer and completes its consumption
            // before any new one is created.
            if (_streamingLogAggregator != null) {
                _streamingLogAggregator.Dispose();
                _streamingLogAggregator = null;
            }
            if (traceListener != null) {
                _streamingLogAggregator = new LogStreamAggregator();
            }
        }
    }
}
