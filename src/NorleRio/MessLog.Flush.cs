/*
 * Buffers timestamped log lines in memory, since the class is itself an ArrayList, and appends
 * them to a text file when Flush is called, when the buffer reaches maxItems, or when the object
 * is finalized. Each constructor sets the mode flags and then calls startMessL, which resolves the
 * path and picks the target file. With OnePerDay the file name carries a day number, so files
 * rotate, and with OverWrite a file is started afresh when its day comes round again. A version
 * line heads each fresh file unless the start message is suppressed.
 */
using System;
using System.Reflection;
using System.IO;

namespace NorleRio
{
	public partial class MessLog: System.Collections.ArrayList
	{
		#region "Local Data"
		/// <summary>
		/// 24-hour time with milliseconds, then day/month/two-digit year, prefixed to every stored
		/// entry.
		/// </summary>
		const string DATEFORMAT = "HH:mm:ss.fff dd/MM/yy";

		private string fLogFileName;
		private string fLogPath;

		private bool OverWrite = false;
		private bool OnePerDay = false;
		private bool FullMonth = false;
		private bool noStartMsg = false;

		/// <summary>
		/// Day number of the current daily file, set by GetDtFileName and compared in iFlush to
		/// detect a new day.
		/// </summary>
		private int LDayOfWeek = -1;
	
		/// <summary>
		/// When positive, Add writes the buffer out once Count reaches this value; zero or less
		/// keeps entries until Flush.
		/// </summary>
		public int maxItems = 250;

		private string OpenFile;

		private bool AddVersion = true;

		#endregion

		private void startMessL ()
		{
			if (fLogFileName.Length == 0) fLogFileName = "Messages.log";
			// A name that starts with neither a backslash nor a drive letter and colon is
			// relative, so the application folder is prefixed, e.g. "Messages.log" becomes that
			// folder plus "Messages.log".
			if ((!fLogFileName.StartsWith ("\\")) && (fLogFileName.Substring(1,1) != ":"))
			{
				fLogFileName = ApplicationPath () + fLogFileName;
			}
			fLogFileName=System.IO.Path.GetFullPath (fLogFileName);
			fLogPath = System.IO.Path.GetDirectoryName (fLogFileName);
			if (OnePerDay)
				OpenFile = GetDtFileName ();
			else
			{
				OpenFile = fLogFileName;
				if (OverWrite && myFile.Exists (OpenFile)) myFile.Delete (OpenFile);
			}

			try
			{
				if (!myDirectory.Exists (System.IO.Path.GetDirectoryName (OpenFile))) myDirectory.Create (System.IO.Path.GetDirectoryName (OpenFile));
			}
			catch {}

			if (!noStartMsg) Add ("Start Log");
			// The version line is tied to the start message, so noStartMsg suppresses both.
			AddVersion = !noStartMsg;
		}

		public MessLog(String FileName)
		{
			fLogFileName = FileName;
			OverWrite=true;
			OnePerDay=true;
			FullMonth=false;
			noStartMsg=false;
			startMessL();
		}

		public MessLog(String FileName, bool noLeadMsg)
		{
			fLogFileName = FileName;
			OverWrite=true;
			OnePerDay=true;
			FullMonth=false;
			noStartMsg=noLeadMsg;
			startMessL();
		}
	
		public MessLog (String FileName, bool OverWr, bool OnePD, bool KeepMonth)
		{
			fLogFileName = FileName;
			FullMonth=KeepMonth;
			OverWrite=OverWr;
			OnePerDay=OnePD;
			noStartMsg=false;
			startMessL ();
		}
	
		public MessLog (String FileName, bool OverWr, bool OnePD, bool KeepMonth, bool noLeadMsg)
		{
			fLogFileName = FileName;
			FullMonth=KeepMonth;
			OverWrite=OverWr;
			OnePerDay=OnePD;
			noStartMsg=noLeadMsg;
			startMessL ();
		}
		~MessLog ()
		{
			// Writes whatever is still buffered, adding "End Log" unless start messages are
			// suppressed.
			if (!noStartMsg) Flush("End Log");
			else Flush("");
		}

