namespace TPDUploader
{
  partial class frmSettings
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblTODKey = new System.Windows.Forms.Label();
      this.txtTODKey = new System.Windows.Forms.TextBox();
      this.lblCountryCode = new System.Windows.Forms.Label();
      this.txtCountryCode = new System.Windows.Forms.TextBox();
      this.lblPollDelay = new System.Windows.Forms.Label();
      this.nudPollDelay = new System.Windows.Forms.NumericUpDown();
      this.lblPollDir = new System.Windows.Forms.Label();
      this.txtPollDir = new System.Windows.Forms.TextBox();
      this.btnPollDir = new System.Windows.Forms.Button();
      this.lblCommissioned = new System.Windows.Forms.Label();
      this.btnCommission = new System.Windows.Forms.Button();
      this.btnDecommission = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      ((System.ComponentModel.ISupportInitialize)(this.nudPollDelay)).BeginInit();
      this.SuspendLayout();
      // 
      // lblTODKey
      // 
      this.lblTODKey.AutoSize = true;
      this.lblTODKey.Location = new System.Drawing.Point(12, 15);
      this.lblTODKey.Name = "lblTODKey";
      this.lblTODKey.Text = "TOD Key";
      // 
      // txtTODKey
      // 
      this.txtTODKey.Location = new System.Drawing.Point(120, 12);
      this.txtTODKey.Name = "txtTODKey";
      this.txtTODKey.Size = new System.Drawing.Size(211, 20);
      this.txtTODKey.TabIndex = 0;
      // 
      // lblCountryCode
      // 
      this.lblCountryCode.AutoSize = true;
      this.lblCountryCode.Location = new System.Drawing.Point(12, 41);
      this.lblCountryCode.Name = "lblCountryCode";
      this.lblCountryCode.Text = "Country Code";
      // 
      // txtCountryCode
      // 
      this.txtCountryCode.Location = new System.Drawing.Point(120, 38);
      this.txtCountryCode.MaxLength = 2;
      this.txtCountryCode.Name = "txtCountryCode";
      this.txtCountryCode.Size = new System.Drawing.Size(40, 20);
      this.txtCountryCode.TabIndex = 1;
      // 
      // lblPollDelay
      // 
      this.lblPollDelay.AutoSize = true;
      this.lblPollDelay.Location = new System.Drawing.Point(12, 67);
      this.lblPollDelay.Name = "lblPollDelay";
      this.lblPollDelay.Text = "Poll Delay (0 = off)";
      // 
      // nudPollDelay
      // 
      this.nudPollDelay.Location = new System.Drawing.Point(120, 64);
      this.nudPollDelay.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
      this.nudPollDelay.Name = "nudPollDelay";
      this.nudPollDelay.Size = new System.Drawing.Size(70, 20);
      this.nudPollDelay.TabIndex = 2;
      // 
      // lblPollDir
      // 
      this.lblPollDir.AutoSize = true;
      this.lblPollDir.Location = new System.Drawing.Point(12, 93);
      this.lblPollDir.Name = "lblPollDir";
      this.lblPollDir.Text = "Poll Folder";
      // 
      // txtPollDir
      // 
      this.txtPollDir.Location = new System.Drawing.Point(120, 90);
      this.txtPollDir.Name = "txtPollDir";
      this.txtPollDir.Size = new System.Drawing.Size(180, 20);
      this.txtPollDir.TabIndex = 3;
      // 
      // btnPollDir
      // 
      this.btnPollDir.Location = new System.Drawing.Point(306, 88);
      this.btnPollDir.Name = "btnPollDir";
      this.btnPollDir.Size = new System.Drawing.Size(25, 23);
      this.btnPollDir.TabIndex = 4;
      this.btnPollDir.Text = "...";
      this.btnPollDir.UseVisualStyleBackColor = true;
      this.btnPollDir.Click += new System.EventHandler(this.btnPollDir_Click);
      // 
      // lblCommissioned
      // 
      this.lblCommissioned.AutoSize = true;
      this.lblCommissioned.Location = new System.Drawing.Point(12, 125);
      this.lblCommissioned.Name = "lblCommissioned";
      this.lblCommissioned.Text = "Not commissioned";
      // 
      // btnCommission
      // 
      this.btnCommission.Location = new System.Drawing.Point(120, 120);
      this.btnCommission.Name = "btnCommission";
      this.btnCommission.Size = new System.Drawing.Size(100, 23);
      this.btnCommission.TabIndex = 5;
      this.btnCommission.Text = "Commission";
      this.btnCommission.UseVisualStyleBackColor = true;
      this.btnCommission.Click += new System.EventHandler(this.btnCommission_Click);
      // 
      // btnDecommission
      // 
      this.btnDecommission.Location = new System.Drawing.Point(231, 120);
      this.btnDecommission.Name = "btnDecommission";
      this.btnDecommission.Size = new System.Drawing.Size(100, 23);
      this.btnDecommission.TabIndex = 6;
      this.btnDecommission.Text = "Decommission";
      this.btnDecommission.UseVisualStyleBackColor = true;
      this.btnDecommission.Click += new System.EventHandler(this.btnDecommission_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(175, 160);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(256, 160);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // frmSettings
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(345, 195);
      this.Controls.Add(this.lblTODKey);
      this.Controls.Add(this.txtTODKey);
      this.Controls.Add(this.lblCountryCode);
      this.Controls.Add(this.txtCountryCode);
      this.Controls.Add(this.lblPollDelay);
      this.Controls.Add(this.nudPollDelay);
      this.Controls.Add(this.lblPollDir);
      this.Controls.Add(this.txtPollDir);
      this.Controls.Add(this.btnPollDir);
      this.Controls.Add(this.lblCommissioned);
      this.Controls.Add(this.btnCommission);
      this.Controls.Add(this.btnDecommission);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSettings";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Settings";
      this.Load += new System.EventHandler(this.frmSettings_Load);
      ((System.ComponentModel.ISupportInitialize)(this.nudPollDelay)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblTODKey;
    private System.Windows.Forms.TextBox txtTODKey;
    private System.Windows.Forms.Label lblCountryCode;
    private System.Windows.Forms.TextBox txtCountryCode;
    private System.Windows.Forms.Label lblPollDelay;
    private System.Windows.Forms.NumericUpDown nudPollDelay;
    private System.Windows.Forms.Label lblPollDir;
    private System.Windows.Forms.TextBox txtPollDir;
    private System.Windows.Forms.Button btnPollDir;
    private System.Windows.Forms.Label lblCommissioned;
    private System.Windows.Forms.Button btnCommission;
    private System.Windows.Forms.Button btnDecommission;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
  }
}
