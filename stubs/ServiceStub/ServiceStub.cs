// Stand-in for the upload service and the TOD device service, which can't be had here. One
// HttpListener on 127.0.0.1 answers the SOAP calls the program makes: it checks each upload
// request and keeps it, and it keeps the keys of commissioned devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ServiceStub
{
  /// <summary>
  /// One upload request as the stand-in received it.
  /// </summary>
  public class Received
  {
    public String Call, Location, Key, Country;
    public Int32 StopSequence, ScanCount;
    public List<String> Tracking = new List<String>();
    public Boolean Success;
  }

  public class StubServer
  {
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    readonly HttpListener listener = new HttpListener();
    public readonly String Url;
    /// <summary>Upload requests in the order they came.</summary>
    public readonly List<Received> Requests = new List<Received>();
    /// <summary>Commissioned keys, each with the fields of its last commission or update.</summary>
    public readonly Dictionary<String, Dictionary<String, String>> Devices = new Dictionary<String, Dictionary<String, String>>();

    public StubServer(Int32 port)
    {
      Url = String.Format("http://127.0.0.1:{0}/", port);
      listener.Prefixes.Add(Url);
    }

    public void Start()
    {
      listener.Start();
      new Thread(() =>
      {
        while (listener.IsListening)
        {
          try { Answer(listener.GetContext()); }
          catch (Exception ex) { if (listener.IsListening) Console.WriteLine("stub: " + ex.Message); }
        }
      }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
      listener.Close();
    }

    static String Value(XElement e, String name)
    {
      XElement c = Children(e, name).FirstOrDefault();
      return c == null ? "" : c.Value.Trim();
    }

    static IEnumerable<XElement> Children(XElement e, String name)
    {
      return e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(x => x.Name.LocalName == name);
    }

    void Answer(HttpListenerContext ctx)
    {
      XElement req;
      using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
        req = XDocument.Parse(sr.ReadToEnd()).Root.Element(Soap + "Body").Elements().First();
      String call = req.Name.LocalName.Replace("Request", "");
      String reason;
      lock (this)
        reason = call == "Commission" || call == "Decommission" || call == "Update" ? Device(call, req) : Upload(call, req);
      XElement resp = new XElement(req.Name.Namespace + (call + "Response"),
        new XElement(req.Name.Namespace + "success", reason == null ? "true" : "false"));
      if (reason != null)
        resp.Add(new XElement(req.Name.Namespace + "error", new XElement(req.Name.Namespace + "reason", reason)));
      byte[] body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body", resp))).ToString());
      ctx.Response.ContentType = "text/xml; charset=utf-8";
      ctx.Response.ContentLength64 = body.Length;
      ctx.Response.OutputStream.Write(body, 0, body.Length);
      ctx.Response.Close();
    }

    /// <summary>
    /// Checks an upload request and keeps it. Returns null when it is accepted, else why not.
    /// </summary>
    String Upload(String call, XElement req)
    {
      Received r = new Received { Call = call, Location = Value(req, "location"), Key = Value(req, "key"), Country = Value(req, "country") };
      String reason = null;
      if (r.Key == "" || r.Country == "")
        reason = "key and country are required";
      XElement stop = Children(req, "stop").FirstOrDefault();
      if (call == "BuildingScan")
      {
        foreach (XElement scan in Children(req, "scans"))
        {
          r.ScanCount++;
          r.Tracking.Add(Value(scan, "trackingNumber"));
          if (Value(scan, "scanCode") == "" || Value(scan, "scanTime") == "")
            reason = "a scan without scan code or time";
        }
        if (r.ScanCount == 0)
          reason = "no scans";
      }
      else
      {
        Int32 seq;
        if (Value(stop, "planDate") == "" || !Int32.TryParse(Value(stop, "planSequence"), out seq))
          reason = "a stop without plan date or sequence";
        else
          r.StopSequence = seq;
        foreach (XElement pkg in Children(stop, "packages"))
        {
          r.Tracking.Add(Value(pkg, "trackingNumber"));
          if (Value(pkg, "trackingNumber") == "")
            reason = "a package without tracking number";
        }
      }
      r.Success = reason == null;
      Requests.Add(r);
      Console.WriteLine("{0} location={1} loop={2} {3} tracking={4} success={5}", call, r.Location, Value(req, "loop"),
        call == "BuildingScan" ? "scans=" + r.ScanCount : "stop=" + r.StopSequence, String.Join(",", r.Tracking), r.Success);
      return reason;
    }

    /// <summary>
    /// Commission, Decommission and Update of a device key. Returns null on success, else why not.
    /// </summary>
    String Device(String call, XElement req)
    {
      String key = Value(req, "key");
      String reason = null;
      if (key == "")
        reason = "no key given";
      else if (call == "Commission" && Devices.ContainsKey(key))
        reason = "key " + key + " is already commissioned";
      else if (call != "Commission" && !Devices.ContainsKey(key))
        reason = "key " + key + " is not commissioned";
      else if (call == "Decommission")
        Devices.Remove(key);
      else
      {
        if (call == "Commission")
          Devices[key] = new Dictionary<String, String>();
        foreach (XElement f in req.Elements())
          Devices[key][f.Name.LocalName] = f.Value;
      }
      Console.WriteLine("{0} key={1} locCode={2} serialNum={3} os={4} success={5}{6}", call, key, Value(req, "locCode"),
        Value(req, "serialNum"), Value(req, "os"), reason == null, reason == null ? "" : " (" + reason + ")");
      return reason;
    }

    static void Main(String[] args)
    {
      StubServer server = new StubServer(args.Length > 0 ? Int32.Parse(args[0]) : 8731);
      server.Start();
      Console.WriteLine("Upload and TOD stand-in listening on " + server.Url);
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
