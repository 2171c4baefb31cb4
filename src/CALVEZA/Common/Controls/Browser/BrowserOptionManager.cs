/*
 * Declares WinINet's InternetSetOption for managed callers. With SetLastError set,
 * Marshal.GetLastWin32Error gives the failure code after a false return.
 */
using System;
using System.Runtime.InteropServices;

namespace CALVEZA.Common.Controls.Browser
{
  /// <summary>
  ///   P/Invoke of WinINet's option calls.
  /// </summary>
  public static class BrowserOptionManager
  {
    [DllImport("wininet.dll", SetLastError = true)]
    public static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);
  }
}
