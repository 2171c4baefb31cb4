using System;

namespace CALVEZA.Common.Logging.Internal.Model
{
    /// <summary>
    /// One trace record, with the annotations that processors add.
    /// </summary>
    public class LogItem
    {
        public string Source { get; set; }
        public EventTypes EventTypes { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
        public Guid ActivityId { get; set; }
        public DateTime DateTime { get; set; }

        /// <summary>
        /// The activity's duration in milliseconds, on a duration record.
        /// </summary>
        public double? Duration { get; set; }

        /// <summary>
        /// The name of the activity the record belongs to, where known.
        /// </summary>
        public string ActivityName { get; set; }
    }
}
