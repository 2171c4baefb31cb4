namespace CALVEZA.Common.Logging.Internal
{
    internal static class Names
    {
        public const string Tracing_ActivityTrace = "CALVEZA.Common.ActivityTrace";
        public const string Tracing_AggregatedActivityTrace = "CALVEZA.Common.AggregatedActivityTrace";

        /// <summary>
        /// The streaming listener's name and the file of activity names in <see cref="TracerFactory.LogPath"/>.
        /// </summary>
        public const string Activity_FullName = "CALVEZA.Common.ActivityNames.txt";

        /// <summary>
        /// The event ids of an activity's Start event and of its duration record.
        /// </summary>
        public const int StartEventId = 1000;
        public const int DurationEventId = 1001;
    }
}
