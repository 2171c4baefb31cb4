/*
 * Parses raw log lines from a static queue on a dedicated consumer and feeds each parsed item to a
 * duration processor and then to every member aggregator. The queue is exposed through
 * GetPendingItems, and the consumer reads it only in a console application. Dispose cancels the
 * consumer and waits for it to drain the queue. It then calls CompleteConsumption, which completes
 * each aggregator and saves the activity-name stream to a marker file under the log path.
 */
namespace Tracing {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using JetBrains.Annotations;

    using CALVEZA.Common;
    using CALVEZA.Common.Logging;
    using CALVEZA.Common.Logging.Internal;
    using CALVEZA.Common.Logging.Internal.Model;
    using CALVEZA.Common.Logging.Internal.Processor;
    using CALVEZA.Common.Logging.Internal.Statistics;

    /// <summary>
    /// Attaches a consumer to <see cref="_blockingCollection"/> that processes and aggregates <see cref="LogItem"/>s
    /// Exposes methods to Consume, Complete Consumption, and Peek Statistics of the member <see cref="ILogStreamAggregator"/>s
    /// </summary>
    internal sealed class LogStreamAggregator : ILogStreamAggregator, ILogStreamProcessor, IDisposable {
        /// <summary>
        /// Shared by all instances. The consumer swaps in a new empty collection when it finishes,
        /// so a later aggregator does not re-read items already drained.
        /// </summary>
        [NotNull]
        private static BlockingCollection<string> _blockingCollection = new BlockingCollection<string>();

        [NotNull]
        private readonly IEnumerable<ILogStreamAggregator> _aggregators;

        [NotNull]
        private readonly CancellationTokenSource _tokenSource;
        private readonly CancellationToken _token;
        private readonly Task _consumer;
        private readonly ManualResetEvent _consumerFinished;

        [CanBeNull]
        private readonly MemoryStream _activityNameStream;

        private readonly StreamingDurationProcessor _streamingDurationProcessor;

        [NotNull]
        private readonly LogItemParser _logItemParser;

        public LogStreamAggregator() {
            // Holds one statistics aggregator; Consume, CompleteConsumption and
            // PeekAggregatorStatistics all iterate this array.
            _aggregators = new ILogStreamAggregator[] { new StreamingStatisticsAggregator() };
            _tokenSource = new CancellationTokenSource();
            _token = _tokenSource.Token;
            // StartConsuming signals nothing outside a console application, so the event starts set there.
            _consumerFinished = new ManualResetEvent(!ConsoleApplicationInformation.Instance.IsRunningConsoleApplication);
            _activityNameStream = new MemoryStream();
            // The duration processor is given the stream that CompleteConsumption saves to disk
            // when it is non-empty.
            _streamingDurationProcessor = new StreamingDurationProcessor(_activityNameStream);
            _logItemParser = new LogItemParser();
            // A dedicated thread, since StartConsuming names its thread.
            _consumer = Task.Factory.StartNew(StartConsuming, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        [NotNull]
        public static BlockingCollection<string> GetPendingItems() {
            return _blockingCollection;
        }

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        private void StartConsuming() {
            // Outside a console application this returns at once, leaving the queue unread; the
            // event was created already set.
            if (ConsoleApplicationInformation.Instance.IsRunningConsoleApplication) {
                Thread.CurrentThread.Name = "StreamLogAggregator";
                try {
                    try {
                        string logItem;
                        // Blocks until an item arrives. Cancelling the token throws
                        // OperationCanceledException, which ends the loop and is swallowed.
                        while (_blockingCollection.TryTake(out logItem, Timeout.Infinite, _token)) {
                            // Each item is parsed, consumed and annotated by the duration
                            // processor, and only then given to the aggregators, so they receive
                            // the annotated item.
                            LogItem parsedLogItem = _logItemParser.Parse(logItem, false);
                            _streamingDurationProcessor.Consume(parsedLogItem);
                            _streamingDurationProcessor.Annotate(parsedLogItem);
                            Consume(parsedLogItem);
                        }
                    } catch (OperationCanceledException) { }

                    // After cancellation, items still queued are processed from a snapshot, so
                    // items enqueued before the stop are still handled.
                    foreach (string logItem in _blockingCollection.ToArray()) {
                        LogItem parsedLogItem = _logItemParser.Parse(logItem, false);
                        _streamingDurationProcessor.Consume(parsedLogItem);
                        _streamingDurationProcessor.Annotate(parsedLogItem);
                        Consume(parsedLogItem);
                    }
                } finally {
                    _blockingCollection = new BlockingCollection<string>();
                    // Set in finally, so Dispose's WaitOne returns even if parsing or an
                    // aggregator throws.
                    _consumerFinished.Set();
                }
            }
        }

        public void Consume([NotNull] LogItem logItem) {
            foreach (ILogStreamAggregator logItemAggregator in _aggregators) {
                logItemAggregator.Consume(logItem);
            }
        }

        public void CompleteConsumption() {
            foreach (ILogStreamAggregator logItemAggregator in _aggregators) {
                logItemAggregator.CompleteConsumption();
            }
            // A zero-length stream writes no file.
            if (_activityNameStream.Length > 0) {
                string markerFilePath = Path.Combine(TracerFactory.LogPath, Names.Activity_FullName);
                _activityNameStream.Seek(0, SeekOrigin.Begin);
                File.WriteAllBytes(markerFilePath, _activityNameStream.ToArray());
            }
        }

        [CanBeNull]
        public IDictionary<object, LogItemStatistics> PeekAggregatorStatistics<TAggregator>() where TAggregator : ILogStreamPeekableAggregator {
            // Returns null when no aggregator of the requested type is present.
            TAggregator aggregator = _aggregators.OfType<TAggregator>().FirstOrDefault();
            return aggregator?.PeekStatistics();
        }

        public void Dispose() {
            _tokenSource.Cancel();
            // Waiting first means the consumer has stopped feeding the aggregators before they are
            // completed and the stream is disposed.
            _consumerFinished.WaitOne();
            CompleteConsumption();
            _activityNameStream?.Dispose();
            _consumerFinished.Dispose();
            _tokenSource.Dispose();
        }
    }
}
