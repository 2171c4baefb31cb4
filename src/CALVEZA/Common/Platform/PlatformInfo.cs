using System.Management;

namespace CALVEZA.Common.Platform
{
  /// <summary>
  ///   Provides static methods for retrieving a serial number from a specific drive, Mac address, and Cpu id.
  /// </summary>
  public static class PlatformInfo
  {
    /// <summary>
    ///   Returns the serial number of the specified drive.
    /// </summary>
    /// <param name="driveLetter">
    ///   The drive letter in which to retrieve the serial number.
    /// </param>
    public static string GetVolumeSerial(char driveLetter)
    {
      // The device id takes the form "C:", so only the letter is passed in.
      var disk = new ManagementObject($"win32_logicaldisk.deviceid=\"{driveLetter}:\"");

      disk.Get();

      // Throws if the drive has no serial number, since the property value is then null.
      return disk["VolumeSerialNumber"].ToString();
    }

    /// <summary>
    ///   Gets the Mac address of the computer's network adapter.
    /// </summary>
    public static string GetMacAddress()
    {
      const string result = ":";
      const string wmi = "Win32_NetworkAdapterConfiguration";

      var mc = new ManagementClass(wmi);

      var moc = mc.GetInstances();

      var macAddress = string.Empty;

      // Every instance is disposed, including those after the first match, so the loop is never
      // cut short.
      foreach (ManagementObject mo in moc)
      {
        if (macAddress == string.Empty)
        {
          // Only adapters with IP enabled count; the first one found wins, and the result stays
          // empty if none qualify.
          if ((bool) mo["IPEnabled"])
          {
            macAddress = mo["MacAddress"].ToString();
          }
        }

        mo.Dispose();
      }

      // Colons are stripped, so an address like 00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E.
      return macAddress.Replace(result, string.Empty);
    }

    /// <summary>
    ///   Gets the Cpu ID of the computer.
    /// </summary>
    public static string GetCpuId()
    {
      var cpuInfo = string.Empty;

      var mc = new ManagementClass("win32_processor");

      var moc = mc.GetInstances();

      foreach (ManagementObject mo in moc)
      {
        // Only the first processor's id is kept; the rest are just disposed.
        if (cpuInfo == string.Empty)
        {
          cpuInfo = mo.Properties["processorID"].Value.ToString();
        }

        mo.Dispose();
      }

      return cpuInfo;
    }
  }
}
