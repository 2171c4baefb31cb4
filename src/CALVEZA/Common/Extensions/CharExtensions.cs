/*
 * Classifies characters as ASCII letters or digits using plain range checks.
 */
namespace CALVEZA.Common.Extensions
{
  public static class CharExtensions
  {
    /// <summary>
    /// Only 'a'–'z' and 'A'–'Z' count, so accented letters such as 'é' return false, unlike
    /// char.IsLetter.
    /// </summary>
    public static bool IsLatinLetter(this char character)
      => character >= 'a' && character <= 'z' || character >= 'A' && character <= 'Z';

    public static bool IsLatinDigit(this char character)
      => character >= '0' && character <= '9';

    public static bool IsLatinLetterOrDigit(this char character) => IsLatinLetter(character) || IsLatinDigit(character);

  }
}
