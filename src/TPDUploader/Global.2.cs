using System;
using System.Windows.Forms;
using System.Reflection;


namespace TPDUploader 
{
	class Global
	{
		/// <summary>
		/// Begin constant declarations
		/// </summary>
		public class Const
		{
			/// <summary>
			/// Max number of retries for upload
			/// </summary>
			public const int MAX_RETRIES = 2;
		}

		public static myService webService;
		public static myTODService webTODService;

		/***************************************************************************************
		** Name: GetRegDeviceID
		**
		** Purpose: this functions returns a device ID that can be used to register
		**		    a device
		**
		** Inputs:  N/A
		** Outputs: device id
		****************************************************************************************/
		public static String GetRegDeviceID()
		{
			// Prefixed with TFU_ and cut to 64 characters; for example, computer PC01 gives
			// TFU_PC01.
			String RegDeviceID = String.Format("TFU_{0}", SystemInformation.ComputerName);
			if (RegDeviceID.Length > 64)
				RegDeviceID = RegDeviceID.Substring(0, 64);
			return RegDeviceID;
		}

		/***************************************************************************************
		** Name: GetVersionInfo
		**
		** Purpose: get the assembly version info
		**
		** Inputs: N/A
		** Outputs: version info composed into a long
		****************************************************************************************/
		public static long GetVersionInfo()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			long versioninfo = version.Major;
			versioninfo = (versioninfo * 100) + version.Minor;
			versioninfo = (versioninfo * 100) + version.Revision;
			versioninfo = (versioninfo * 100) + version.Build;
			return versioninfo;
		}
	}
}
