using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal.Processor
{
    /// <summary>
    /// Joins each duration record to the name of its activity, taken from the activity's Start event.
    /// </summary>
    internal class StreamingDurationProcessor : ILogStreamProcessor, ILogStreamAnnotator
    {
        private readonly Dictionary<Guid, string> _activityNames = new Dictionary<Guid, string>();
        private readonly HashSet<string> _writtenNames = new HashSet<string>();
        private readonly Stream _activityNameStream;

        /// <param name="activityNameStream">Receives each new activity name as a line while <see cref="TracerFactory.LogPath"/> is set.</param>
        public StreamingDurationProcessor(Stream activityNameStream)
        {
            _activityNameStream = activityNameStream;
        }

        public void Consume(LogItem logItem)
        {
            if (logItem.Id != Names.StartEventId) return;

            _activityNames[logItem.ActivityId] = logItem.Message;
            if (TracerFactory.LogPath != null && _writtenNames.Add(logItem.Message))
            {
                byte[] line = Encoding.UTF8.GetBytes(logItem.Message + Environment.NewLine);
                _activityNameStream.Write(line, 0, line.Length);
            }
        }

        public void Annotate(LogItem logItem)
        {
            if (logItem.Id != Names.DurationEventId) return;

            logItem.Duration = double.Parse(logItem.Message, CultureInfo.InvariantCulture);
            if (_activityNames.TryGetValue(logItem.ActivityId, out string name))
            {
                logItem.ActivityName = name;
                // An activity has one duration, so its name is no longer needed.
                _activityNames.Remove(logItem.ActivityId);
            }
        }
    }
}
