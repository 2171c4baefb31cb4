/*
 * Wraps a UTF-8 stream in a TextReader that replaces each character XML 1.0 does not allow, and
 * each unpaired surrogate, with a chosen character, so an XML reader can take a damaged log. Read
 * decides pairing by peeking ahead after a high surrogate, and the buffer overload calls Read once
 * per character.
 */
namespace CALVEZA.Common.Logging.Internal.Scanner
{
  using System.IO;
  using System.Text;

  /// <summary>
  /// Reads UTF-8 text and puts the replacement for every character that XML 1.0 forbids.
  /// </summary>
  internal class SanitizingTextReader : TextReader
  {
    private readonly StreamReader _reader;
    private readonly char _replacement;
    /// <summary>
    /// Set when a high surrogate was returned because the next character is a low one; the
    /// following Read consumes that flag.
    /// </summary>
    private bool _lowSurrogateExpected;

    public SanitizingTextReader(Stream stream, char replacement)
    {
      _reader = new StreamReader(stream, Encoding.UTF8);
      _replacement = replacement;
    }

    private static bool IsXmlChar(char c)
    {
      return c == '\t' || c == '\n' || c == '\r' || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD);
    }

    public override int Peek()
    {
      int c = _reader.Peek();
      // Peek passes any surrogate through unchecked, so for an unpaired one it can differ from
      // what the next Read returns.
      return c < 0 || char.IsSurrogate((char)c) || IsXmlChar((char)c) ? c : _replacement;
    }

    public override int Read()
    {
      int c = _reader.Read();
      if (c < 0) return c;

      char ch = (char)c;
      if (char.IsHighSurrogate(ch))
      {
        // Only a whole surrogate pair stands for a character.
        int next = _reader.Peek();
        _lowSurrogateExpected = next >= 0 && char.IsLowSurrogate((char)next);
        return _lowSurrogateExpected ? c : _replacement;
      }
      if (char.IsLowSurrogate(ch))
      {
        bool paired = _lowSurrogateExpected;
        _lowSurrogateExpected = false;
        return paired ? c : _replacement;
      }
      return IsXmlChar(ch) ? c : _replacement;
    }

    public override int Read(char[] buffer, int index, int count)
    {
      int read = 0;
      while (read < count)
      {
        int c = Read();
        if (c < 0) break;
        buffer[index + read++] = (char)c;
      }
      return read;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) _reader.Dispose();
      base.Dispose(disposing);
    }
  }
}
