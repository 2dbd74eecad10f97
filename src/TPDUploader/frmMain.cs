/*
 * Uploads a delivery data file to the web services, either a file chosen on the form or one picked
 * up from a polled folder. ProcessAll first runs ProcessFile over the whole file as a check pass.
 * Only when that finds no errors does SplitUpFile write stops and packages into stop work files
 * and scans into scans.tmp, SplitScans sort the scans into files of 50 lines, and RenameFiles turn
 * every .tmp into .txt. SendAllFiles then sends each scan file and then each stop file through
 * ProcessFile in send mode, deleting a file only when it sends with no error. During the send
 * pass, myDelivery, myPickup, dstop, pstop, pkgs and scans hold the stop or scan batch being built
 * until a later record closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TPDUploader.WebReference;
using IO = System.IO;

namespace TPDUploader
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// StatusMesg and ProcessAll pass every status line to this log through Flush, as well as to
    /// the list box.
    /// </summary>
    private NorleRio.MessLog messLog = new NorleRio.MessLog("log\\TPDUploader.log");
    /// <summary>
    /// Packages read in the send pass since the last stop record. They are attached to the pending
    /// delivery or pickup when it is sent and cleared afterwards.
    /// </summary>
    private	List<XmlFinalPackage> pkgs = new List<XmlFinalPackage>();
    /// <summary>
    /// Building scans waiting to go out as one request. Every entry shares the userRefOne of the
    /// first, because a scan with a different value sends the batch first.
    /// </summary>
    private List<XmlBuildingScan> scans = new List<XmlBuildingScan>();
    /// <summary>
    /// Stop built from the last delivery stop record; SendLastDelivery attaches it to myDelivery's
    /// request.
    /// </summary>
    private XmlFinalDeliveryStop dstop = null;
    /// <summary>
    /// Stop built from the last pickup stop record; SendLastPickup attaches it to myPickup's
    /// request.
    /// </summary>
    private XmlFinalPickupStop pstop = null;
    private MyDelivery myDelivery = new MyDelivery();
    private MyPickup myPickup = new MyPickup();
    /// <summary>
    /// Stop and scan record totals, reset and counted only in the check pass and reported by
    /// ProcessAll afterwards.
    /// </summary>
    private Int32 stopCnt = 0;
    private Int32 scanCnt = 0;
    /// <summary>
    /// Responses whose success flag came back false during one SendAllFiles run. These do not make
    /// a file fail, so the file is still deleted, and only the total is reported at the end.
    /// </summary>
    private Int32 sendErrorCount = 0;
    /// <summary>
    /// Set while the tray icon restores the window: under Mono, Show raises Resize while the window
    /// still reads as minimized, and that Resize must not hide it again.
    /// </summary>
    private Boolean restoring = false;
    
    public frmMain()
    {
      InitializeComponent();
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Application.Exit();
    }

    /// <summary>
    /// ShowDialog does not dispose the form when it closes, so the modal settings form is disposed
    /// here once it returns.
    /// </summary>
    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmSettings settings = new frmSettings();
      settings.ShowDialog();
      settings.Dispose();
      settings = null;
    }

    /// <summary>
    /// Adds a line to the list box and the log, prefixed with the record number unless recNo is 0.
    /// For example, "Non-numeric plan sequence" with recNo 12 becomes "Record 12: Non-numeric plan
    /// sequence". DoEvents lets the list repaint while the long read loops run.
    /// </summary>
    private void StatusMesg(String mesg, Int32 recNo)
    {
      if (recNo != 0)
        mesg = String.Format("Record {0}: {1}", recNo, mesg);
      lstStatus.Items.Add(mesg);
      messLog.Flush(mesg);
      Application.DoEvents();
    }

    /// <summary>
    /// Shows msg in the status bar and handles pending window messages, so the text appears at once
    /// during a long operation.
    /// </summary>
    private void UpdateStatus(String msg)
    {
      lblStatus.Text = msg;
      Application.DoEvents();
    }

    /// <summary>
    /// Splits one line on commas into fields; an empty line gives no fields. A field that starts
    /// with a double quote loses that quote. Inside such a field a quote pair becomes one quote,
    /// and a quote followed by a comma ends the field. For example, "a""b",... gives the field a"b.
    /// </summary>
    private String[] MySplit(String line)
    {
      List<String> tokens = new List<String>();
      while (line.Length > 0)
      {
        Boolean isQuote = line[0] == '"';
        if(isQuote)
          line = line.Substring(1);
        String token = String.Empty;
        Boolean instring = false;
        while (line.Length > 0)
        {
          Char ch = line[0];
          if(isQuote)
          {
            // A quote inside a quoted field sets instring, and the next character decides what
            // follows. Another quote is kept as text, a comma ends the field, and anything else
            // just clears the flag.
            if(instring)
            {
              if(ch == '"')
                token = token + ch;
              if (ch == ',')
              {
                line = line.Substring(1);
                break;
              }
              instring = false;
            }
            else
            {
              if(ch == '"')
                instring = true;
              else
                token = token + ch;
            }
          }
          else
          {
            if (ch == ',')
            {
              line = line.Substring(1);
              break;
            }
          }
          line = line.Substring(1);
        }
        // TrimEnd with an empty character array removes trailing white space.
        tokens.Add(token.TrimEnd(new char[0]));
      }
      return tokens.ToArray();
    }

    /// <summary>
    /// Cuts s to at most len characters to fit the receiving field, so MaxLength("ONTARIO", 2)
    /// gives "ON"; shorter strings come back unchanged.
    /// </summary>
    private String MaxLength(String s, Int32 len)
    {
      String retVal = s;
      if (retVal.Length > len)
        retVal = s.Substring(0, len);
      return retVal;
    }

    /// <summary>
    /// Checks a delivery stop record and fills myDelivery's request and dstop from it. On the first
    /// problem it reports through StatusMesg and returns false. The caller has already ensured at
    /// least seven fields, so field 1 can be read before the column count is checked. Between 17
    /// and 18 fields are accepted; the 18th is the ":N" record number that SplitUpFile appends.
    /// Field 5, the stop type, is checked by ProcessFile, not here.
    /// </summary>
    private Boolean ParseStopDelivery(String[] tokens, Int32 recNo)
    {
      DateTime dt;
      DateTime tm;

      if(tokens[1] != "5")
      {
        StatusMesg("Stop record version is incorrect, should be 5", recNo);
        return false;
      }
      if(tokens.Length < 17)
      {
        StatusMesg("Stop record is missing columns", recNo);
        return false;
      }
      if (tokens.Length > 18)
      {
        StatusMesg("Stop record has too many columns", recNo);
        return false;
      }
      myDelivery.deliveryRequest = new FinalDeliveryRequest();
      myDelivery.recNo = recNo;
      myDelivery.deliveryRequest.location = tokens[2];
      myDelivery.deliveryRequest.loop = tokens[3];
      myDelivery.deliveryRequest.version = Global.GetVersionInfo();
      myDelivery.deliveryRequest.country = MyAppSettings.Default.CountryCode;
      myDelivery.deliveryRequest.language = "en";
      // Device name, key and country come from the registry device ID and the settings, and are
      // the same for every request.
      myDelivery.deliveryRequest.deviceName = Global.GetRegDeviceID();
      myDelivery.deliveryRequest.key = MyAppSettings.Default.TODKey;
      dstop = new XmlFinalDeliveryStop();
      if(tokens[4] != "C")
      {
        StatusMesg("Invalid stop state, must be 'C'", recNo);
        return false;
      }
      if (!DateTime.TryParseExact(tokens[6],"yyyyMMdd", null, DateTimeStyles.None, out dt))
      {
        StatusMesg("Bad plan date format, should be yyyymmdd", recNo);
        return false;
      }
      dstop.planDate = dt;
      // Convert.ToInt32 throws on empty or non-numeric text, and the throw is turned into a record
      // error.
      try
      {
        dstop.planSequence = Convert.ToInt32(tokens[7]);
      }
      catch
      {
        StatusMesg("Non-numeric plan sequence", recNo);
        return false;
      }
      if(!DateTime.TryParseExact(tokens[8],"yyyyMMddHHmmss", null, DateTimeStyles.None, out tm))
      {
        StatusMesg("Bad stop time format, should be yyyymmddhhmmss", recNo);
        return false;
      }
      dstop.stopTime = tm;
      dstop.address = new XmlAddress();
      dstop.address.customerName = MaxLength(tokens[9],25);
      dstop.address.streetName = MaxLength(tokens[10],30);
      dstop.address.municipality = MaxLength(tokens[11],30);
      // Optional fields 12, 14 and 15 are assigned only when non-empty, so an empty value leaves
      // the property at its default rather than setting an empty string.
      if (tokens[12] != "")
        dstop.address.state = MaxLength(tokens[12],2);
      dstop.address.country = MaxLength(tokens[13],2);
      if (tokens[14] != "")
        dstop.address.postalCode = MaxLength(tokens[14],6);
      if (tokens[15] != "")
        dstop.sigConfirm = MaxLength(tokens[15],15);
      // RES or COM match in any letter case; any other text, including empty, stays UNKNOWN.
      dstop.density = XmlDensity.UNKNOWN;
      if (tokens[16].ToUpper() == "RES")
        dstop.density = XmlDensity.RESIDENTIAL;
      else if (tokens[16].ToUpper() == "COM")
        dstop.density = XmlDensity.COMMERCIAL;
      return true;
    }

    /// <summary>
    /// Uses the same checks and field layout as ParseStopDelivery, filling myPickup and pstop
    /// instead. Field 15 is not read here, so a pickup stop gets no sigConfirm value.
    /// </summary>
    private Boolean ParseStopPickup(String[] tokens, Int32 recNo)
    {
      DateTime dt;
      DateTime tm;

      if (tokens[1] != "5")
      {
        StatusMesg("Stop record version is incorrect, should be 5", recNo);
        return false;
      }
      if (tokens.Length < 17)
      {
        StatusMesg("Stop record is missing columns", recNo);
        return false;
      }
      if (tokens.Length > 18)
      {
        StatusMesg("Stop record has too many columns", recNo);
        return false;
      }
      myPickup.pickupRequest = new FinalPickupRequest();
      myPickup.recNo = recNo;
      myPickup.pickupRequest.location = tokens[2];
      myPickup.pickupRequest.loop = tokens[3];
      myPickup.pickupRequest.version = Global.GetVersionInfo();
      myPickup.pickupRequest.country = MyAppSettings.Default.CountryCode;
      myPickup.pickupRequest.language = "en";
      myPickup.pickupRequest.deviceName = Global.GetRegDeviceID();
      myPickup.pickupRequest.key = MyAppSettings.Default.TODKey;
      pstop = new XmlFinalPickupStop();
      if (tokens[4] != "C")
      {
        StatusMesg("Invalid stop state, must be 'C'", recNo);
        return false;
      }
      if (!DateTime.TryParseExact(tokens[6],"yyyyMMdd", null, DateTimeStyles.None, out dt))
      {
        StatusMesg("Bad plan date format, should be yyyymmdd", recNo);
        return false;
      }
      pstop.planDate = dt;
      try
      {
        pstop.planSequence = Convert.ToInt32(tokens[7]);
      }
      catch
      {
        StatusMesg("Non-numeric plan sequence", recNo);
        return false;
      }
      if (!DateTime.TryParseExact(tokens[8], "yyyyMMddHHmmss", null, DateTimeStyles.None, out tm))
      {
        StatusMesg("Bad stop time format, should be yyyymmddhhmmss", recNo);
        return false;
      }
      pstop.stopTime = tm;
      pstop.address = new XmlAddress();
      pstop.address.customerName = MaxLength(tokens[9],25);
      pstop.address.streetName = MaxLength(tokens[10],30);
      pstop.address.municipality = MaxLength(tokens[11],30);
      if (tokens[12] != "")
        pstop.address.state = MaxLength(tokens[12],2);
      pstop.address.country = MaxLength(tokens[13],2);
      if (tokens[14] != "")
        pstop.address.postalCode = MaxLength(tokens[14],6);
      pstop.density = XmlDensity.UNKNOWN;
      if (tokens[16].ToUpper() == "RES")
        pstop.density = XmlDensity.RESIDENTIAL;
      else if (tokens[16].ToUpper() == "COM")
        pstop.density = XmlDensity.COMMERCIAL;
      return true;
    }

    /// <summary>
    /// Checks a package record and returns the built package, or null after reporting the problem.
    /// The record must be version 2 with 14 or 15 fields, counting the record-number suffix. The
    /// three amounts go through Convert.ToDecimal, which uses the current culture's number format,
    /// and any amount that fails to parse rejects the record.
    /// </summary>
    private XmlFinalPackage ParsePackage(String[] tokens, Int32 recNo)
    {
      XmlFinalPackage newPkg = null;

      if (tokens[1] != "2")
      {
        StatusMesg("Package record version is incorrect, should be 2", recNo);
        return null;
      }
      if (tokens.Length < 14)
      {
        StatusMesg("Package record is missing columns", recNo);
        return null;
      }
      if (tokens.Length > 15)
      {
        StatusMesg("Package record has too many columns", recNo);
        return null;
      }
      newPkg = new XmlFinalPackage();
      newPkg.trackingNumber = MaxLength(tokens[2],18);
      newPkg.shipperAccount = MaxLength(tokens[3],6);
      newPkg.trackNumType = tokens[4];
      newPkg.scanCode = tokens[5];
      newPkg.paymentDue = new XmlMonetaryValue();
      try
      {
        newPkg.paymentDue.amount = Convert.ToDecimal(tokens[6]);
      }
      catch
      {
        StatusMesg("Invalid Payment Due Amount", recNo);
        return null;
      }
      newPkg.paymentDue.currency = tokens[7];
      newPkg.payment = new XmlPayment();
      newPkg.payment.value = new XmlMonetaryValue();
      try
      {
        newPkg.payment.value.amount = Convert.ToDecimal(tokens[8]);
      }
      catch
      {
        StatusMesg("Invalid Payment Amount", recNo);
        return null;
      }
      newPkg.payment.value.currency = tokens[9];
      // Only CHEQUE, in any letter case, selects cheque payment; every other value, empty
      // included, is sent as cash.
      if (tokens[10].ToUpper() == "CHEQUE")
        newPkg.payment.type = XmlPaymentType.CHEQUE;
      else
        newPkg.payment.type = XmlPaymentType.CASH;
      newPkg.declaredValue = new XmlMonetaryValue();
      try
      {
        newPkg.declaredValue.amount = Convert.ToDecimal(tokens[11]);
      }
      catch
      {
        StatusMesg("Invalid Declared Value Amount", recNo);
        return null;
      }
      newPkg.declaredValue.currency = tokens[12];
      if (tokens[13] != "")
        newPkg.delRemark = MaxLength(tokens[13],15);
      return newPkg;
    }

    /// <summary>
    /// Checks a building scan record and returns the scan or null. The record must be version 3
    /// with 11 or 12 fields. Field 6, the future date, is optional: futureDateSpecified is true
    /// only when it is non-empty, and then it must parse as yyyyMMdd.
    /// </summary>
    private XmlBuildingScan ParseBuildingScan(String[] tokens, Int32 recNo)
    {
      XmlBuildingScan newScan = null;
      DateTime tm;
      DateTime dt;

      if (tokens[1] != "3")
      {
        StatusMesg("Building Scan version is incorrect, should be 3", recNo);
        return null;
      }
      if (tokens.Length < 11)
      {
        StatusMesg("Building record is missing columns", recNo);
        return null;
      }
      if (tokens.Length > 12)
      {
        StatusMesg("Building record has too many columns", recNo);
        return null;
      }
      newScan = new XmlBuildingScan();
      newScan.userRefOne = tokens[2];
      newScan.dlLoop = tokens[3];
      newScan.scanCode = tokens[4];
      if(!DateTime.TryParseExact(tokens[5],"yyyyMMddHHmmss", null, DateTimeStyles.None, out tm))
      {
        StatusMesg("Bad scan time format, should be yyyymmddhhmmss", recNo);
        return null;
      }
      newScan.scanTime = tm;
      newScan.futureDateSpecified = (tokens[6] != "");
      if (tokens[6] != "")
      {
        if (!DateTime.TryParseExact(tokens[6], "yyyyMMdd", null, DateTimeStyles.None, out dt))
        {
          StatusMesg("Future date format, should be yyyymmdd", recNo);
          return null;
        }
        newScan.futureDate = dt;
      }
      newScan.trackingNumber = tokens[7];
      if (tokens[8] != "")
        newScan.dlCar = tokens[8];
      newScan.trackNumType = tokens[9];
      if (tokens[10] != "")
        newScan.remarks = MaxLength(tokens[10],15);
      return newScan;
    }


    private Boolean SendLastDelivery()
    {
      Boolean success = true;

      // With no pending delivery this does nothing and returns true. This is the normal case
      // whenever the last stop was a pickup or no stop has been read yet.
      if (myDelivery.deliveryRequest != null)
      {
        myDelivery.deliveryRequest.stop = dstop;
        myDelivery.deliveryRequest.stop.packages = pkgs.ToArray();
        FinalDeliveryResponse resp = null;
        try
        {
          resp = Global.webService.FinalDelivery(myDelivery.deliveryRequest);
        }
        catch (Exception ex)
        {
          StatusMesg("Failed send of Final Delivery: " + ex.Message, myDelivery.recNo );
          success = false;
        }
        // A thrown call returns false and so fails the file. A response with success false only
        // raises sendErrorCount.
        if (resp != null)
        {
          if (resp.success == false)
            sendErrorCount++;
        }
        // Packages and request are cleared whether or not the send worked, so the same stop is
        // never sent twice within one file.
        pkgs.Clear();
        myDelivery.deliveryRequest = null;
      }
      return success;
    }

    /// <summary>
    /// Pickup counterpart of SendLastDelivery, sharing pkgs with it. ProcessFile calls both senders
    /// before parsing each stop, so at most one of the two requests is pending while packages are
    /// added.
    /// </summary>
    private Boolean SendLastPickup()
    {
      Boolean success = true;

      if (myPickup.pickupRequest != null)
      {
        myPickup.pickupRequest.stop = pstop;
        myPickup.pickupRequest.stop.packages = pkgs.ToArray();
        FinalPickupResponse resp = null;
        try
        {
          resp = Global.webService.FinalPickup(myPickup.pickupRequest);
        }
        catch (Exception ex)
        {
          StatusMesg("Failed send of Final Pickup: " + ex.Message, myPickup.recNo );
          success = false;
        }
        if (resp != null)
        {
          if (resp.success == false)
            sendErrorCount++;
        }
        pkgs.Clear();
        myPickup.pickupRequest = null;
      }
      return success;
    }

    /// <summary>
    /// Sends every collected scan in one request; with no scans it returns true at once. The scan
    /// list is cleared whatever the outcome.
    /// </summary>
    private Boolean SendBuildingScans()
    {
      Boolean success = true;

      XmlBuildingScan bs = null;
      BuildingScanRequest req = null;

      if (scans.Count <= 0)
        return true;
      // Location and loop for the whole request come from the first scan. This holds because
      // ProcessFile only collects scans that share its userRefOne.
      bs = scans[0];
      req= new BuildingScanRequest();
      req.language = "en";
      req.key = MyAppSettings.Default.TODKey;
      req.location = bs.userRefOne;
      req.country = MyAppSettings.Default.CountryCode;
      req.deviceName = Global.GetRegDeviceID();
      req.loop = bs.dlLoop;
      req.version = Global.GetVersionInfo();
      BuildingScanResponse resp = null;
      try
      {
        // ToArray copies references, so clearing userRefOne here also clears it on the objects in
        // scans. The location has already been copied into req.location.
        XmlBuildingScan[] t = scans.ToArray();
        for (int i = 0; i < t.Length; i++)
        {
          t[i].userRefOne = null;
        }
        req.scans = t;
        resp = Global.webService.BuildingScan(req);
      }
      catch (Exception ex)
      {
        StatusMesg("Failed send of Building Scan: " + ex.Message, 0);
        success = false;
      }
      if (resp != null)
      {
        if(resp.success == false)
          sendErrorCount++;
      }
      scans.Clear();
      return success;
    }

    /// <summary>
    /// Work folder under the program's folder, with a trailing backslash so file names can be
    /// appended directly.
    /// </summary>
    private String WorkPath
    {
      get
      {
        return Path.GetDirectoryName(Application.ExecutablePath) + "\\work\\";
      }
    }

    /// <summary>
    /// Writes the checked input file into the work folder as .tmp files. Each B record goes to
    /// scans.tmp, and every other record goes to stops1.tmp, stops2.tmp and so on. Each written
    /// line gets ",:N" appended, N being its record number in the input, so messages in the send
    /// pass still name the input record.
    /// </summary>
    private Boolean SplitUpFile(String fn)
    {
      Boolean success = true;
      Int32 stopcnt = 50;
      Int32 stopfilecnt = 1;
      Int32 sequence = 1;
      StreamReader sr = null;
      StreamWriter stopwrt = null;
      StreamWriter scanwrt = null;
      try
      {
        UpdateStatus("Splitting file...");
        String workpath = WorkPath;
        // Leftover .tmp files from an earlier split are removed; .txt files still waiting to be
        // sent are kept.
        String[] workfiles = Directory.GetFiles(workpath,"*.tmp");
        foreach(String workfile in workfiles)
        {
          File.Delete(workfile);
        }
        scanwrt = new StreamWriter(workpath+"scans.tmp");
        sr = new StreamReader(fn);
        while (true)
        {
          Application.DoEvents();
          String line = sr.ReadLine();
          if (line == null)
            break;
          String[] tokens = MySplit(line);
          // Blank and short lines, skipped by the checking pass, are left out but keep their
          // record numbers; with the ",:N" suffix a short line would reach the send pass.
          if (tokens.Length < 7)
          {
            sequence++;
            continue;
          }
          // Scans get a record number too, and sequence advances for them, so numbering stays
          // aligned with input lines.
          if (tokens[0] == "B")
          {
            line = String.Format("{0},:{1}", line, sequence++);
            scanwrt.WriteLine(line);
            continue;
          }
          if (stopcnt >= 50)
          {
            if (tokens[0] != "P")
            {
              if (stopwrt != null)
                stopwrt.Close();
              stopwrt = new StreamWriter(workpath + "stops" + (stopfilecnt++).ToString() + ".tmp");
              stopcnt = 0;
            }
          }
          // stopwrt is already open here, because the check pass refuses a package before the
          // first stop and ProcessAll only splits a file with no errors.
          line = String.Format("{0},:{1}", line, sequence++);
          stopwrt.WriteLine(line);
          stopcnt++;
        }
      }
      catch (Exception ex)
      {
        success = false;
        StatusMesg("Split excp: " + ex.Message, 0);
      }
      finally
      {
        if (sr != null)
          sr.Close();
        if (stopwrt != null)
          stopwrt.Close();
        if (scanwrt != null)
          scanwrt.Close();
      }
      return success;
    }

    /// <summary>
    /// Reads scans.tmp, sorts its lines and writes them out in files of at most 50 lines,
    /// scans1.tmp, scans2.tmp and so on, then deletes scans.tmp. Sorting compares whole lines, so
    /// lines identical up to the location field end up together, which lets SendBuildingScans send
    /// them in fewer requests. With no scans, no scan file is written and scans.tmp is still
    /// deleted.
    /// </summary>
    private Boolean SplitScans()
    {
      IO.StreamReader scansr = null;
      IO.StreamWriter scanswr = null;

      Boolean success = true;

      List<String> lines = new List<string>();

      try
      {
        UpdateStatus("Sorting building scans...");
        scansr = new StreamReader(WorkPath + "scans.tmp");
        while (true)
        {
          Application.DoEvents();
          String line = scansr.ReadLine();
          if (line == null)
            break;
          lines.Add(line);
        }
        lines.Sort();
        scansr.Close();
        scansr = null;
        int scanFileCnt = 1;
        int lineCnt = 50;
        foreach (String line in lines)
        {
          if (lineCnt >= 50)
          {
            if (scanswr != null)
              scanswr.Close();
            scanswr = new StreamWriter(WorkPath + "scans" + (scanFileCnt++).ToString() + ".tmp");
            lineCnt = 0;
          }
          scanswr.WriteLine(line);
          lineCnt++;
        }
        IO.File.Delete(WorkPath + "scans.tmp");
      }
      catch (Exception ex)
      {
        success = false;
        StatusMesg("SplitScans Excp: " + ex.Message, 0);
      }
      finally
      {
        if (scansr != null)
          scansr.Close();
        if (scanswr != null)
          scanswr.Close();
      }
      return success;
    }

    /// <summary>
    /// Renames each .tmp in the work folder to .txt, the only names SendAllFiles and the pending
    /// checks look for. A file half written by the split steps is therefore never sent. File.Move
    /// throws when the target name already exists, which ends the loop and returns false.
    /// </summary>
    private Boolean RenameFiles()
    {
      Boolean success = true;
      try
      {
        String[] files = IO.Directory.GetFiles(WorkPath, "*.tmp");
        foreach(String fn in files)
        {
          IO.File.Move(fn, IO.Path.ChangeExtension(fn, ".txt"));
        }
      }
      catch (Exception ex)
      {
        StatusMesg("Rename excp: " + ex.Message, 0);
        success = false;        
      }
      return success;
    }

    /// <summary>
    /// Reads one file. With send false it only checks: records are validated, stops and scans are
    /// counted, and packages per stop are limited to 200. With send true each record is parsed
    /// again, and stops, packages and scans are sent as they complete. Returns the number of record
    /// errors and of sends that failed.
    /// </summary>
    private Int32 ProcessFile(String fn, Boolean send)
    {
      Int32 errCnt = 0;
      Int32 lineCnt = 1;
      StreamReader sr = null;
      Int32 recNo = 1;
      Int32 packageCnt = 0;
      String line = String.Empty;
      String[] tokens;
      String[] seqTokens;
      XmlFinalPackage package;
      XmlBuildingScan buildingScan;
      // Only the check pass resets the totals, so the counts ProcessAll reports come from it.
      if (!send)
      {
        stopCnt = 0;
        scanCnt = 0;
      }
      try
      {
        sr = new StreamReader(fn);
        while (true)
        {
          Application.DoEvents();
          line = sr.ReadLine();
          if (line == null)
            break;
          // A work-file line ends in ":N" and splits into exactly two parts, and N becomes the
          // record number. A line without one colon followed by a number takes its number from
          // lineCnt instead. lineCnt counts such lines from 1, which in the check pass gives the
          // input line number.
          seqTokens = line.Split(new Char[] { ':' });
          recNo = -1;
          if (seqTokens.Length == 2)
          {
            try
            {
              recNo = Convert.ToInt32(seqTokens[1]);
            }
            catch
            {
            }
          }
          if (recNo == -1)
            recNo = lineCnt++;
          tokens = MySplit(line);
          // Lines with fewer than seven fields, blank ones included, are skipped without an error.
          // The parsers rely on this to read fields 0 to 6 unchecked.
          if (tokens.Length < 7)
          {
            continue;
          }
          if (tokens[0] == "S")
          {
            // In the check pass packageCnt still holds the previous stop's packages, so more than
            // 200 is reported against the record just before this stop. In the send pass
            // packageCnt stays 0 and this never fires.
            if (packageCnt > 200)
            {
              StatusMesg("Package record count exceeds 200", recNo - 1);
              errCnt++;
            }
            // Sending both first closes the previous stop with its packages before this stop's
            // parse replaces the request.
            if (send)
            {
              if (!SendLastDelivery()) errCnt++;
              if (!SendLastPickup()) errCnt++;
            }
            else
            {
              stopCnt++;
              packageCnt = 0;
            }
            if (tokens[5] == "D")
            {
              if (ParseStopDelivery(tokens, recNo) == false)
              {
                errCnt++;
                continue;
              }
            }
            else if (tokens[5] == "P")
            {
              if (ParseStopPickup(tokens, recNo) == false)
              {
                errCnt++;
                continue;
              }
            }
            else
            {
              StatusMesg("Unknown stop type", recNo);
              errCnt++;
              continue;
            }
          }
          else if (tokens[0] == "P")
          {
            // A package belongs to the stop before it, so one with no stop before it is refused.
            if (!send && stopCnt == 0)
            {
              StatusMesg("Package record before any stop", recNo);
              errCnt++;
              continue;
            }
            package = ParsePackage(tokens, recNo);
            if (package == null)
            {
              errCnt++;
              continue;
            }
            if (send)
              pkgs.Add(package);
            else
              packageCnt++;
          }
          else if (tokens[0] == "B")
          {
            // A scan also ends the previous stop. Its package count is checked and reset, and in
            // the send pass the pending stop is sent before the scan is collected.
            if (packageCnt > 200)
            {
              StatusMesg("Package record count exceeds 200", recNo-1);
              errCnt++;
              packageCnt = 0;             
            }
            if (send)
            {
              if (!SendLastDelivery()) errCnt++;
              if (!SendLastPickup()) errCnt++;
            }
            else
              scanCnt++;
            buildingScan = ParseBuildingScan(tokens, recNo);
            if (buildingScan == null)
            {
              errCnt++;
              continue;
            }
            if (send)
            {
              // A scan whose userRefOne differs from the collected batch sends that batch first
              // and then starts a new one with itself.
              if (scans.Count == 0)
                scans.Add(buildingScan);
              else if (scans[0].userRefOne != buildingScan.userRefOne)
              {
                if (!SendBuildingScans()) errCnt++;
                scans.Add(buildingScan);
              }
              else
                scans.Add(buildingScan);
            }
          }
          else
          {
            StatusMesg("Invalid record type", recNo);
            errCnt++;
            continue;
          }
        }
        // After the last line, the last stop's package count is checked. It is reported against
        // lineCnt - 1, which in the check pass is the last line's number.
        if (packageCnt > 200)
        {
          StatusMesg("Package record count exceeds 200", lineCnt - 1);
          errCnt++;
        }
        // Anything still pending at the end of the file, stop or scan batch, is sent here. The
        // file's ProcessFile result therefore covers every record in it.
        if (send)
        {
          if (!SendLastDelivery()) errCnt++;
          if (!SendLastPickup()) errCnt++;
          if (!SendBuildingScans()) errCnt++;
          StatusMesg("Sent File " + IO.Path.GetFileName(fn), 0);
        }
      }
      catch (Exception ex)
      {
        // An exception stops reading the file and counts as one error against the record being
        // handled.
        StatusMesg("Exception: " + ex.Message, recNo);
        errCnt++;
      }
      finally
      {
        if (sr != null)
          sr.Close();
      }
      return errCnt;
    }

    /// <summary>
    /// Sends every .txt file in the work folder through ProcessFile in send mode, all scan files
    /// before any stop file. Pending requests, scans and sendErrorCount are reset first, so nothing
    /// from an earlier run carries over. Each file that sends with no error is deleted. The first
    /// file that fails stops the run, and it and every file after it stay for the next attempt.
    /// </summary>
    private Boolean SendAllFiles()
    {
      Boolean success = true;
      myDelivery.deliveryRequest = null;
      myPickup.pickupRequest = null;
      scans.Clear();
      sendErrorCount = 0;
      try
      {
        String[] scanFiles = IO.Directory.GetFiles(WorkPath, "scan*.txt");
        foreach (String fn in scanFiles)
        {
          UpdateStatus("Sending " + IO.Path.GetFileName(fn));
          if (ProcessFile(fn, true) == 0)
          {
            IO.File.Delete(fn);
          }
          else
          {
            StatusMesg("Failed sending " + IO.Path.GetFileName(fn), 0);
            success = false;
            break;
          }
        }

        // Stop files are sent only when every scan file went through.
        if (success)
        {
          String[] stopFiles = IO.Directory.GetFiles(WorkPath, "stop*.txt");
          foreach (String fn in stopFiles)
          {
            UpdateStatus("Sending " + IO.Path.GetFileName(fn));
            if (ProcessFile(fn, true) == 0)
            {
              IO.File.Delete(fn);
            }
            else
            {
              StatusMesg("Failed sending " + IO.Path.GetFileName(fn), 0);
              success = false;
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        StatusMesg("Sending excp: " + ex.Message, 0);
        success = false;
      }
      // Failed responses are only counted during sending, and the total is shown once here.
      if(sendErrorCount > 0)
        StatusMesg(String.Format("{0} send file errors occured. Please log in to TPD Web at https://tpdweb.example/tpd and select Error Report from the Reports menu.",sendErrorCount), 0);
      return success;
    }

    /// <summary>
    /// Runs the whole pipeline on the file named in txtFileName, with its input controls disabled
    /// so the messages DoEvents handles cannot start a second run. Each step runs only if the one
    /// before succeeded, so one error in the check pass stops the file before any work file is
    /// written. success becomes true once the files are renamed. Files SendAllFiles could not send
    /// stay in the work folder and go first at the next click or tick.
    /// </summary>
    private Boolean ProcessAll()
    {
      Boolean success = false;
      String mesg = "Checking file " + IO.Path.GetFileName(txtFileName.Text);
      lstStatus.Items.Add(mesg);
      messLog.Flush(mesg);
      try
      {
        btnProcess.Enabled = false;
        txtFileName.Enabled = false;
        btnFileDir.Enabled = false;

        if (ProcessFile(txtFileName.Text,false) == 0)
        {
          if (SplitUpFile(txtFileName.Text))
          {
              if (SplitScans())
              {
                if (RenameFiles())
                {
                  SendAllFiles();
                  success = true;
                }
              }
          }
        }
        // The counts come from the check pass and are reported even when processing stopped early.
        StatusMesg(String.Format("Processed {0} scans {1} stops...",scanCnt,stopCnt), 0);
        if (!success)
        {
          StatusMesg("Processing of data aborted. See errors above.", 0);
          UpdateStatus("Processing aborted");
        }
        else
        {
          StatusMesg("Process Complete", 0);
          UpdateStatus("Done...");
        }
      }
      catch (Exception ex)
      {
        StatusMesg("Exception: " + ex.Message, 0);
      }
      finally
      {
        btnProcess.Enabled = true;
        txtFileName.Enabled = true;
        btnFileDir.Enabled = true;
      }
      return success;
    }

    private void btnProcess_Click(object sender, EventArgs e)
    {
      // Nothing runs until both the key and the country code are set in the settings.
      if (MyAppSettings.Default.TODKey.Length == 0 || MyAppSettings.Default.CountryCode.Length == 0)
      {
        MessageBox.Show("System is not setup.  (see settings screen)", "Missing Country or TODKey", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // The timer is stopped so a tick cannot start polling while this run handles messages
      // through DoEvents. It restarts only when a poll delay is set.
      tmrMain.Enabled = false;
      lstStatus.Items.Clear();
      // Work files left from an earlier run are sent before the chosen file is processed.
      String[] pendingFiles = IO.Directory.GetFiles(WorkPath, "*.txt");
      if (pendingFiles.Length > 0)
        SendAllFiles();
      ProcessAll();
      if (MyAppSettings.Default.PollDelay > 0)
        tmrMain.Enabled = true;
    }

    private void btnFileDir_Click(object sender, EventArgs e)
    {
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        txtFileName.Text = openFileDialog.FileName;
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
      // CreateDirectory does nothing for a folder that already exists, so this runs safely at
      // every start.
      IO.Directory.CreateDirectory(IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\pending\\");
      IO.Directory.CreateDirectory(IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\errors\\");
      IO.Directory.CreateDirectory(WorkPath);
      if (MyAppSettings.Default.PollDelay > 0)
      {
        // PollDelay is in seconds and the timer takes milliseconds, so 30 gives 30000.
        tmrMain.Interval = MyAppSettings.Default.PollDelay * 1000;
        tmrMain.Enabled = true;
        if (MyAppSettings.Default.PollDir.Length > 0)
          UpdateStatus("Polling " + MyAppSettings.Default.PollDir);
      }
      // Every send goes through these objects, so sending depends on Load having run.
      Global.webService = new myService();
      Global.webTODService = new myTODService();
    }

    private void exitToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void tmrMain_Tick(object sender, EventArgs e)
    {
      // The timer is stopped while a tick works and restarted in finally, so ticks never overlap
      // even when a run outlasts the interval.
      tmrMain.Enabled = false;
      try
      {
        if (MyAppSettings.Default.TODKey.Length > 0 && MyAppSettings.Default.CountryCode.Length > 0)
        {
          if (MyAppSettings.Default.PollDir.Trim().Length > 0)
          {
            String[] pendingFiles = IO.Directory.GetFiles(WorkPath, "*.txt");
            if (pendingFiles.Length > 0)
              SendAllFiles();
            String[] files = IO.Directory.GetFiles(MyAppSettings.Default.PollDir, "*.txt");
            foreach (String fn in files)
            {
              try
              {
                // Opening with FileShare.None fails while another process holds the file. A file
                // still being written is therefore skipped this tick, with the exception shown,
                // and tried again on the next.
                IO.FileStream fs = new FileStream(fn, FileMode.Open, FileAccess.Read, FileShare.None);
                fs.Close();
                txtFileName.Text = fn;
                Boolean successFlag = ProcessAll();
                // A file that fails processing is copied to the errors folder, overwriting any
                // earlier copy. It is then deleted from the poll folder whether or not it
                // processed.
                if (!successFlag)
                  IO.File.Copy(fn, IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\errors\\" + IO.Path.GetFileName(fn), true);
                IO.File.Delete(fn);
                UpdateStatus("Polling " + MyAppSettings.Default.PollDir);
              }
              catch (Exception ex)
              {
                UpdateStatus(String.Format("Exception in file {0}: {1}", IO.Path.GetFileName(fn), ex.Message));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        UpdateStatus("Timer Exception:" + ex.Message);
      }
      finally
      {
        tmrMain.Enabled = true;
      }
    }

    private void frmMain_Resize(object sender, EventArgs e)
    {
      notifyIcon.BalloonTipTitle = "Northwind Tundra Uploader";
      notifyIcon.BalloonTipText = "Use double click to restore.";
      // Minimizing, except during a tray restore, hides the window and leaves only the tray icon
      // with a 500 ms balloon. Returning to Normal hides the icon, and Maximized leaves it as it
      // is.
      if (FormWindowState.Minimized == WindowState && !restoring)
      {
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(500);
        Hide();
      }
      else if (FormWindowState.Normal == WindowState)
      {
        notifyIcon.Visible = false;
      }
    }

    /// <summary>
    /// Removes the tray icon while the message loop still runs. Left to Mono's finalizer at
    /// shutdown, its removal waits on X forever and the program never ends.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      notifyIcon.Dispose();
    }

    private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      restoring = true;
      Show();
      WindowState = FormWindowState.Normal;
      restoring = false;
    }

    private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

    }

    /// <summary>
    /// Opens the log for a weekday in a modal viewer and disposes the viewer afterwards. The number
    /// in the name is the DayOfWeek value plus one, so Sunday gives TPDUploader1.log, Monday
    /// TPDUploader2.log and Saturday TPDUploader7.log.
    /// </summary>
    private void ViewLog(DayOfWeek day)
    {
      frmLogViewer lv = new frmLogViewer();
      lv.fileName = String.Format("{0}\\log\\TPDUploader{1}.log", NorleRio.MessLog.ApplicationPath(), ((int)day + 1));
      lv.fileDay = day;
      lv.ShowDialog();
      lv.Dispose();
      lv = null;
    }

    private void currentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Uses the same numbering with today's weekday.
      ViewLog(DateTime.Now.DayOfWeek);
    }

    private void mondayToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Monday);
    }

    private void tuesdayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Tuesday);
    }

    private void wednesdayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Wednesday);
    }

    private void thursdayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Thursday);
    }

    private void fridayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Friday);
    }

    private void saturdayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Saturday);
    }

    private void sundayToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      ViewLog(DayOfWeek.Sunday);
    }


  }
}