		public override int Add(object mess)
		{
			int ret = base.Add(System.DateTime.Now.ToString(DATEFORMAT) + " - " + mess);
			if (maxItems > 0)
			{
				if (Count >= maxItems)
				{
					// Returns 0 because the flush clears the list, so the index from base.Add no
					// longer points at the entry.
					iFlush("");
					ret = 0;
				}
			}
			return(ret);
		}

		//*   flush the log to disk
		public void Flush(String msg)
		{
			iFlush(msg);
		}

		/*
		 *   flush the log to disk
		 */
		public void Flush()
		{
			iFlush("");
		}

		/*
		 *   flush the log to disk
		 */
		private void iFlush(String msg)
		{
			// Add can itself trigger a nested flush when the buffer is full; the outer flush then
			// writes what remains.
			if (msg.Length > 0) Add(msg);
			if (Count > 0)
			{
				int LToDayOfWeek;
				
				if (OnePerDay)
				{
					// Same day key as GetDtFileName: day of month, or weekday with Sunday as 1 and
					// Saturday as 7.
					if (FullMonth) LToDayOfWeek = System.DateTime.Now.Day;
					else LToDayOfWeek = (int)( System.DateTime.Now.DayOfWeek)+1;
					if (LDayOfWeek != LToDayOfWeek)
					{
						OpenFile = GetDtFileName ();
						if (OverWrite)
						{
							if (myFile.Exists (OpenFile)) myFile.Delete (OpenFile);
							AddVersion=!noStartMsg;
						}
					}
				}
				
				try
				{
					// OpenOrCreate followed by the seek to the end makes every flush append.
					System.IO.FileStream fS = new System.IO.FileStream(OpenFile, System.IO.FileMode.OpenOrCreate);
					try
					{
						System.IO.StreamWriter sW = new System.IO.StreamWriter(fS);
						try
						{
							fS.Seek(0, System.IO.SeekOrigin.End);
							if (AddVersion) 
							{
								try
								{
									sW.WriteLine(".....................  Version - " +  Assembly.GetExecutingAssembly().GetName().Version.ToString());
								}
								catch {}
								AddVersion=false;
							}
							for (int i=0;i<Count;i++) sW.WriteLine (this[i]);
							// Cleared only after every line is written; if writing throws, the
							// empty catch below keeps the entries for the next flush.
							Clear();
						}
						finally
						{
							sW.Close();
						}
					}
					finally
					{
						fS.Close();
					}
					
				}
				catch
				{
				}
			
			}
		}

		public String GetDtFileName()
		{
		
			string LExtension = System.IO.Path.GetExtension(fLogFileName);
			if (FullMonth) LDayOfWeek = System.DateTime.Now.Day;
			else LDayOfWeek = (int)(System.DateTime.Now.DayOfWeek)+1;
			// For "C:\logs\Messages.log" on a Wednesday without FullMonth the result is
			// "C:\logs\Messages4.log".
			return (fLogPath + "\\" + System.IO.Path.GetFileNameWithoutExtension (fLogFileName) + LDayOfWeek +LExtension);
		}

		public static string ApplicationPath  ()
		{
			string LRes = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
			int ilastp = LRes.LastIndexOf ("/");
			if (ilastp >= 0) LRes= LRes.Replace ('/', System.IO.Path.DirectorySeparatorChar);
			if (LRes.ToLower().StartsWith ("file:"))
			{
				LRes = LRes.Substring (5);
				ilastp = LRes.IndexOf (":");
				if (ilastp >= 0) LRes = LRes.Substring (ilastp-1);
			}
			ilastp = LRes.LastIndexOf (System.IO.Path.DirectorySeparatorChar);
			if (ilastp == -1) LRes = "";
			else LRes = LRes.Remove (ilastp+1, LRes.Length-ilastp-1);
			if (LRes.ToLower().EndsWith ("\\bin\\")) LRes = LRes.Substring (0, LRes.Length-4);
			return (LRes);
		}


	}
}
