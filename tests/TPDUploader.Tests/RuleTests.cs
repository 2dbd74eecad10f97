/*
 * Calls frmMain's parsing, splitting and sending methods by name on one form. The token arrays
 * come from three valid templates changed one column at a time, so each case isolates a single
 * rule. The rules covered are column counts and versions, field formats, truncation lengths, enum
 * mapping, record numbering and batch file layout. The MyAppSettings and MessLog rules the
 * uploader rests on are checked too. Refused holds the shared check that a rejected record gives a
 * null or false result plus a status line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorleRio;
using TPDUploader.WebReference;
using Xunit;

namespace TPDUploader.Tests
{
  /// <summary>
  /// The rules, branches and error paths under the jobs, reached as the program calls them.
  /// </summary>
  public class RuleTests
  {
    /// <summary>
    /// A valid version 5 stop of 17 columns. The stop parsers accept 17 or 18 columns and refuse 16
    /// or 19.
    /// </summary>
    static String[] StopTokens()
    {
      return new[] { "S", "5", "LOC1", "LP1", "C", "D", "20261214", "3", "20261214093000", "Customer", "Street", "Town", "ON", "CA", "K1A0B1", "SIG", "RES" };
    }

    /// <summary>
    /// A valid version 2 package of 14 columns. A length of 15 is accepted, while 13 is too few and
    /// 16 too many.
    /// </summary>
    static String[] PkgTokens()
    {
      return new[] { "P", "2", "1Z0001", "ACC123", "1", "D1", "1.50", "CAD", "5.00", "CAD", "CASH", "10.00", "CAD", "" };
    }

    /// <summary>
    /// A valid version 3 building scan of 11 columns with an empty future date. A length of 12 is
    /// accepted, while 10 is too few and 13 too many.
    /// </summary>
    static String[] ScanTokens()
    {
      return new[] { "B", "3", "LOC1", "LP1", "SC", "20261214100000", "", "1Z0002", "CAR1", "1", "" };
    }

    static String[] With(String[] tokens, Int32 col, String value)
    {
      // Clones the array so the template arrays stay unchanged between cases.
      String[] t = (String[])tokens.Clone();
      t[col] = value;
      return t;
    }

    static String[] Resized(String[] tokens, Int32 length)
    {
      // Pads with up to five empty strings and then cuts, so one call can shorten or lengthen. For
      // example, 17 stop tokens resized to 19 gain two empty columns.
      return tokens.Concat(Enumerable.Repeat("", 5)).Take(length).ToArray();
    }

    /// <summary>Each broken record must be refused with its message, naming record 9.</summary>
    static void Refused(frmMain f, String parser, String[] tokens, String message)
    {
      Object result = App.Call(f, parser, tokens, 9);
      // The stop parsers return a Boolean and the others return an object, so either false or null
      // counts as a refusal.
      Assert.True(result == null || false.Equals(result), parser + ": " + message);
      // Only the last status line is checked, so each refusal must write its own line.
      Assert.Equal("Record 9: " + message, App.Status(f).Last());
    }

    [Fact]
    public void MySplit_QuotedDoubledQuoteUnquotedAndSuffix()
    {
      using (frmMain f = App.Main())
      {
        // Quotes are stripped and commas inside them kept. A doubled quote becomes one quote, the
        // unquoted x becomes empty, and spaces after f inside its quotes are trimmed.
        Assert.Equal(new[] { "a", "b,c", "d\"e", "", "f" }, (String[])App.Call(f, "MySplit", "\"a\",\"b,c\",\"d\"\"e\",x,\"f  \""));
        // The ,:12 record number suffix adds one empty token, not a field holding 12.
        Assert.Equal(new[] { "S", "" }, (String[])App.Call(f, "MySplit", "\"S\",:12"));
        // An empty line gives no tokens.
        Assert.Empty((String[])App.Call(f, "MySplit", ""));
      }
    }

    [Fact]
    public void ParseStop_RefusesBadColumns_InDeliveryAndPickup()
    {
      using (frmMain f = App.Main())
      {
        // Delivery and pickup share the same column rules, so every case runs against each parser.
        foreach (String parser in new[] { "ParseStopDelivery", "ParseStopPickup" })
        {
          Refused(f, parser, With(StopTokens(), 1, "4"), "Stop record version is incorrect, should be 5");
          Refused(f, parser, Resized(StopTokens(), 16), "Stop record is missing columns");
          Refused(f, parser, Resized(StopTokens(), 19), "Stop record has too many columns");
          Refused(f, parser, With(StopTokens(), 4, "X"), "Invalid stop state, must be 'C'");
          Refused(f, parser, With(StopTokens(), 6, "2026-12-14"), "Bad plan date format, should be yyyymmdd");
          Refused(f, parser, With(StopTokens(), 7, "3a"), "Non-numeric plan sequence");
          Refused(f, parser, With(StopTokens(), 8, "202612140930"), "Bad stop time format, should be yyyymmddhhmmss");
          // An 18-column stop is accepted with its one extra column.
          Assert.True((Boolean)App.Call(f, parser, Resized(StopTokens(), 18), 9));
        }
      }
    }

    [Fact]
    public void ParseStop_CutsLongFields_LeavesEmptyOptionalsNull_MapsDensity()
    {
      using (frmMain f = App.Main())
      {
        // Oversized name, street and town fields, an empty state, postal code and signature, a
        // three-letter country and a lowercase density exercise the cutting and mapping.
        String[] t = StopTokens();
        t[9] = new String('c', 30);
        t[10] = new String('s', 35);
        t[11] = new String('m', 35);
        t[12] = "";
        t[13] = "CAN";
        t[14] = "";
        t[15] = "";
        t[16] = "com";
        Assert.True((Boolean)App.Call(f, "ParseStopDelivery", t, 9));
        XmlFinalDeliveryStop d = App.Field<XmlFinalDeliveryStop>(f, "dstop");
        FinalDeliveryRequest req = App.Field<MyDelivery>(f, "myDelivery").deliveryRequest;
        // The customer name is cut to 25 characters, and street and town to 30. Empty optional
        // fields stay null, CAN becomes CA, and com maps to COMMERCIAL regardless of case.
        Assert.Equal(new Object[] { 25, 30, 30, null, "CA", null, null, XmlDensity.COMMERCIAL },
          new Object[] { d.address.customerName.Length, d.address.streetName.Length, d.address.municipality.Length, d.address.state, d.address.country, d.address.postalCode, d.sigConfirm, d.density });
        // Plan date, sequence and stop time are parsed from their digit strings. The request takes
        // location and loop from the record and also carries KEY1 and CA.
        Assert.Equal(new Object[] { new DateTime(2026, 12, 14), 3, new DateTime(2026, 12, 14, 9, 30, 0), "LOC1", "LP1", "KEY1", "CA" },
          new Object[] { d.planDate, d.planSequence, d.stopTime, req.location, req.loop, req.key, req.country });

        t = StopTokens();
        // ONT and a seven-character postal code are cut to two and six characters, and Res maps to
        // RESIDENTIAL.
        t[12] = "ONT";
        t[14] = "K1A0B1X";
        t[16] = "Res";
        Assert.True((Boolean)App.Call(f, "ParseStopPickup", t, 9));
        XmlFinalPickupStop p = App.Field<XmlFinalPickupStop>(f, "pstop");
        Assert.Equal(new Object[] { "ON", "K1A0B1", XmlDensity.RESIDENTIAL }, new Object[] { p.address.state, p.address.postalCode, p.density });
        // A density code outside the known ones falls back to UNKNOWN.
        Assert.True((Boolean)App.Call(f, "ParseStopPickup", With(StopTokens(), 16, "IND"), 9));
        Assert.Equal(XmlDensity.UNKNOWN, App.Field<XmlFinalPickupStop>(f, "pstop").density);
      }
    }

    [Fact]
    public void ParsePackage_RefusesBadColumns_CutsFields_MapsPaymentType()
    {
      using (frmMain f = App.Main())
      {
        Refused(f, "ParsePackage", With(PkgTokens(), 1, "3"), "Package record version is incorrect, should be 2");
        Refused(f, "ParsePackage", Resized(PkgTokens(), 13), "Package record is missing columns");
        Refused(f, "ParsePackage", Resized(PkgTokens(), 16), "Package record has too many columns");
        Refused(f, "ParsePackage", With(PkgTokens(), 6, "x"), "Invalid Payment Due Amount");
        Refused(f, "ParsePackage", With(PkgTokens(), 8, ""), "Invalid Payment Amount");
        Refused(f, "ParsePackage", With(PkgTokens(), 11, "ten"), "Invalid Declared Value Amount");

        // A 15-column package with a 20-digit tracking number, an eight-character account, a
        // lowercase cheque and a 20-character remark.
        String[] t = Resized(PkgTokens(), 15);
        t[2] = new String('1', 20);
        t[3] = "ACCOUNT1";
        t[10] = "cheque";
        t[13] = new String('r', 20);
        XmlFinalPackage p = (XmlFinalPackage)App.Call(f, "ParsePackage", t, 9);
        // Tracking is cut to 18 characters, the account to 6 and the remark to 15. The three
        // amounts parse as decimals, and cheque maps to CHEQUE regardless of case.
        Assert.Equal(new Object[] { 18, "ACCOUN", 1.50m, 5.00m, 10.00m, XmlPaymentType.CHEQUE, 15 },
          new Object[] { p.trackingNumber.Length, p.shipperAccount, p.paymentDue.amount, p.payment.value.amount, p.declaredValue.amount, p.payment.type, p.delRemark.Length });
        // An unknown payment type falls back to CASH, and an empty remark stays null.
        p = (XmlFinalPackage)App.Call(f, "ParsePackage", With(PkgTokens(), 10, "VISA"), 9);
        Assert.Equal(XmlPaymentType.CASH, p.payment.type);
        Assert.Null(p.delRemark);
      }
    }

    [Fact]
    public void ParseBuildingScan_RefusesBadColumns_FutureDateOptional()
    {
      using (frmMain f = App.Main())
      {
        Refused(f, "ParseBuildingScan", With(ScanTokens(), 1, "2"), "Building Scan version is incorrect, should be 3");
        Refused(f, "ParseBuildingScan", Resized(ScanTokens(), 10), "Building record is missing columns");
        Refused(f, "ParseBuildingScan", Resized(ScanTokens(), 13), "Building record has too many columns");
        Refused(f, "ParseBuildingScan", With(ScanTokens(), 5, "20261214"), "Bad scan time format, should be yyyymmddhhmmss");
        Refused(f, "ParseBuildingScan", With(ScanTokens(), 6, "2026121"), "Future date format, should be yyyymmdd");

        // The location lands in userRefOne. An empty future date leaves futureDateSpecified false,
        // and an empty car and empty remarks stay null.
        XmlBuildingScan s = (XmlBuildingScan)App.Call(f, "ParseBuildingScan", With(ScanTokens(), 8, ""), 9);
        Assert.Equal(new Object[] { "LOC1", false, null, null }, new Object[] { s.userRefOne, s.futureDateSpecified, s.dlCar, s.remarks });
        // A 12-column scan with an eight-digit future date sets futureDateSpecified, keeps the
        // car, and cuts remarks to 15 characters.
        String[] t = Resized(ScanTokens(), 12);
        t[6] = "20261220";
        t[10] = new String('r', 20);
        s = (XmlBuildingScan)App.Call(f, "ParseBuildingScan", t, 9);
        Assert.Equal(new Object[] { true, new DateTime(2026, 12, 20), "CAR1", 15 }, new Object[] { s.futureDateSpecified, s.futureDate, s.dlCar, s.remarks.Length });
      }
    }

    [Fact]
    public void ProcessFile_Checking_PackageLimitUnknownTypesAndRecordNumbers()
    {
      // Record numbering traced: stop 1 is record 1, so its 201st package is record 202. Stop 2 is
      // 203 and its 200 packages end at 403. The X line is 404, and the Q stop is 405.
      List<String> lines = new List<String> { App.Stop("D", "1") };
      lines.AddRange(Enumerable.Repeat(App.Pkg("T"), 201));
      lines.Add(App.Stop("D", "2"));
      lines.AddRange(Enumerable.Repeat(App.Pkg("T"), 200));
      lines.Add(App.Q("X", "1", "a", "b", "c", "d", "e"));
      lines.Add(App.Stop("Q", "3"));
      lines.Add(App.Q("S", "5"));
      // The appended ,:17 overrides the counted position, so this bad record is reported as record
      // 17.
      lines.Add(App.Stop("D", "4", "bad") + ",:17");
      using (frmMain f = App.Main())
      {
        // Called with false, the file is only checked and nothing is sent; the result is the
        // number of bad records.
        Assert.Equal(4, (Int32)App.Call(f, "ProcessFile", App.Export(lines.ToArray()), false));
        Assert.Equal(new[] { "Record 202: Package record count exceeds 200", "Record 404: Invalid record type", "Record 405: Unknown stop type", "Record 17: Bad plan date format, should be yyyymmdd" },
          App.Status(f));
        Assert.Equal(new[] { 4, 0 }, new[] { App.Field<Int32>(f, "stopCnt"), App.Field<Int32>(f, "scanCnt") });
        Assert.Empty(App.Stub.Requests);
      }
    }

    [Fact]
    public void Split_StopsFilesKeepPackagesWithTheirStop_ScansSortedFiftyAFile_TxtOnlyAfterRename()
    {
      // Stop 1 with 48 packages is 49 lines, and stop 2 with its 3 packages brings stops1 to 53. A
      // file only changes at a stop line, so stop 3 opens stops2 alone.
      List<String> lines = new List<String> { App.Stop("D", "1") };
      lines.AddRange(Enumerable.Range(1, 48).Select(i => App.Pkg("A" + i)));
      lines.Add(App.Stop("D", "2"));
      lines.AddRange(Enumerable.Range(1, 3).Select(i => App.Pkg("B" + i)));
      lines.Add(App.Stop("D", "3"));
      // Fifty-one scans over three locations, to be sorted and then cut at fifty per file.
      lines.AddRange(Enumerable.Range(0, 51).Select(i => App.Scan("L" + (i % 3), "S" + (100 + i))));
      using (frmMain f = App.Main())
      {
        // A stale .tmp in work must be gone from the listing after splitting.
        File.WriteAllText(App.Work + "old.tmp", "");
        Assert.True((Boolean)App.Call(f, "SplitUpFile", App.Export(lines.ToArray())));
        Assert.True((Boolean)App.Call(f, "SplitScans"));
        Assert.Equal(new[] { "scans1.tmp", "scans2.tmp", "stops1.tmp", "stops2.tmp" }, Directory.GetFiles(App.Work).Select(Path.GetFileName).OrderBy(x => x));
        String[] stops1 = File.ReadAllLines(App.Work + "stops1.tmp");
        Assert.Equal(new[] { 53, 1 }, new[] { stops1.Length, File.ReadAllLines(App.Work + "stops2.tmp").Length });
        // Each written line carries its original record number as a ,:N suffix, so later errors
        // can name the right record.
        Assert.Equal(lines[0] + ",:1", stops1[0]);
        Assert.Equal(lines[53] + ",:54", File.ReadAllLines(App.Work + "stops2.tmp")[0]);
        // Scans begin at index 54. The expected lines get the same suffixes and are sorted as
        // whole lines before being compared with the files.
        List<String> scans = lines.Select((l, i) => l + ",:" + (i + 1)).Skip(54).ToList();
        scans.Sort();
        Assert.Equal(scans.Take(50), File.ReadAllLines(App.Work + "scans1.tmp"));
        Assert.Equal(scans.Skip(50), File.ReadAllLines(App.Work + "scans2.tmp"));
        // Renaming turns every .tmp batch into .txt, the form batches take when left in work
        // between runs.
        Assert.True((Boolean)App.Call(f, "RenameFiles"));
        Assert.Equal(new[] { "scans1.txt", "scans2.txt", "stops1.txt", "stops2.txt" }, Directory.GetFiles(App.Work).Select(Path.GetFileName).OrderBy(x => x));
      }
    }

    [Fact]
    public void SendBuildingScans_OneRequest_LocationMovedIntoIt()
    {
      using (frmMain f = App.Main())
      {
        List<XmlBuildingScan> scans = App.Field<List<XmlBuildingScan>>(f, "scans");
        // Two scans with the same location are put straight into the form's scans list.
        XmlBuildingScan[] sent = Enumerable.Range(1, 2).Select(i => new XmlBuildingScan { userRefOne = "LOCX", dlLoop = "LP9", scanCode = "SC", scanTime = DateTime.Now, trackingNumber = "S" + i }).ToArray();
        scans.AddRange(sent);
        Assert.True((Boolean)App.Call(f, "SendBuildingScans"));
        ServiceStub.Received r = App.Stub.Requests.Single();
        // Both scans go in one request whose location is LOCX, and the request is accepted.
        Assert.Equal(new Object[] { "BuildingScan", "LOCX", 2, true }, new Object[] { r.Call, r.Location, r.ScanCount, r.Success });
        // Each scan's userRefOne is cleared once its value moves onto the request, and the list is
        // emptied after the send.
        Assert.All(sent, s => Assert.Null(s.userRefOne));
        Assert.Empty(scans);
      }
    }

    [Fact]
    public void AppSettings_DefaultsSaved_OnlyYesIsTrue_DateForms_BadIntReplaced()
    {
      // Deleting the file makes the first load start from defaults.
      File.Delete(App.Dir + "/RulesTest.config");
      MyAppSettings s = new MyAppSettings("RulesTest");
      Assert.Equal(30, s.PollDelay);
      s.Save();
      s = new MyAppSettings("RulesTest");
      // Saving writes the default 30 as text, which a fresh load reads back.
      Assert.Equal("30", s["PollDelay"]);

      // Only the exact text Yes reads as true, and setting the property writes Yes.
      s.ChangeKey("Commissioned", "yes");
      Assert.False(s.Commissioned);
      Assert.Equal("yes", s["Commissioned"]);
      s.Commissioned = true;
      Assert.Equal("Yes", s["Commissioned"]);
      Assert.True(s.Commissioned);

      // A non-numeric value gives the default 30, which is also written back into the key.
      s.ChangeKey("PollDelay", "abc");
      Assert.Equal(30, s.PollDelay);
      Assert.Equal("30", s["PollDelay"]);

      DateTime when = new DateTime(2026, 12, 14, 9, 30, 5);
      // GetKeyDefault stores the default when the key is absent, as fourteen digits in
      // yyyyMMddHHmmss form. Later calls return the stored value even when given another default.
      Assert.Equal(when, s.GetKeyDefault("When", when));
      Assert.Equal("20261214093005", s["When"]);
      Assert.Equal(when, s.GetKeyDefault("When", DateTime.MinValue));
      Assert.Equal(when, s.GetKeyDateTime("When"));
      s.ChangeKey("When", when.AddDays(1));
      Assert.Equal(when.AddDays(1), s.GetKeyDateTime("When"));
      // Text in any other layout reads back as DateTime.MinValue.
      s.ChangeKey("When", "261214_093005");
      Assert.Equal(DateTime.MinValue, s.GetKeyDateTime("When"));
    }

    [Fact]
    public void MessLog_DayFile_FlushAtMaxItems_VersionLineOncePerFile()
    {
      // The folder is removed so the log file is created afresh and gets its version line.
      String dir = MessLog.ApplicationPath() + "rulelog";
      if (Directory.Exists(dir))
        Directory.Delete(dir, true);
      MessLog log = new MessLog("rulelog\\Rules.log");
      String file = log.GetDtFileName();
      // The file name carries the weekday number plus one, so Rules1.log on a Sunday.
      Assert.EndsWith("Rules" + ((Int32)DateTime.Now.DayOfWeek + 1) + ".log", file);
      // A new log already holds a Start Log entry. With maxItems at 3, the first Add brings the
      // count to two, and the second Add reaches the limit, writes everything to the file and
      // returns 0.
      log.maxItems = 3;
      log.Add("one");
      Assert.Equal(2, log.Count);
      Assert.Equal(0, log.Add("two"));
      Assert.Empty(log);
      log.Flush("three");
      String[] lines = File.ReadAllLines(file);
      // The version line appears once, at the head of the file, and every entry's text follows a "
      // - " separator.
      Assert.Single(lines, l => l.Contains("Version - "));
      Assert.Equal(new[] { "Start Log", "one", "two", "three" }, lines.Skip(1).Select(l => l.Substring(l.IndexOf(" - ") + 3)));
    }
  }
}
