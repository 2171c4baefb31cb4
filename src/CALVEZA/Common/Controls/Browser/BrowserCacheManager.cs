using System;
using CALVEZA.Common.Interop.Constants;

namespace CALVEZA.Common.Controls.Browser
{
  /// <summary>
  ///   Provides static methods for manipulating the browser's cache.
  /// </summary>
  public static class BrowserCacheManager
  {
    /// <summary>
    ///   Clears the internet caches of the browser.
    /// </summary>
    public static void ClearCaches()
    {
      // The option value must live in a local so its address can be passed; four bytes matches the
      // size argument below.
      var options = InternetOption.ConnectRetries;

      unsafe
      {
        var optionsPointer = new IntPtr(&options);

        try
        {
          // Any failure from the call is swallowed, so clearing the cache never throws to the
          // caller.
          BrowserOptionManager.InternetSetOption(IntPtr.Zero, 81, optionsPointer, 4);
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
