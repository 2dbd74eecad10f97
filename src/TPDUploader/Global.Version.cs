using System;
using System.Windows.Forms;
using System.Reflection;


namespace TPDUploader 
{
	partial class Global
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
			versioninfo = (versioninfo * 100) + version.Build;
			versioninfo = (versioninfo * 100) + version.Revision;
			return versioninfo;
		}
	}
}
