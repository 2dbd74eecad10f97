using System;
using System.IO;
using System.Reflection;

namespace NorleRio
{
  /// <summary>
  /// Writes timestamped lines to one log file per weekday. The extension is the weekday's first
  /// three letters, so at most seven files exist.
  /// </summary>
  public class MessLog
  {
    private StreamWriter m_streamWriter = null;
    private string m_fileName = string.Empty;
    private string m_day = string.Empty;

    public static String ApplicationPath()
    {
      String name = Assembly.GetExecutingAssembly().Location;
      String path = Path.GetDirectoryName(name);
      return path;

    }

    public MessLog(String fileName)
    {
      m_fileName = fileName;
      if (!Path.IsPathRooted(fileName))
        m_fileName = ApplicationPath()+"\\"+fileName;
      String dir = Path.GetDirectoryName(m_fileName);
      try
      {
        if (!Directory.Exists(dir))
        {
          Directory.CreateDirectory(dir);
        }
      }
      catch
      {
      }
      // For example, "log\TPDUploader.log" opened on a Monday becomes "log\TPDUploader.mon".
      String ext = "." + DateTime.Now.DayOfWeek.ToString().Substring(0, 3).ToLower();
      m_day = DateTime.Now.DayOfWeek.ToString();
      m_fileName = Path.ChangeExtension(m_fileName, ext);
      
    }

    public void Suspend()
    {
      Close();
    }

    public void Close()
    {
      try
      {
        if (m_streamWriter != null)
        {
          m_streamWriter.Close();
          m_streamWriter = null;
        }
      }
      catch
      {
      }
    }

    ~MessLog()
    {
      Close();
    }

    public void Flush(String mess)
    {
      // Every failure is swallowed, so logging never throws into the caller.
      try
      {
        String thisDay = DateTime.Now.DayOfWeek.ToString();
        if (m_streamWriter == null || thisDay != m_day)
        {
          if (m_streamWriter != null)
            Close();
          String ext = DateTime.Now.DayOfWeek.ToString().Substring(0,3).ToLower();
          String newFileName = Path.ChangeExtension(m_fileName, "." + ext);
          // An existing file for the weekday is deleted first. On IOException its attributes are
          // reset and the delete is retried once.
          if (File.Exists(newFileName))
          {
            try
            {
              File.Delete(newFileName);
            }
            catch(IOException)
            {
              try
              {
                FileInfo fInfo = new FileInfo(newFileName);
                fInfo.Attributes = FileAttributes.Normal;
                File.Delete(newFileName);
              }
              catch
              {
              }  
            }
          }
          
          m_streamWriter = new StreamWriter(newFileName);
        }
        TimeSpan span = DateTime.Now.TimeOfDay;
        // For example, 14:05:09 on 1 February gives day 32 and 50709 seconds, stamped as "    32-
        // 50709".
        int secsSinceMidnight = (3600 * span.Hours) + (60 * span.Minutes) + span.Seconds;
        String stamp = String.Format("{0,6:d}-{1,6:d}",DateTime.Now.DayOfYear,secsSinceMidnight);
        m_streamWriter.WriteLine(stamp+" "+mess);
        m_streamWriter.Flush();
      }
      catch
      {
      }
    }
  }
}
