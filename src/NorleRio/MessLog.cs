/*
 * Closes the log's file writer and drops it, ignoring any error, so a later Close or Suspend does
 * nothing.
 */
using System;
using System.IO;
using System.Reflection;

namespace NorleRio
{
  public partial class MessLog
  {
    private StreamWriter m_streamWriter = null;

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
  }
}
