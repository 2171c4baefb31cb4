namespace CALVEZA.Common
{
    /// <summary>
    /// The library's process-wide settings.
    /// </summary>
    public class Settings
    {
        public static Settings Singleton { get; } = new Settings();

        /// <summary>
        /// While set, statistics ignore the items they are given, so that JIT warm-up runs are not counted.
        /// </summary>
        public bool PreHeatJit { get; set; }
    }
}
