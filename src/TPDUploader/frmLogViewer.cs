using System;
using System.Windows.Forms;
using IO = System.IO;

namespace TPDUploader
{
  public partial class frmLogViewer : Form
  {
    /// <summary>
    /// The log file to show and the weekday it belongs to, set by frmMain.ViewLog.
    /// </summary>
    public String fileName = String.Empty;
    public DayOfWeek fileDay = DayOfWeek.Sunday;

    public frmLogViewer()
    {
      InitializeComponent();
    }

    /// <summary>
    /// A day with no log file says so in the window instead of throwing.
    /// </summary>
    private void frmLogViewer_Load(object sender, EventArgs e)
    {
      Text = "Log - " + fileDay.ToString();
      if (IO.File.Exists(fileName))
        txtLog.Lines = IO.File.ReadAllLines(fileName);
      else
        txtLog.Text = String.Format("There is no log for {0} ({1}).", fileDay, fileName);
    }
  }
}
