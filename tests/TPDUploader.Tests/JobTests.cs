/*
 * Drives frmMain end to end through the App helpers. Each test opens the form with App.Main inside
 * a using block. It then feeds the form export files through App.Upload, or reaches private timer
 * and menu handlers by name. Finally it checks the requests recorded by App.Stub, the folders
 * under App.Dir, the status lines and the saved settings. The tests share process-wide state:
 * Global.webService, Global.webTODService, MyAppSettings.Default and the files on disk. Several
 * tests therefore clear or restore what they rely on before asserting.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace TPDUploader.Tests
{
  /// <summary>
  /// One test a job, through frmMain as the program joins it, against the stand-in services.
  /// </summary>
  public class JobTests
  {
    [Fact]
    public void Start_LoadMakesFoldersAndServiceClients()
    {
      // Removes the three folders first, so the checks below can only pass if opening the form
      // creates them again.
      foreach (String d in new[] { "pending", "errors", "work" })
        if (Directory.Exists(App.Dir + "/" + d))
          Directory.Delete(App.Dir + "/" + d, true);
      // Clearing both clients means the Url checks prove that opening the form built new clients
      // aimed at App.Stub.Url.
      Global.webService = null;
      Global.webTODService = null;
      using (frmMain f = App.Main())
      {
        Assert.True(f.Visible);
        foreach (String d in new[] { "pending", "errors", "work" })
          Assert.True(Directory.Exists(App.Dir + "/" + d), d);
        Assert.Equal(App.Stub.Url, Global.webService.Url);
        Assert.Equal(App.Stub.Url, Global.webTODService.Url);
      }
    }

    [Fact]
    public void Minimise_HidesToTray_DoubleClickRestores()
    {
      using (frmMain f = App.Main())
      {
        // Minimising should hide the form to the tray; App.Pump is given the state to wait for,
        // because the hide follows a window event rather than the assignment itself.
        f.WindowState = FormWindowState.Minimized;
        App.Pump(() => !f.Visible);
        Assert.False(f.Visible);
        Assert.True(App.Field<NotifyIcon>(f, "notifyIcon").Visible);
        // The double-click handler is private, so it is invoked by name with a left-button,
        // two-click event.
        App.Call(f, "notifyIcon_MouseDoubleClick", f, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        App.Pump(() => f.WindowState == FormWindowState.Normal);
        Assert.True(f.Visible);
        Assert.Equal(FormWindowState.Normal, f.WindowState);
      }
    }

    [Fact]
    public void Upload_SendsEachStopWithItsPackagesAndEachLocationsScans()
    {
      using (frmMain f = App.Main())
      {
        // The export holds delivery stop 1 with T1 and T2, an empty line, a fully quoted stop,
        // pickup stop 2 with T3, and three scans with LOC2 listed first.
        String[] status = App.Upload(f, App.Export(App.Stop("D", "1"), App.Pkg("T1"), App.Pkg("T2"), "", App.Q("S", "5", "LOC1", "LP1", "C", "D"), App.Stop("P", "2"), App.Pkg("T3"),
          App.Scan("LOC2", "S3"), App.Scan("LOC1", "S1"), App.Scan("LOC1", "S2")));
        // Scans go out first, one request per location, sorted so LOC1 with S1,S2 comes before
        // LOC2; then each stop is sent with its own packages, in file order.
        Assert.Equal(new[] { "BuildingScan LOC1 0 S1,S2", "BuildingScan LOC2 0 S3", "FinalDelivery LOC1 1 T1,T2", "FinalPickup LOC1 2 T3" },
          App.Stub.Requests.Select(r => String.Format("{0} {1} {2} {3}", r.Call, r.Location, r.StopSequence, String.Join(",", r.Tracking))));
        // Every request must be accepted and carry KEY1 and CA.
        Assert.All(App.Stub.Requests, r => Assert.True(r.Success && r.Key == "KEY1" && r.Country == "CA"));
        // An empty work folder shows that each batch file was removed after it was sent.
        Assert.Empty(Directory.GetFiles(App.Work));
        Assert.Equal("Process Complete", status.Last());
      }
    }

    [Fact]
    public void BadRecord_AbortsNamingItsRecordAndSendsNothing()
    {
      using (frmMain f = App.Main())
      {
        // T0 comes before any stop, and the stop's plan date uses dashes, so both records fail.
        // Checking runs through the whole file and reports every bad record before aborting.
        String[] status = App.Upload(f, App.Export(App.Pkg("T0"), App.Stop("D", "1", "2026-12-14"), App.Pkg("T1")));
        Assert.Contains("Record 1: Package record before any stop", status);
        Assert.Contains("Record 2: Bad plan date format, should be yyyymmdd", status);
        Assert.Contains("Processing of data aborted. See errors above.", status);
        // Nothing is sent when checking fails, and no batch files are left in work.
        Assert.Empty(App.Stub.Requests);
        Assert.Empty(Directory.GetFiles(App.Work));
      }
    }

    [Fact]
    public void BatchesLeftInWork_AreSentBeforeTheNextFile()
    {
      using (frmMain f = App.Main())
      {
        // Pointing the main client at a free local port with no listener makes the delivery send
        // fail.
        Global.webService.Url = "http://127.0.0.1:" + App.FreePort() + "/";
        String[] status = App.Upload(f, App.Export(App.Stop("D", "7"), App.Pkg("T7")));
        Assert.Contains(status, s => s.StartsWith("Record 1: Failed send of Final Delivery: "));
        // The failed batch stays in work as stops1.txt.
        Assert.Equal(new[] { "stops1.txt" }, Directory.GetFiles(App.Work).Select(Path.GetFileName));
        Global.webService.Url = App.Stub.Url;
        // With the Url restored, this upload sends the leftover T7 batch before its own T8.
        App.Upload(f, App.Export(App.Stop("D", "8"), App.Pkg("T8")));
        Assert.Equal(new[] { "T7", "T8" }, App.Stub.Requests.Select(r => String.Join(",", r.Tracking)));
        Assert.Empty(Directory.GetFiles(App.Work));
      }
    }

    [Fact]
    public void RefusedRequest_IsCountedAndReported()
    {
      using (frmMain f = App.Main())
      {
        // App.Stub refuses the stop whose package has an empty tracking number. The second stop is
        // still sent, and the refusal is counted in the closing status line.
        String[] status = App.Upload(f, App.Export(App.Stop("D", "1"), App.Pkg(""), App.Stop("D", "2"), App.Pkg("T2")));
        Assert.Equal(new[] { false, true }, App.Stub.Requests.Select(r => r.Success));
        Assert.Contains(status, s => s.StartsWith("1 send file errors occured."));
      }
    }

    [Fact]
    public void Polling_ProcessesEachFileOnlyWhenSetUp_RejectedOneGoesToErrors()
    {
      // A new temp folder per run keeps files from other runs out of the poll.
      String poll = Path.Combine(Path.GetTempPath(), "poll" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(poll);
      File.WriteAllLines(poll + "/good.txt", new[] { App.Stop("D", "1"), App.Pkg("T1") });
      File.WriteAllLines(poll + "/bad.txt", new[] { App.Stop("D", "2", "bad") });
      // Clears copies left by earlier runs, so the errors checks below reflect only this tick.
      File.Delete(App.Dir + "/errors/bad.txt");
      File.Delete(App.Dir + "/errors/good.txt");
      using (frmMain f = App.Main())
      {
        MyAppSettings.Default.PollDir = poll;
        // With no TOD key, a tick must leave both files untouched in the poll folder.
        MyAppSettings.Default.TODKey = "";
        App.Click(f, "tmrMain_Tick");
        Assert.Equal(2, Directory.GetFiles(poll).Length);
        // Once a key is set, one tick takes both files. good.txt is sent and removed, while
        // bad.txt, with its bad plan date, is moved into errors.
        MyAppSettings.Default.TODKey = "KEY1";
        App.Click(f, "tmrMain_Tick");
        Assert.Empty(Directory.GetFiles(poll));
        Assert.Equal("T1", App.Stub.Requests.Single().Tracking.Single());
        Assert.True(File.Exists(App.Dir + "/errors/bad.txt"));
        Assert.False(File.Exists(App.Dir + "/errors/good.txt"));
      }
    }

    [Fact]
    public void Settings_OkSavesToTheConfigFile_CancelKeepsTheOldValues()
    {
      using (frmMain f = App.Main())
      {
        // App.Dialog runs the menu handler that opens the dialog and applies the edits while it is
        // showing.
        App.Dialog<frmSettings>(() => App.Click(f, "settingsToolStripMenuItem_Click"), d =>
        {
          App.Field<TextBox>(d, "txtTODKey").Text = "KEY9";
          App.Field<TextBox>(d, "txtCountryCode").Text = "US";
          App.Field<NumericUpDown>(d, "nudPollDelay").Value = 45;
          App.Field<TextBox>(d, "txtPollDir").Text = "/tmp/poll";
          App.Click(d, "btnOK_Click");
        });
        // A new MyAppSettings reads the config file again, so matching values prove OK wrote them
        // to disk and not only to memory.
        MyAppSettings fresh = new MyAppSettings();
        Assert.Equal(new Object[] { "KEY9", "US", 45, "/tmp/poll" }, new Object[] { fresh.TODKey, fresh.CountryCode, fresh.PollDelay, fresh.PollDir });
        App.Dialog<frmSettings>(() => App.Click(f, "settingsToolStripMenuItem_Click"), d =>
        {
          App.Field<TextBox>(d, "txtTODKey").Text = "OTHER";
          // Cancel is pressed as a real button click; afterwards both the in-memory default and
          // the file must still hold KEY9.
          App.Field<Button>(d, "btnCancel").PerformClick();
        });
        Assert.Equal("KEY9", MyAppSettings.Default.TODKey);
        Assert.Equal("KEY9", new MyAppSettings().TODKey);
      }
    }

    [Fact]
    public void Settings_CommissionUpdateDecommission_ThroughTheTODService()
    {
      using (frmMain f = App.Main())
      {
        App.Dialog<frmSettings>(() => App.Click(f, "settingsToolStripMenuItem_Click"), d =>
        {
          App.Field<TextBox>(d, "txtTODKey").Text = "KEY5";
          // Commissioning sends this device to the TOD service under the key typed in;
          // App.Stub.Devices keeps what it received, keyed by TOD key.
          App.Click(d, "btnCommission_Click");
          // The flag is read from a freshly loaded settings object, so commissioning saved it at
          // once, before OK was pressed.
          Assert.True(new MyAppSettings().Commissioned);
          var sent = App.Stub.Devices["KEY5"];
          // The registration sends the country code as locCode, the registry device id as
          // serialNum, the OS version, and the app abbreviation.
          Assert.Equal(new[] { "CA", Global.GetRegDeviceID(), Environment.OSVersion.ToString(), "TFU" },
            new[] { sent["locCode"], sent["serialNum"], sent["os"], sent["appAbbr"] });
          // Pressing OK with a new country on a commissioned device updates its registration, seen
          // below as the new locCode.
          App.Field<TextBox>(d, "txtCountryCode").Text = "US";
          App.Click(d, "btnOK_Click");
        });
        Assert.Equal("US", App.Stub.Devices["KEY5"]["locCode"]);
        // Decommissioning clears the saved flag and removes the device from the service.
        App.Dialog<frmSettings>(() => App.Click(f, "settingsToolStripMenuItem_Click"), d => App.Click(d, "btnDecommission_Click"));
        Assert.False(MyAppSettings.Default.Commissioned);
        Assert.Empty(App.Stub.Devices);
      }
    }

    [Fact]
    public void LogsCurrent_ShowsTheSessionsStatusLines()
    {
      using (frmMain f = App.Main())
      {
        // A unique line makes sure the match comes from this session and not from an older log.
        String line = "status line " + Guid.NewGuid();
        App.Call(f, "StatusMesg", line, 0);
        String shown = null;
        App.Dialog<frmLogViewer>(() => App.Click(f, "currentToolStripMenuItem_Click"), d => shown = App.Field<TextBox>(d, "txtLog").Text);
        Assert.Contains(line, shown);
      }
    }

    [Fact]
    public void LogsHistory_DayWithoutLog_SaysSoInTheWindow()
    {
      // Tomorrow's weekday is used so that today's log, which this session writes to, cannot be
      // the one shown.
      DayOfWeek day = DateTime.Now.AddDays(1).DayOfWeek;
      // Day logs are numbered by weekday plus one, so a Sunday maps to TPDUploader1.log; deleting
      // tomorrow's file makes sure it is absent.
      File.Delete(MessLog.ApplicationPath() + "log/TPDUploader" + ((int)day + 1) + ".log");
      using (frmMain f = App.Main())
      {
        String shown = null, title = null;
        // ViewLog is called directly with the day. The viewer still opens and names the day in
        // both its text and its title.
        App.Dialog<frmLogViewer>(() => App.Call(f, "ViewLog", day), d => { shown = App.Field<TextBox>(d, "txtLog").Text; title = d.Text; });
        Assert.StartsWith("There is no log for " + day, shown);
        Assert.Contains(day.ToString(), title);
      }
    }
  }
}
