/*
 * Holds the element, attribute and namespace names that LogItemParser2 uses to read and write
 * trace events; Duration and ActivityName sit in the item namespace beside ApplicationData.
 */
namespace CALVEZA.Common.Logging.Internal.Parser
{
  /// <summary>
  /// The names in the XML that XmlWriterTraceListener writes, and the annotations.
  /// </summary>
  internal static class Tags
  {
    public const string item = "E2ETraceEvent";
    public const string itemNamespace = "http://schemas.microsoft.com/2004/06/E2ETraceEvent";
    public const string system = "System";
    public const string systemNamespace = "http://schemas.microsoft.com/2004/06/windows/eventlog/system";
    /// <summary>
    /// Changing a value here changes both reading and writing, so logs written with the old names
    /// are no longer read.
    /// </summary>
    public const string eventId = "EventID";
    public const string subType = "SubType";
    public const string name = "Name";
    public const string timeCreated = "TimeCreated";
    public const string systemTime = "SystemTime";
    public const string source = "Source";
    public const string correlation = "Correlation";
    public const string activityId = "ActivityID";
    public const string applicationData = "ApplicationData";
    public const string duration = "Duration";
    public const string activityName = "ActivityName";
  }
}
