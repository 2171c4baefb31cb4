/*
 * Moves files or directories through the Windows shell's SHFileOperation API. Move fills the
 * interop structure and makes one call; missing destination directories are created without a
 * prompt, and NTFS access lists are not copied.
 */
namespace CALVEZA.Common.IO
{
  using System;
  using System.Runtime.InteropServices;

  public static class ShellFileOperation
  {
    private const uint FileOperationMove = 0x0001;
    private const ushort FileOperationFlagNoConfirmMakeDir = 0x0200; // don't ask to create a directory if it doesn't exist
    private const ushort FileOperationFlagNoCopySecurityAttribs = 0x0800; // don't copy NTFS access control lists

    public static void Move(string source, string destination)
    {
      FileOperationInfo fileOp = new FileOperationInfo
      {
        wFunc = FileOperationMove,
        pFrom = source + '\0' + '\0',
        pTo = destination + '\0' + '\0',
        fFlags = (FileOperationFlagNoConfirmMakeDir | FileOperationFlagNoCopySecurityAttribs)
      };
      SHFileOperation(fileOp);
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int SHFileOperation([In] FileOperationInfo fileOp);

    /// <summary>
    /// Field order and Unicode layout follow the native structure the API reads; as a class it is
    /// passed by reference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private class FileOperationInfo
    {
      /// <summary>
      /// Left as zero, so no owner window is given.
      /// </summary>
      public IntPtr hwnd;
      public uint wFunc;
      public string pFrom;
      public string pTo;
      public ushort fFlags;
      public bool fAnyOperationsAborted;
      public IntPtr hNameMappings;
      public string lpszProgressTitle;
    }
  }
}
