using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ServiceStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TPDUploader.Tests
{
  /// <summary>
  /// Starts the program's parts as the program joins them, with its settings pointed at the
  /// stand-in services, and reaches frmMain's private handlers as its menus and buttons do.
  /// </summary>
  static class App
  {
    static StubServer stub;
    public static readonly String Dir = Path.GetDirectoryName(Application.ExecutablePath);
    public static readonly String Work = Dir + "/work/";

    public static StubServer Stub
    {
      get
      {
        if (stub == null)
        {
          stub = new StubServer(FreePort());
          stub.Start();
        }
        return stub;
      }
    }

    /// <summary>A port on 127.0.0.1 that nothing listens on.</summary>
    public static Int32 FreePort()
    {
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      Int32 port = ((IPEndPoint)free.LocalEndpoint).Port;
      free.Stop();
      return port;
    }

    /// <summary>
    /// A set-up system: key and country given, no polling, nothing received yet, work folder empty.
    /// </summary>
    public static void Setup()
    {
      MyAppSettings s = MyAppSettings.Default;
      s.ChangeKey("TPDServiceUrl", Stub.Url);
      s.ChangeKey("TODServiceUrl", Stub.Url);
      s.TODKey = "KEY1";
      s.CountryCode = "CA";
      s.PollDelay = 0;
      s.PollDir = "";
      s.Commissioned = false;
      s.Save();
      Stub.Requests.Clear();
      Stub.Devices.Clear();
      if (Directory.Exists(Work))
        foreach (String f in Directory.GetFiles(Work))
          File.Delete(f);
    }

    /// <summary>The main window, shown so that its Load runs.</summary>
    public static frmMain Main()
    {
      Setup();
      frmMain f = new frmMain();
      f.Show();
      return f;
    }

    public static Object Call(Object o, String name, params Object[] args)
    {
      try
      {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
      }
      catch (TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public static void Click(Object o, String handler)
    {
      Call(o, handler, null, EventArgs.Empty);
    }

    public static T Field<T>(Object o, String name)
    {
      return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static String[] Status(frmMain f)
    {
      return Field<ListBox>(f, "lstStatus").Items.Cast<Object>().Select(x => x.ToString()).ToArray();
    }

    /// <summary>
    /// Lets the window manager answer: runs the message loop until done, for two seconds at most.
    /// </summary>
    public static void Pump(Func<Boolean> done)
    {
      for (int i = 0; i < 40 && !done(); i++)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(50);
      }
    }

    /// <summary>Sets the file name and presses Upload.</summary>
    public static String[] Upload(frmMain f, String fn)
    {
      Field<TextBox>(f, "txtFileName").Text = fn;
      Click(f, "btnProcess_Click");
      return Status(f);
    }

    /// <summary>
    /// Opens a modal dialog through open, as its menu item does, and runs act on it once it shows.
    /// The dialog is closed afterwards if act left it open; a failure in act is thrown here.
    /// </summary>
    public static void Dialog<T>(Action open, Action<T> act) where T : Form
    {
      Exception failure = null;
      using (Timer t = new Timer { Interval = 50 })
      {
        t.Tick += (s, e) =>
        {
          T d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
          if (d == null)
            return;
          t.Stop();
          try { act(d); }
          catch (Exception ex) { failure = ex; }
          if (d.Visible)
            d.Close();
        };
        t.Start();
        open();
      }
      if (failure != null)
        throw failure;
    }

    /// <summary>Export records in the file format: every field in double quotes.</summary>
    public static String Q(params String[] fields)
    {
      return String.Join(",", fields.Select(x => "\"" + x + "\""));
    }

    public static String Stop(String type, String seq, String planDate = "20261214")
    {
      return Q("S", "5", "LOC1", "LP1", "C", type, planDate, seq, "20261214093000", "Customer", "Street", "Town", "ON", "CA", "K1A0B1", "SIG", "RES");
    }

    public static String Pkg(String tracking)
    {
      return Q("P", "2", tracking, "ACC123", "1", "D1", "0.00", "CAD", "5.00", "CAD", "CASH", "10.00", "CAD", "");
    }

    public static String Scan(String location, String tracking)
    {
      return Q("B", "3", location, "LP1", "SC", "20261214100000", "", tracking, "CAR1", "1", "");
    }

    public static String Export(params String[] lines)
    {
      String fn = Path.Combine(Path.GetTempPath(), "tpd" + Guid.NewGuid().ToString("N") + ".txt");
      File.WriteAllLines(fn, lines);
      return fn;
    }
  }
}
