using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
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
        /// Traces 4 threads of 25 events each, every one under an activity id of its own, then disposes the listener.
        /// </summary>
        private static Guid[] TraceFromThreads(TraceListener listener, string message)
        {
            var source = new TraceSource("concurrent", SourceLevels.All);
            source.Listeners.Clear();
            source.Listeners.Add(listener);
            var activities = new Guid[100];
            Parallel.For(0, 4, thread =>
            {
                for (int i = 0; i < 25; i++)
                {
                    int n = thread * 25 + i;
                    Trace.CorrelationManager.ActivityId = activities[n] = Guid.NewGuid();
                    source.TraceEvent(TraceEventType.Warning, n, message, n);
                }
            });
            listener.Dispose();
            return activities;
        }

        [Fact]
        public void LogWriterWritesEveryEventAsPlainText()
        {
            string file = Path.Combine(_dir, "plain.log");
            TraceFromThreads(new ConcurrentLogWriter(file, "plain"), "event {0}");
            string text = File.ReadAllText(file);
            Assert.All(Enumerable.Range(0, 100), n => Assert.Contains($"event {n}" + Environment.NewLine, text));
        }

        [Fact]
        public void DelimitedListenerWritesOneEscapedLinePerEventWithItsActivityId()
        {
            string file = Path.Combine(_dir, "delimited.log");
            Guid[] activities = TraceFromThreads(new ConcurrentDelimitedListTraceListener(file, "delimited"), "line {0}\r\nnext");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(100, lines.Length);
            foreach (string line in lines)
            {
                string[] fields = line.Split(';');
                int n = int.Parse(fields[2]);
                Assert.Equal($"\"line {n}%CR%%EOL.SEQ%next\"", fields[3]);
                Assert.Equal(activities[n].ToString("N"), fields.Last());
            }
        }

        [Fact]
        public void XmlListenerWritesAZipAndKeepsAnExistingLog()
        {
            string file = Path.Combine(_dir, "trace.log");
            File.WriteAllText(file, "earlier log");
            TraceFromThreads(new CompressingConcurrentXmlWriterTraceListener(file, "xml"), "xml {0}");

            Assert.Equal("earlier log", File.ReadAllText(file));
            string zip = Assert.Single(Directory.GetFiles(_dir, "trace.*.log.zip"));
            using (var archive = ZipFile.OpenRead(zip))
            {
                var entry = Assert.Single(archive.Entries);
                Assert.Equal(Path.GetFileNameWithoutExtension(zip), entry.Name);
                using (var reader = new StreamReader(entry.Open()))
                {
                    var events = XElement.Parse("<log>" + reader.ReadToEnd() + "</log>").Elements().ToList();
                    Assert.Equal(100, events.Count);
                    Assert.All(events, e => Assert.Equal("E2ETraceEvent", e.Name.LocalName));
                }
            }
            Assert.False(File.Exists(Path.Combine(_dir, Path.GetFileNameWithoutExtension(zip))));
        }
    }
}
