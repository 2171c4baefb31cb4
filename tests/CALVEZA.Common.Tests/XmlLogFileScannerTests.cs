/*
 * Checks that XmlLogFileScanner reads events written by XmlWriterTraceListener, filters them, and
 * writes and reads back annotated copies. Each test gets its own temp directory, which the
 * constructor fills with four traced events and one unreadable element and which Dispose deletes.
 * The trace file must be fully written and closed before either test reads it, so all writing
 * happens in the constructor. Both tests read the same file: Consume filters and sanitizes it, and
 * Annotate writes the selected items to a second file that ConsumeAnnotated reads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CALVEZA.Common.Logging;
using CALVEZA.Common.Logging.Internal.Scanner;
using Xunit;

namespace CALVEZA.Common.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because this class sets
    /// the process-wide activity ID and redirects Console.Out.
    /// </summary>
    [Collection("Tracing")]
    public class XmlLogFileScannerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh, unique directory.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "scanner-" + Guid.NewGuid().ToString("N"));
        private readonly Guid _activity = Guid.NewGuid();
        private readonly XmlLogFileScanner _scanner = new XmlLogFileScanner();

        public XmlLogFileScannerTests()
        {
            Directory.CreateDirectory(_dir);
            _scanner.Filename = Path.Combine(_dir, "trace.xml");
            _scanner.AnnotatedFilename = Path.Combine(_dir, "annotated.xml");
            var listener = new XmlWriterTraceListener(_scanner.Filename);
            var source = new TraceSource("scanned", SourceLevels.All);
            source.Listeners.Clear();
            source.Listeners.Add(listener);
            // Each event traced below picks up this ID, and both tests later assert that it comes
            // back.
            Trace.CorrelationManager.ActivityId = _activity;
            source.TraceEvent(TraceEventType.Information, 1000, "work \u0001 started");
            source.TraceEvent((TraceEventType)(EventTypes.Warning | EventTypes.DurationNotExpected), 7, "careful");
            source.TraceEvent(TraceEventType.Information, 1001, "12.5");
            source.TraceEvent(TraceEventType.Error, -1, "failed");
            listener.Close();
            // An element that the parser cannot read.
            File.AppendAllText(_scanner.Filename, "<E2ETraceEvent xmlns=\"http://schemas.microsoft.com/2004/06/E2ETraceEvent\"><System/></E2ETraceEvent>");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ConsumeYieldsTheFilteredItemsSanitizedAndReportsProgress()
        {
            var output = new StringWriter();
            // Console output is captured so the progress message can be asserted, and the finally
            // block restores the original writer.
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                var all = _scanner.Consume(null).ToList();
                Assert.Equal(new[] { 1000, 7, 1001, -1 }, all.Select(item => item.Id));
                Assert.Equal("work . started", all[0].Message);
                Assert.Equal("scanned", all[0].Source);
                Assert.Equal(_activity, all[1].ActivityId);
                Assert.Equal(EventTypes.Warning | EventTypes.DurationNotExpected, all[1].EventTypes);
                Assert.Equal(DateTimeKind.Utc, all[2].DateTime.Kind);
                // Only event 7 carries the Warning flag, so the filter yields just that ID.
                Assert.Equal(new[] { 7 }, _scanner.Consume(item => item.EventTypes.HasFlag(EventTypes.Warning)).Select(item => item.Id));
            }
            finally
            {
                Console.SetOut(console);
            }
            // The count is 5 and not 4 because the unreadable element is counted even though it is
            // not yielded.
            Assert.Contains("Consume: finished after 5 items", output.ToString());
        }

        [Fact]
        public void AnnotatedItemsAreWrittenAndReadBack()
        {
            var yielded = _scanner.Annotate(item =>
            {
                // The predicate returns true only for IDs 1001 and -1, and it changes only item
                // 1001.
                if (item.Id != 1001) return item.Id == -1;
                item.Duration = 12.5;
                item.ActivityName = "work";
                return true;
            }).ToList();
            // All four items are yielded whatever the predicate returns, but only the two it
            // accepted reach the annotated file.
            Assert.Equal(4, yielded.Count);

            var read = _scanner.ConsumeAnnotated().ToList();
            Assert.Equal(new[] { 1001, -1 }, read.Select(item => item.Id));
            var annotated = read[0];
            Assert.Equal(1001, annotated.Id);
            Assert.Equal(12.5, annotated.Duration);
            Assert.Equal("work", annotated.ActivityName);
            Assert.Equal("12.5", annotated.Message);
            Assert.Equal(_activity, annotated.ActivityId);
            // Index 2 of the yielded list is item 1001, in file order 1000, 7, 1001, -1.
            Assert.Equal(yielded[2].DateTime, annotated.DateTime);
            Assert.Equal(EventTypes.Information, annotated.EventTypes);
        }
    }
}
