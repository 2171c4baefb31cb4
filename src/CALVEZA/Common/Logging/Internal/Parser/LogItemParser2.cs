/*
 * Converts between E2ETraceEvent XML elements and LogItem objects: ReadLogItem loads one element
 * and maps its System child and ApplicationData text, and WriteLogItem builds the same shape.
 * Duration and ActivityName are annotations, written whenever the item has them and read only when
 * asked for.
 */
namespace CALVEZA.Common.Logging.Internal.Parser
{
  using System;
  using System.Diagnostics;
  using System.Globalization;
  using System.Xml;
  using System.Xml.Linq;
  using Model;

  /// <summary>
  /// Reads and writes the E2ETraceEvent elements of an XML trace log.
  /// </summary>
  internal class LogItemParser2
  {
    /// <summary>
    /// Combined with a local name through the + operator to form each qualified element name.
    /// </summary>
    private static readonly XNamespace ItemNamespace = Tags.itemNamespace;
    private static readonly XNamespace SystemNamespace = Tags.systemNamespace;

    /// <summary>
    /// Turns one element into a <see cref="LogItem"/>, with its annotations when <paramref name="annotated"/>;
    /// null when the element cannot be read.
    /// </summary>
    public LogItem ReadLogItem(XmlReader reader, bool annotated)
    {
      try
      {
        XElement element = XElement.Load(reader);
        XElement system = element.Element(SystemNamespace + Tags.system);
        var logItem = new LogItem
        {
          Id = (int)uint.Parse(system.Element(SystemNamespace + Tags.eventId).Value, CultureInfo.InvariantCulture),
          EventTypes = (EventTypes)Enum.Parse(typeof(EventTypes), system.Element(SystemNamespace + Tags.subType).Attribute(Tags.name).Value),
          DateTime = DateTime.Parse(system.Element(SystemNamespace + Tags.timeCreated).Attribute(Tags.systemTime).Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
          Source = system.Element(SystemNamespace + Tags.source).Attribute(Tags.name).Value,
          ActivityId = Guid.Parse(system.Element(SystemNamespace + Tags.correlation).Attribute(Tags.activityId).Value),
          Message = element.Element(ItemNamespace + Tags.applicationData)?.Value
        };
        if (annotated)
        {
          string duration = element.Element(ItemNamespace + Tags.duration)?.Value;
          // An absent Duration element leaves null; a present but non-numeric one throws, and the
          // whole item is discarded as null.
          logItem.Duration = duration == null ? (double?)null : double.Parse(duration, CultureInfo.InvariantCulture);
          logItem.ActivityName = element.Element(ItemNamespace + Tags.activityName)?.Value;
        }
        return logItem;
      }
      catch (Exception)
      {
        // A missing part or a malformed value: the element cannot be read.
        return null;
      }
    }

    /// <summary>
    /// Writes an element of the shape that <see cref="ReadLogItem"/> reads, with the annotations the item has.
    /// </summary>
    public void WriteLogItem(XmlWriter writer, LogItem logItem)
    {
      var element = new XElement(ItemNamespace + Tags.item,
        new XElement(SystemNamespace + Tags.system,
          new XElement(SystemNamespace + Tags.eventId, ((uint)logItem.Id).ToString(CultureInfo.InvariantCulture)),
          new XElement(SystemNamespace + Tags.subType, new XAttribute(Tags.name, ((TraceEventType)logItem.EventTypes).ToString()), 0),
          new XElement(SystemNamespace + Tags.timeCreated, new XAttribute(Tags.systemTime, logItem.DateTime.ToString("o", CultureInfo.InvariantCulture))),
          new XElement(SystemNamespace + Tags.source, new XAttribute(Tags.name, logItem.Source ?? string.Empty)),
          new XElement(SystemNamespace + Tags.correlation, new XAttribute(Tags.activityId, logItem.ActivityId.ToString("B")))),
        new XElement(ItemNamespace + Tags.applicationData, logItem.Message));
      if (logItem.Duration.HasValue)
      {
        // The round-trip format keeps every bit of the double, so reading it back gives the same
        // duration.
        element.Add(new XElement(ItemNamespace + Tags.duration, logItem.Duration.Value.ToString("R", CultureInfo.InvariantCulture)));
      }
      if (logItem.ActivityName != null)
      {
        element.Add(new XElement(ItemNamespace + Tags.activityName, logItem.ActivityName));
      }
      element.WriteTo(writer);
    }
  }
}
