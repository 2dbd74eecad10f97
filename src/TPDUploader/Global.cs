using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TPDUploader
{
  static partial class Global
  {
    public static myService webService = null;
    public static myTODService webTODService = null;

    /// <summary>
    /// Builds a 5 number device id in a registry key
    /// </summary>
    /// <returns>Device ID Number</returns>
    public static string GetRegDeviceID()
    {
      const int MAX_DEVICE_ID = 25000;
      RegistryKey key;
      key = Registry.CurrentUser.OpenSubKey("Software\\GARMENIX\\TPDUploader", true);
      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey("Software\\GARMENIX\\TPDUploader");
      }
      Object storedDeviceID = key.GetValue("DeviceID");
      int deviceID = 0;
      // TickCount is milliseconds since boot. For example, 10,000,000 / 234 = 42735, and 42735 %
      // 25000 = 17735. The id is stored, so later calls return the same value.
      if (storedDeviceID == null)
      {
        // Then we need to regenerate a device ID based on the total time the machine has been on.
        // this gives us a new random deviceID generated between 0 and 25000
        deviceID = System.Environment.TickCount & Int32.MaxValue;
        deviceID = deviceID / 234;
        deviceID = deviceID % MAX_DEVICE_ID;
        key.SetValue("DeviceID", deviceID);
      }
      else
      {
        // A stored value that won't parse leaves the id at 0, which is returned as "00000".
        int.TryParse(storedDeviceID.ToString(), out deviceID );
      }

      // make sure we've closed the registry key
      key.Close();

      return deviceID.ToString().PadLeft(5,'0');
    } // GetRegDeviceID()
  }
}
