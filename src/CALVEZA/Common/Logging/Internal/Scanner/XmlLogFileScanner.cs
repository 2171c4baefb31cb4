/*
 * Reads log items from an XML log file and can also write a filtered copy. Scan and Annotate both
 * stream the file through a SanitizingTextReader into an XmlReader. Each item element's subtree
 * goes to LogItemParser2, and parsed items are yielded lazily. Annotate reads Filename and writes
 * the items its filter accepts to AnnotatedFilename, and ConsumeAnnotated reads that file back.
 * Filename and AnnotatedFilename must be set before enumerating.
 */
namespace CALVEZA.Common.Logging.Internal.Scanner
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Xml;
  using global::Logging.StreamOperations;
  using Model;
  using Parser;
  using static System.Diagnostics.Contracts.Contract;

  public class XmlLogFileScanner : ILogScanner, ILogFileInfo
  {
    /// <summary>
    /// Passed to SanitizingTextReader as its replacement character.
    /// </summary>
    private const char InvalidXmlCharReplacement = '.';
    private readonly LogItemParser2 _logItemParser;

    public XmlLogFileScanner()
    {
      _logItemParser = new LogItemParser2();
    }

    public string Filename { get; set; }
    public string AnnotatedFilename { get; set; }

    /// <summary>
    /// As an iterator, nothing runs, not even the scan-type check, until enumeration starts;
    /// disposing the enumerator early closes the file.
    /// </summary>
    private IEnumerable<LogItem> Scan(string filename, LogStreamOperation scanType, Func<LogItem, bool> filter)
    {
      // The Annotate mode is rejected here because writing output belongs to the Annotate method.
      if (scanType == LogStreamOperation.Annotate) throw new ArgumentException(Strings.XmlLogFileScanner_Scan_InvalidScanType);
      long logItemCounter = 0L;
      // FileShare.ReadWrite lets the log be opened while another process still has it open for
      // writing.
      using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      using (SanitizingTextReader sanitizingTextReader = new SanitizingTextReader(fileStream, InvalidXmlCharReplacement))
      {
        // Fragment conformance accepts sibling item elements with no single root; with
        // CheckCharacters off, the reader does not throw on invalid characters.
        XmlReaderSettings settings = new XmlReaderSettings
        {
          ConformanceLevel = ConformanceLevel.Fragment,
          CheckCharacters = false
        };
        using (XmlReader logXmlReader = XmlReader.Create(sanitizingTextReader, settings))
        {
          while (logXmlReader.Read())
          {
            if (logXmlReader.NodeType == XmlNodeType.Element && logXmlReader.Name == Tags.item)
            {
              XmlReader item = logXmlReader.ReadSubtree();
              // The second argument is true only when scanning the annotated file.
              LogItem logItem = _logItemParser.ReadLogItem(item, scanType == LogStreamOperation.ConsumeAnnotated);
              if (logItem != null && (filter == null || filter(logItem)))
              {
                yield return logItem;
              }
              // Every item element counts, even ones the parser returned null for or the filter
              // rejected; progress prints at 10000, 20000 and so on, with the byte position.
              logItemCounter++;
              if (logItemCounter % 10000 == 0)
              {
                Console.WriteLine(Strings.LogFileScanner_Scan_StatusUpdate, scanType, logItemCounter, fileStream.Position);
              }
            }
          }
        }
      }
      // Printed only when enumeration runs to the end.
      Console.WriteLine(Strings.LogFileScanner_Scan_StatusFinished, scanType, logItemCounter);
    }

    /// <summary>
    /// Every parsed item is yielded whatever the filter says; the filter only picks which items are
    /// written. An item is written only after the caller asks for the next one, so stopping early
    /// leaves it unwritten.
    /// </summary>
    public IEnumerable<LogItem> Annotate(Func<LogItem, bool> filter)
    {
      long logItemCounter = 0L;
      using (FileStream logFileStream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      using (SanitizingTextReader logSanitizingTextReader = new SanitizingTextReader(logFileStream, InvalidXmlCharReplacement))
      using (FileStream outputFileStream = new FileStream(AnnotatedFilename, FileMode.Create, FileAccess.Write, FileShare.None))
      {
        XmlReaderSettings logSettings = new XmlReaderSettings
        {
          ConformanceLevel = ConformanceLevel.Fragment,
          CheckCharacters = false
        };
        XmlWriterSettings outputSettings = new XmlWriterSettings
        {
          ConformanceLevel = ConformanceLevel.Fragment,
          CheckCharacters = false
        };
        using (XmlReader logXmlReader = XmlReader.Create(logSanitizingTextReader, logSettings))
        using (XmlWriter outputXmlWriter = XmlWriter.Create(outputFileStream, outputSettings))
        {
          while (logXmlReader.Read())
          {
            if (logXmlReader.NodeType == XmlNodeType.Element && logXmlReader.Name == Tags.item)
            {
              XmlReader item = logXmlReader.ReadSubtree();
              LogItem logItem = _logItemParser.ReadLogItem(item, false);
              if (logItem != null)
              {
                yield return logItem;
                if (filter == null || filter(logItem))
                {
                  _logItemParser.WriteLogItem(outputXmlWriter, logItem);
                }
              }
              logItemCounter++;
              if (logItemCounter % 10000 == 0)
              {
                Console.WriteLine(Strings.XmlLogFileScanner_Annotate_StatusUpdate, logItemCounter, logFileStream.Position);
              }
            }
          }
          // Pushes buffered output to disk; reached only if enumeration completes.
          outputXmlWriter.Flush();
        }
      }
      Console.WriteLine(Strings.XmlLogFileScanner_Annotate_StatusFinished, logItemCounter);
    }

    public IEnumerable<LogItem> Consume(Func<LogItem, bool> filter)
    {
      return Scan(Filename, LogStreamOperation.Consume, filter);
    }

    public IEnumerable<LogItem> ConsumeAnnotated()
    {
      // Reads the annotated output with no filter, so every item parsed from it is returned.
      return Scan(AnnotatedFilename, LogStreamOperation.ConsumeAnnotated, null);
    }
  }
}
