/*
 * Checks which tracer calls reach the listener under the global category switch. It also checks
 * how each started activity writes a start event and a duration event under its own activity id,
 * and how events marked for aggregation are counted per activity name instead of being passed to
 * the listener. The tracer, its switch, its listener and the statistics are shared process state.
 * For that reason, the tests that touch them run in one non-parallel collection, and each
 * TracerTests instance installs a recording listener in its constructor and resets in Dispose
 * everything it changed. The switch rules and the streaming aggregator are also checked on their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CALVEZA.Common.Logging;
using CALVEZA.Common.Logging.Internal.Model;
using CALVEZA.Common.Logging.Internal.Statistics;
using Xunit;

namespace CALVEZA.Common.Tests
{
    /// <summary>
    /// Records what reaches it, with the activity id it was traced under.
    /// </summary>
    public class RecordingListener : TraceListener
    {
        /// <summary>
        /// Each entry keeps the event type, id, formatted message and the ambient activity id at
        /// the moment of the call.
        /// </summary>
        public readonly List<(TraceEventType Type, int Id, string Message, Guid ActivityId)> Events = new List<(TraceEventType, int, string, Guid)>();

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) =>
            Events.Add((eventType, id, message, Trace.CorrelationManager.ActivityId));

        /// <summary>
        /// The format overload collapses into the plain one, so the recorded message is already
        /// formatted.
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) =>
            TraceEvent(eventCache, source, eventType, id, string.Format(format, args));

        /// <summary>
        /// Data items are joined with commas, so "data" and 2 are recorded as "data,2".
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data) =>
            TraceEvent(eventCache, source, eventType, id, string.Join(",", data));

        /// <summary>
        /// Unstructured writes are discarded, so only events are recorded.
        /// </summary>
        public override void Write(string message) { }
        public override void WriteLine(string message) { }
    }

    /// <summary>
    /// Tests in this collection run one at a time and never alongside other collections, because
    /// they change the shared tracer, switch and settings.
    /// </summary>
    [CollectionDefinition("Tracing", DisableParallelization = true)]
    public class TracingCollection { }

    [Collection("Tracing")]
    public class TracerTests : IDisposable
    {
        private readonly RecordingListener _listener = new RecordingListener();

        public TracerTests()
        {
            TracerFactory.ChangeListener(_listener);
            // Category 0 gets Information and Warning; Dispose clears that setting again.
            Tracer.CategorySwitch.SetEventType(0, EventTypes.Information | EventTypes.Warning);
        }

        public void Dispose()
        {
            // Puts back every global value these tests change, so a failing test leaves nothing
            // behind for the next one.
            Tracer.IsEnabled = true;
            TracerFactory.DisableListeners = false;
            TracerFactory.LogPath = null;
            Tracer.CategorySwitch.SetEventType(0, null);
            Tracer.CategorySwitch.SetEventType(7, null);
            TracerFactory.ChangeListener(null);
        }

        [Fact]
        public void TraceMethodsReachTheListenerWhenTheSwitchesAllow()
        {
            ITracer tracer = TracerFactory.Create();
            // Create returns the shared Tracer instance, not a new one.
            Assert.Same(Tracer.Instance, tracer);
            Tracer.CategorySwitch.SetEventType(7, EventTypes.Verbose);

            // Category 5 has no level of its own, so warning, error and critical pass on the
            // default level while information does not. Category 7 has Verbose only, so its
            // verbose call passes and its warning is dropped. Category -1 passes regardless of
            // level.
            tracer.TraceWarning(5, 1, "warning {0}", 1);
            tracer.TraceError(5, 2, "error");
            tracer.TraceCritical(5, 3, "critical");
            tracer.TraceInformation(5, 4, "information is below the default level");
            tracer.TraceVerbose(7, 5, "verbose");
            tracer.TraceEvent(EventTypes.Warning, 7, 6, "warning is not category 7's level");
            tracer.TraceEvent(EventTypes.Information, -1, 7, "category -1 always traces");
            tracer.TraceData(EventTypes.Error, 5, 8, "data", 2);
            // Once the tracer is disabled, even a critical event is dropped.
            Tracer.IsEnabled = false;
            tracer.TraceCritical(5, 9, "disabled");

            Assert.Equal(new[] { "1 warning 1", "2 error", "3 critical", "5 verbose", "7 category -1 always traces", "8 data,2" },
                _listener.Events.Select(e => e.Id + " " + e.Message));
            // The type is masked, so the check holds even if the recorded type carries other bits
            // beside Warning.
            Assert.Equal(TraceEventType.Warning, _listener.Events[0].Type & TraceEventType.Warning);
        }

        [Fact]
        public void EachStartTracesStartAndDurationUnderANewActivity()
        {
            // Each Start must run under a new activity and restore this outer one when disposed.
            var outer = Guid.NewGuid();
            Trace.CorrelationManager.ActivityId = outer;
            var source = new TraceSource("custom", SourceLevels.All);
            // The listener is added to the custom source too, so events traced through that source
            // are recorded.
            source.Listeners.Add(_listener);

            using (TracerFactory.Start("plain")) { }
            using (TracerFactory.Start(source)) { }
            using (TracerFactory.Start(source, "with source")) { }
            using (TracerFactory.Start("formatted {0}", 1)) { }
            using (TracerFactory.Start(EventTypes.Warning, "typed {0}", 2)) { }
            TracerFactory.LogCalculatedDuration("calculated", 12.5);

            Assert.Equal(outer, Trace.CorrelationManager.ActivityId);
            var events = _listener.Events;
            // Five Starts plus the calculated duration give six pairs. Each pair is id 1000 with
            // the name (the source's name when no text is given), then id 1001 with the duration,
            // both under the same new activity.
            Assert.Equal(12, events.Count);
            Assert.Equal(new[] { "plain", "custom", "with source", "formatted 1", "typed 2", "calculated" },
                events.Where(e => e.Id == 1000).Select(e => e.Message));
            for (int i = 0; i < events.Count; i += 2)
            {
                Assert.Equal(1001, events[i + 1].Id);
                Assert.Equal(events[i].ActivityId, events[i + 1].ActivityId);
                Assert.NotEqual(outer, events[i].ActivityId);
            }
            // Index 9 is the duration event of the fifth pair, the one started as Warning, so that
            // type carries over to it. Index 11 holds the calculated duration written as 12.5.
            Assert.Equal(TraceEventType.Warning, events[9].Type);
            Assert.Equal("12.5", events[11].Message);
        }

        private static LogItemStatistics WaitForStatistics(string name, long count)
        {
            // Statistics show up asynchronously, so this polls up to 200 times at 25 ms intervals,
            // about five seconds, before failing with the name.
            for (int i = 0; i < 200; i++)
            {
                var statistics = AggregatedLogStatistics.Peek<StreamingStatisticsAggregator>();
                if (statistics != null && statistics.TryGetValue(name, out var item) && item.Count >= count) return item;
                Thread.Sleep(25);
            }
            throw new TimeoutException(name);
        }

        [Fact]
        public void PreferAggregatedEventsAreCountedPerActivityInsteadOfListened()
        {
            const EventTypes aggregated = EventTypes.Information | EventTypes.PreferAggregated;
            // The name holds a quote and a semicolon and must still key its own statistics entry.
            const string name = "say \"hi\"; bye";
            Guid slowest;
            // Each Start here is aggregated rather than listened; the two-line name only adds a
            // separate key.
            using (TracerFactory.Start(aggregated, "two\nlines")) { }
            using (TracerFactory.Start(aggregated, name)) { }
            using (TracerFactory.Start(aggregated, name))
            {
                slowest = Trace.CorrelationManager.ActivityId;
                // The pause makes this the slowest run; only 50 ms is asserted, to leave room for
                // timer slack.
                Thread.Sleep(60);
            }

            var statistics = WaitForStatistics(name, 2);
            Assert.Empty(_listener.Events);
            Assert.Equal(2, statistics.Count);
            Assert.True(statistics.MaxDuration >= 50);
            Assert.True(statistics.MinDuration < statistics.MaxDuration);
            // With two samples the average is the midpoint of min and max, checked to six
            // decimals. The max points at the slow run's activity.
            Assert.Equal((statistics.MinDuration + statistics.MaxDuration) / 2, statistics.AverageDuration, 6);
            Assert.Equal(slowest, statistics.ActivityIdForMax);

            // In extreme detail, aggregation is off, so this Start's start and duration events
            // reach the listener, giving 2.
            Tracer.CategorySwitch.LogExtremeDetail = true;
            using (TracerFactory.Start(aggregated, "detailed")) { }
            Tracer.CategorySwitch.LogExtremeDetail = false;
            Assert.Equal(2, _listener.Events.Count);
        }

        [Fact]
        public void ChangingTheListenerAgainWritesTheActivityNamesUnlessDisabled()
        {
            string dir = Path.Combine(Path.GetTempPath(), "names-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            TracerFactory.LogPath = dir;
            // Two aggregated runs under one name make sure the statistics hold an entry before the
            // listener is changed.
            using (TracerFactory.Start(EventTypes.Information | EventTypes.PreferAggregated, "named")) { }
            using (TracerFactory.Start(EventTypes.Information | EventTypes.PreferAggregated, "named")) { }
            WaitForStatistics("named", 2);

            var next = new RecordingListener();
            // With listeners disabled, ChangeListener neither writes the names file nor swaps the
            // listener, so the next warning still goes to the old one.
            TracerFactory.DisableListeners = true;
            TracerFactory.ChangeListener(next);
            Assert.Empty(Directory.GetFiles(dir));
            Tracer.Instance.TraceWarning(0, 1, "kept");
            Assert.Empty(next.Events);
            Assert.Equal("kept", Assert.Single(_listener.Events).Message);

            TracerFactory.DisableListeners = false;
            // Once listeners are enabled, changing the listener writes the aggregated activity
            // names, one per line, to a single file under LogPath and empties the statistics.
            TracerFactory.ChangeListener(next);
            Assert.Equal(new[] { "named" }, File.ReadAllLines(Assert.Single(Directory.GetFiles(dir))));
            Assert.Null(AggregatedLogStatistics.Peek<StreamingStatisticsAggregator>()?.Values.FirstOrDefault());
            Directory.Delete(dir, true);
        }
    }

    public class CategorySwitchTests
    {
        [Fact]
        public void ACategoryLevelReplacesTheDefault()
        {
            // A fresh switch traces Warning but not Information for a category without a level.
            var categorySwitch = new CategorySwitch();
            Assert.True(categorySwitch.ShouldTrace(EventTypes.Warning, 1));
            Assert.False(categorySwitch.ShouldTrace(EventTypes.Information, 1));
            // The PreferAggregated bit is dropped when the level is stored. The stored level then
            // replaces the default for that category, so Warning no longer passes there.
            categorySwitch.SetEventType(1, EventTypes.Information | EventTypes.PreferAggregated);
            Assert.Equal(EventTypes.Information, categorySwitch.GetEventType(1));
            Assert.True(categorySwitch.ShouldTrace(EventTypes.Information, 1));
            Assert.False(categorySwitch.ShouldTrace(EventTypes.Warning, 1));
            // PreferAggregated alone is not traceable, yet alongside Warning on category 2 the
            // default still lets it through. Category -1 traces even Verbose.
            Assert.False(categorySwitch.ShouldTrace(EventTypes.PreferAggregated, 1));
            Assert.True(categorySwitch.ShouldTrace(EventTypes.Warning | EventTypes.PreferAggregated, 2));
            Assert.True(categorySwitch.ShouldTrace(EventTypes.Verbose, -1));
            // Null removes the category's level, restoring the default.
            categorySwitch.SetEventType(1, null);
            Assert.False(categorySwitch.ShouldTrace(EventTypes.Information, 1));
            // The default level setter strips PreferAggregated as well.
            categorySwitch.DefaultLevel = EventTypes.Verbose | EventTypes.PreferAggregated;
            Assert.Equal(EventTypes.Verbose, categorySwitch.DefaultLevel);
        }

        [Fact]
        public void OnlyPreferAggregatedEventsAggregateAndNotInExtremeDetail()
        {
            var categorySwitch = new CategorySwitch();
            // Aggregation needs the PreferAggregated bit and is turned off by LogExtremeDetail.
            Assert.True(categorySwitch.ShouldAggregate(EventTypes.Information | EventTypes.PreferAggregated));
            Assert.False(categorySwitch.ShouldAggregate(EventTypes.Information));
            categorySwitch.LogExtremeDetail = true;
            Assert.False(categorySwitch.ShouldAggregate(EventTypes.Information | EventTypes.PreferAggregated));
        }
    }

    /// <summary>
    /// This class joins the Tracing collection because one of its tests changes the shared Settings
    /// singleton.
    /// </summary>
    [Collection("Tracing")]
    public class LogItemStatisticsTests
    {
        /// <summary>
        /// Builds a duration event (id 1001) for the named activity.
        /// </summary>
        private static LogItem Duration(string name, double? duration, Guid activityId) =>
            new LogItem { Id = 1001, ActivityName = name, Duration = duration, ActivityId = activityId };

        [Fact]
        public void RecordsRunningAverageExtremesAndTheFirstMaximum()
        {
            var aggregator = new StreamingStatisticsAggregator();
            Guid first = Guid.NewGuid(), tie = Guid.NewGuid();
            // This start event for "a" is followed by durations of 10, 30, 30 and none. Count ends
            // at 4, and the average is (10+30+30)/3 = 70/3, so the missing duration stays out of
            // the average.
            aggregator.Consume(new LogItem { Id = 1000, Message = "a", ActivityId = first });
            aggregator.Consume(Duration("a", 10, Guid.NewGuid()));
            aggregator.Consume(Duration("a", 30, first));
            // A tie at 30 keeps the activity of the first maximum.
            aggregator.Consume(Duration("a", 30, tie));
            aggregator.Consume(Duration("a", null, Guid.NewGuid()));
            // An event outside any activity is keyed by its message.
            aggregator.Consume(new LogItem { Id = 5, Message = "no activity" });

            var statistics = aggregator.PeekStatistics();
            var a = statistics["a"];
            Assert.Equal(4, a.Count);
            Assert.Equal(70.0 / 3, a.AverageDuration, 9);
            Assert.Equal(10, a.MinDuration);
            Assert.Equal(30, a.MaxDuration);
            Assert.Equal(first, a.ActivityIdForMax);
            Assert.Equal(1, statistics["no activity"].Count);
        }

        [Fact]
        public void PreHeatJitIgnoresItems()
        {
            var aggregator = new StreamingStatisticsAggregator();
            // The setting is reset in finally so it cannot leak into other tests.
            Settings.Singleton.PreHeatJit = true;
            try
            {
                aggregator.Consume(Duration("warm", 1, Guid.Empty));
            }
            finally
            {
                Settings.Singleton.PreHeatJit = false;
            }
            // With PreHeatJit set, the item is consumed but its count stays 0.
            Assert.Equal(0, aggregator.PeekStatistics()["warm"].Count);
        }
    }
}
