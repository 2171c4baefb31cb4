namespace CALVEZA.Common.Logging.Internal.Scanner
{
  /// <summary>
  /// The scanner's messages.
  /// </summary>
  internal static class Strings
  {
    public const string XmlLogFileScanner_Scan_InvalidScanType = "Annotate cannot be used to scan a log; call Annotate instead.";
    /// <summary>{0} the operation, {1} items read, {2} the stream position.</summary>
    public const string LogFileScanner_Scan_StatusUpdate = "{0}: {1} items read, at byte {2}";
    /// <summary>{0} the operation, {1} items read.</summary>
    public const string LogFileScanner_Scan_StatusFinished = "{0}: finished after {1} items";
    /// <summary>{0} items read, {1} the stream position.</summary>
    public const string XmlLogFileScanner_Annotate_StatusUpdate = "Annotate: {0} items read, at byte {1}";
    /// <summary>{0} items read.</summary>
    public const string XmlLogFileScanner_Annotate_StatusFinished = "Annotate: finished after {0} items";
  }
}
