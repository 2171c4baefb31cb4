namespace CALVEZA.Common.Extensions
{
  using System.IO;

  public static class ExceptionExtensions
  {
    // NTSTATUS

    // Status values are 32 bit values layed out as follows:
    // 
    //  3 3 2 2 2 2 2 2 2 2 2 2 1 1 1 1 1 1 1 1 1 1
    //  1 0 9 8 7 6 5 4 3 2 1 0 9 8 7 6 5 4 3 2 1 0 9 8 7 6 5 4 3 2 1 0
    // +---+-+-+-----------------------+-------------------------------+
    // |Sev|C|R|     Facility          |               Code            |
    // +---+-+-+-----------------------+-------------------------------+
    // 
    //          
    // Severity - is a 2 bit field which represents the severity of the
    //     error with the following values (from winnt.h):
    //
    // // Values are 32 bit values layed out as follows:
    // //
    // //  3 3 2 2 2 2 2 2 2 2 2 2 1 1 1 1 1 1 1 1 1 1
    // //  1 0 9 8 7 6 5 4 3 2 1 0 9 8 7 6 5 4 3 2 1 0 9 8 7 6 5 4 3 2 1 0
    // // +---+-+-+-----------------------+-------------------------------+
    // // |Sev|C|R|     Facility          |               Code            |
    // // +---+-+-+-----------------------+-------------------------------+
    // //
    // // where
    // //
    // //     Sev - is the severity code
    // //
    // //         00 - Success
    // //         01 - Informational
    // //         10 - Warning
    // //         11 - Error
    // 
    // 
    //     C - is the Customer code flag
    // 
    //     R - is a reserved bit
    // 
    //     Facility - is the facility code
    // 
    //     Code - is the facility's status code

    public static bool IsOutOfDiskSpace(this IOException exception)
    {
      if (exception == null)
        return false;

      // Keeps the Code field only, for example 0x80070070 & 0xFFFF gives 0x70.
      int win32ResultCode = exception.HResult & 0xFFFF;

      const int ERROR_DISK_FULL = 0x27;
      const int ERROR_HANDLE_DISK_FULL = 0x70;

      return win32ResultCode == ERROR_DISK_FULL || win32ResultCode == ERROR_HANDLE_DISK_FULL;
    }

  }
}
