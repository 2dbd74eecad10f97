/*
 * Settings dialog that copies the stored settings into its controls on load and writes them back
 * only when OK succeeds. Commission and Decommission each send one request through
 * Global.webTODService. When a request is accepted, SetCommissioned flips the stored flag and
 * refreshes the buttons. Every reply goes through Accepted, so a refusal or a thrown error ends in
 * an error box and changes nothing.
 */
using System;
using System.Windows.Forms;
using TPDUploader.WebTODReference;

namespace TPDUploader
{
  public partial class frmSettings : Form
  {
    public frmSettings()
    {
      InitializeComponent();
    }

    private void frmSettings_Load(object sender, EventArgs e)
    {
      txtTODKey.Text = MyAppSettings.Default.TODKey;
      txtCountryCode.Text = MyAppSettings.Default.CountryCode;
      // NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored delay is
      // clamped first: with the designer's range of 0 to 86400, a stored -5 shows as 0 and 100000
      // as 86400.
      nudPollDelay.Value = Math.Min(Math.Max(MyAppSettings.Default.PollDelay, 0), (int)nudPollDelay.Maximum);
      txtPollDir.Text = MyAppSettings.Default.PollDir;
      ShowCommissioned();
    }

    private void ShowCommissioned()
    {
      Boolean commissioned = MyAppSettings.Default.Commissioned;
      // Only the action that fits the current state is enabled, so Commission can't be sent again
      // from here after it has been accepted.
      lblCommissioned.Text = commissioned ? "Commissioned" : "Not commissioned";
      btnCommission.Enabled = !commissioned;
      btnDecommission.Enabled = commissioned;
    }

    /// <summary>
    /// Commissioned follows what the TOD service has accepted, so it is saved at once, whatever
    /// becomes of the other settings.
    /// </summary>
    private void SetCommissioned(Boolean commissioned)
    {
      MyAppSettings.Default.Commissioned = commissioned;
      MyAppSettings.Default.Save();
      ShowCommissioned();
    }

    /// <summary>
    /// A refusal shows the reason the service gives.
    /// </summary>
    private Boolean Accepted(Boolean success, ErrorDetails error, String title)
    {
      // A refusal without error details still gets a message box, with fixed text.
      if (!success)
        MessageBox.Show(error != null ? error.reason : "Refused by the TOD service", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
      return success;
    }

    private void btnCommission_Click(object sender, EventArgs e)
    {
      CommissionRequest req = new CommissionRequest();
      req.key = txtTODKey.Text;
      req.locCode = txtCountryCode.Text;
      req.appAbbr = "TFU";
      req.model = "PC";
      req.os = Environment.OSVersion.ToString();
      // The request is built from the text boxes as they stand, not from the saved settings.
      req.serialNum = Global.GetRegDeviceID();
      try
      {
        CommissionResponse resp = Global.webTODService.Commission(req);
        if (Accepted(resp.success, resp.error, "Commission"))
          SetCommissioned(true);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Commission", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnDecommission_Click(object sender, EventArgs e)
    {
      DecommissionRequest req = new DecommissionRequest();
      req.key = txtTODKey.Text;
      try
      {
        DecommissionResponse resp = Global.webTODService.Decommission(req);
        if (Accepted(resp.success, resp.error, "Decommission"))
          SetCommissioned(false);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Decommission", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnPollDir_Click(object sender, EventArgs e)
    {
      // Opens the browser at the folder already typed; cancelling it leaves the text box as it
      // was.
      folderBrowserDialog.SelectedPath = txtPollDir.Text;
      if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        txtPollDir.Text = folderBrowserDialog.SelectedPath;
    }

    /// <summary>
    /// A commissioned device tells the TOD service of a new country code before it is saved; a
    /// refused update leaves the screen open and nothing saved.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Only a country code that differs from the saved one is sent, and only for a commissioned
      // device; otherwise the settings are saved without any call.
      if (MyAppSettings.Default.Commissioned && txtCountryCode.Text != MyAppSettings.Default.CountryCode)
      {
        UpdateRequest req = new UpdateRequest();
        req.key = txtTODKey.Text;
        req.locCode = txtCountryCode.Text;
        try
        {
          UpdateResponse resp = Global.webTODService.Update(req);
          if (!Accepted(resp.success, resp.error, "Update"))
            return;
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
      // Reached only after an accepted update, or when no update was needed.
      MyAppSettings.Default.TODKey = txtTODKey.Text;
      MyAppSettings.Default.CountryCode = txtCountryCode.Text;
      MyAppSettings.Default.PollDelay = (int)nudPollDelay.Value;
      MyAppSettings.Default.PollDir = txtPollDir.Text;
      MyAppSettings.Default.Save();
      // Setting DialogResult on a modal form closes it, so the dialog shuts only after the save;
      // the early returns above keep it open.
      DialogResult = DialogResult.OK;
    }
  }
}
