/*
 * Filters trace calls through a global enabled flag and a shared category switch, then forwards
 * them to one of two TraceSources. Every public Trace method checks IsEnabled and
 * CategorySwitch.ShouldTrace before doing any work, then hands off to TraceEventToSource. That
 * method applies the virtual EventTypeMutator and routes the event either to the aggregated source
 * or to the plain one, never both. TraceData skips both the mutation and the routing and writes
 * straight to Source. The parameterless constructor and the static Instance both use the default
 * sources owned by DefaultActivityTracer.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

using JetBrains.Annotations;

using CALVEZA.Common.Extensions;
using Tracing;

namespace CALVEZA.Common.Logging {
    /// <summary>
    /// Provides methods for tracing using the registered <see cref="TraceListener"/> and the default <see cref="TraceSource"/>.
    /// </summary>
    [PublicAPI]
    public partial class Tracer : ITracer {
        /// <summary>
        /// Process-wide switch: when it is false, every trace method returns before touching the
        /// category switch or any source.
        /// </summary>
        public static bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Static, so a change to its settings affects every Tracer at once.
        /// </summary>
        [NotNull]
        public static readonly CategorySwitch CategorySwitch = new CategorySwitch();

        [CanBeNull] protected readonly TraceSource Source;
        /// <summary>
        /// Events go here instead of to Source when ShouldAggregate accepts them; when this is
        /// null, that route is never taken.
        /// </summary>
        [CanBeNull] protected readonly TraceSource AggregatedSource;

        [NotNull]
        public static ITracer Instance => _tracer;

        /// <summary>
        /// The default <see cref="ITracer"/> using the default <see cref="TraceSource"/>.
        /// </summary>
        [NotNull]
        private static readonly ITracer _tracer = new Tracer();

        /// <summary>
        /// Traces to the default source, and aggregates through the aggregated default source.
        /// </summary>
        public Tracer() : this(DefaultActivityTracer.DefaultSource, DefaultActivityTracer.AggregatedDefaultSource) { }

        /// <summary>
        /// Either source may be null; a null AggregatedSource means every routed event goes to
        /// Source.
        /// </summary>
        public Tracer([CanBeNull] TraceSource source, [CanBeNull] TraceSource aggregatedSource) {
            Source = source;
            AggregatedSource = aggregatedSource;
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty hook for derived classes; the public Dispose calls it with true and then
        /// suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceData(EventTypes eventTypes, int category, int id, [CanBeNull] params object[] data) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(eventTypes, category)) { return; }
            // ReSharper disable once AssignNullToNotNullAttribute -- if we reached this point, then the source exists
            Source.TraceData((TraceEventType) eventTypes, id, data);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void TraceEventToSource(EventTypes eventTypes, int category, int id, [CanBeNull] string format, [CanBeNull] params object[] args) {
            // act like we had 2 sources
            eventTypes = EventTypeMutator(eventTypes);

            // The mutation runs first, so ShouldAggregate and the TraceEventType cast both see the
            // added flag. With the default mutator, Information arrives here as Information |
            // DurationNotExpected.
            if (AggregatedSource != null && CategorySwitch.ShouldAggregate(eventTypes)) {
                // With no arguments the format-only overload is used, so a message containing
                // braces, such as "{x}", is written as is instead of going through string.Format.
                if (args.IsNullOrEmpty()) {
                    // ReSharper disable once AssignNullToNotNullAttribute -- will be null-checked by TraceSource
                    AggregatedSource.TraceEvent((TraceEventType) eventTypes, id, format);
                } else {
                    AggregatedSource.TraceEvent((TraceEventType) eventTypes, id, format, args);
                }
            } else {
                if (args.IsNullOrEmpty()) {
                    // ReSharper disable once AssignNullToNotNullAttribute -- will be null-checked by TraceSource
                    Source.TraceEvent((TraceEventType) eventTypes, id, format);
                } else {
                    Source.TraceEvent((TraceEventType) eventTypes, id, format, args);
                }
            }
        }

        /// <summary>
        /// Virtual so that a subclass can change the flags applied before routing; the default only
        /// adds DurationNotExpected and keeps every other flag.
        /// </summary>
        protected virtual EventTypes EventTypeMutator(EventTypes eventTypes) {
            return eventTypes | EventTypes.DurationNotExpected;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEvent(EventTypes eventTypes, int category, int id, [CanBeNull] string format, [CanBeNull] params object[] args) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(eventTypes, category)) { return; }
            TraceEventToSource(eventTypes, category, id, format, args);
        }

        // milliseconds is a double because TimeSpan.TotalMilliseconds is a double
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void TraceDurationInformation(EventTypes eventTypes, double milliseconds) {
            // Always uses category 0 and id 1001. The milliseconds are printed with the invariant
            // culture, so 12.5 becomes "12.5" whatever the current locale.
            if (!IsEnabled) return;
            if (!CategorySwitch.ShouldTrace(eventTypes, 0)) { return; }
            TraceEventToSource(eventTypes, 0, 1001, milliseconds.ToString(CultureInfo.InvariantCulture));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(int category, int id, string format, [CanBeNull] params object[] args) {
            // The severity is fixed by each of these methods, so the category switch decides only
            // for Warning in the given category.
            if (!IsEnabled || !CategorySwitch.ShouldTrace(EventTypes.Warning, category)) { return; }
            TraceEventToSource(EventTypes.Warning, category, id, format, args);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(int category, int id, string format, [CanBeNull] params object[] args) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(EventTypes.Information, category)) { return; }
            TraceEventToSource(EventTypes.Information, category, id, format, args);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(int category, int id, string format, [CanBeNull] params object[] args) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(EventTypes.Error, category)) { return; }
            TraceEventToSource(EventTypes.Error, category, id, format, args);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceCritical(int category, int id, string format, [CanBeNull] params object[] args) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(EventTypes.Critical, category)) { return; }
            TraceEventToSource(EventTypes.Critical, category, id, format, args);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(int category, int id, string format, [CanBeNull] params object[] args) {
            if (!IsEnabled || !CategorySwitch.ShouldTrace(EventTypes.Verbose, category)) { return; }
            TraceEventToSource(EventTypes.Verbose, category, id, format, args);
        }
    }
}
