/*
 * Checks the concurrent trace listeners by tracing 100 events from four parallel workers, each
 * event under its own activity id. It then reads what each listener left on disk: plain text after
 * a flush, one delimited line per event, or zipped XML that keeps the log from an earlier run.
 * xUnit creates a new instance per test, so each test gets its own temp directory, which Dispose
 * deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CALVEZA.Common.Logging.TraceListeners;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class ConcurrentTraceListenerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "listeners-" + Guid.NewGuid().ToString("N"));

        public ConcurrentTraceListenerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Traces 4 threads of 25 events each, every one under an activity id of its own, and gives back each
        /// event's activity id and calling thread; the caller closes the source.
        /// </summary>
        private static TraceSource TraceFromThreads(TraceListener listener, string message, out (Guid Activity, int Thread)[] events)
        {
            var source = new TraceSource("concurrent", SourceLevels.All);
            source.Listeners.Clear();
            source.Listeners.Add(listener);
            // An out parameter cannot be captured by the lambda, hence the local alias. Each slot
            // is written by exactly one iteration, so no lock is needed.
            var traced = events = new (Guid, int)[100];
            Parallel.For(0, 4, thread =>
            {
                for (int i = 0; i < 25; i++)
                {
                    // Slots 0 to 99 map one-to-one onto event ids, so a line's id leads back to
                    // its caller's thread and activity.
                    int n = thread * 25 + i;
                    traced[n] = (Guid.NewGuid(), Thread.CurrentThread.ManagedThreadId);
                    // The activity id is set before tracing so the listener sees this event's id.
                    // Parallel.For may run several iterations on one thread, which is why the
                    // thread id is recorded per event.
                    Trace.CorrelationManager.ActivityId = traced[n].Activity;
                    source.TraceEvent(TraceEventType.Warning, n, message, n);
                }
            });
            return source;
        }

        [Fact]
        public void LogWriterWritesEveryEventAsPlainTextOnFlush()
        {
            string file = Path.Combine(_dir, "plain.log");
            TraceSource source = TraceFromThreads(new ConcurrentLogWriter(file, "plain"), "event {0}", out _);
            // The source is flushed before reading. The listener still holds the file open, so the
            // stream must share read and write access.
            source.Flush();
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string text = reader.ReadToEnd();
                Assert.All(Enumerable.Range(0, 100), n => Assert.Contains($"event {n}" + Environment.NewLine, text));
            }
            source.Close();
        }

        [Fact]
        public void DelimitedListenerWritesOneEscapedLinePerEventWithItsCallersThreadAndActivityId()
        {
            string file = Path.Combine(_dir, "delimited.log");
            // Closing the source releases the file before ReadAllLines runs.
            TraceFromThreads(new ConcurrentDelimitedListTraceListener(file, "delimited"), "line {0}\r\nnext", out var events).Close();
            string[] lines = File.ReadAllLines(file);
            // Each message contains a CR LF, so exactly 100 lines shows the line break was escaped
            // and not written raw.
            Assert.Equal(100, lines.Length);
            foreach (string line in lines)
            {
                // With fields split on ';', field 2 holds the event id, field 3 the quoted escaped
                // message, field 7 the quoted caller thread id, and the last field the activity id
                // in N format without quotes.
                string[] fields = line.Split(';');
                int n = int.Parse(fields[2]);
                Assert.Equal($"\"line {n}%CR%%EOL.SEQ%next\"", fields[3]);
                Assert.Equal($"\"{events[n].Thread}\"", fields[7]);
                Assert.Equal(events[n].Activity.ToString("N"), fields.Last());
            }
        }

        [Fact]
        public void XmlListenerWritesAZipAndKeepsAnExistingLog()
        {
            string file = Path.Combine(_dir, "trace.log");
            // Both runs use the same path, so the second run must not lose the first run's log.
            for (int run = 0; run < 2; run++)
            {
                var listener = new CompressingConcurrentXmlWriterTraceListener(file, "xml");
                TraceFromThreads(listener, "xml {0}", out _).Close();
                listener.Dispose();
            }

            // Afterwards the directory must hold exactly two files, both zips, one of them named
            // after the log plus .zip.
            string[] zips = Directory.GetFiles(_dir);
            Assert.Equal(2, zips.Length);
            Assert.Contains(file + ".zip", zips);
            foreach (string zip in zips)
            {
                using (var archive = ZipFile.OpenRead(zip))
                {
                    var entry = Assert.Single(archive.Entries);
                    // The single entry is named after the zip without its .zip extension, so
                    // trace.log.zip holds trace.log.
                    Assert.Equal(Path.GetFileNameWithoutExtension(zip), entry.Name);
                    using (var reader = new StreamReader(entry.Open()))
                    {
                        // The entry holds E2ETraceEvent elements with no root element, so it is
                        // wrapped before parsing. Each zip holds only its own run's 100 events.
                        var events = XElement.Parse("<log>" + reader.ReadToEnd() + "</log>").Elements().ToList();
                        Assert.Equal(100, events.Count);
                        Assert.All(events, e => Assert.Equal("E2ETraceEvent", e.Name.LocalName));
                    }
                }
            }
        }
    }
}
