namespace TPDUploader
{
  partial class frmMain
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.logsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.currentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mondayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tuesdayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.wednesdayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.thursdayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.fridayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.saturdayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.sundayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.stsLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblFileName = new System.Windows.Forms.Label();
      this.txtFileName = new System.Windows.Forms.TextBox();
      this.btnFileDir = new System.Windows.Forms.Button();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.btnProcess = new System.Windows.Forms.Button();
      this.lstStatus = new System.Windows.Forms.ListBox();
      this.tmrMain = new System.Windows.Forms.Timer(this.components);
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.menuStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(467, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.logsToolStripMenuItem,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
      this.fileToolStripMenuItem.Text = "File";
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.settingsToolStripMenuItem.Text = "Settings";
      this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
      // 
      // logsToolStripMenuItem
      // 
      this.logsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentToolStripMenuItem,
            this.historyToolStripMenuItem});
      this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
      this.logsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.logsToolStripMenuItem.Text = "Logs";
      // 
      // currentToolStripMenuItem
      // 
      this.currentToolStripMenuItem.Name = "currentToolStripMenuItem";
      this.currentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.currentToolStripMenuItem.Text = "Current";
      this.currentToolStripMenuItem.Click += new System.EventHandler(this.currentToolStripMenuItem_Click);
      // 
      // historyToolStripMenuItem
      // 
      this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mondayToolStripMenuItem,
            this.tuesdayToolStripMenuItem1,
            this.wednesdayToolStripMenuItem1,
            this.thursdayToolStripMenuItem1,
            this.fridayToolStripMenuItem1,
            this.saturdayToolStripMenuItem1,
            this.sundayToolStripMenuItem1});
      this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
      this.historyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.historyToolStripMenuItem.Text = "History";
      // 
      // mondayToolStripMenuItem
      // 
      this.mondayToolStripMenuItem.Name = "mondayToolStripMenuItem";
      this.mondayToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.mondayToolStripMenuItem.Text = "Monday";
      this.mondayToolStripMenuItem.Click += new System.EventHandler(this.mondayToolStripMenuItem_Click_1);
      // 
      // tuesdayToolStripMenuItem1
      // 
      this.tuesdayToolStripMenuItem1.Name = "tuesdayToolStripMenuItem1";
      this.tuesdayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.tuesdayToolStripMenuItem1.Text = "Tuesday";
      this.tuesdayToolStripMenuItem1.Click += new System.EventHandler(this.tuesdayToolStripMenuItem1_Click);
      // 
      // wednesdayToolStripMenuItem1
      // 
      this.wednesdayToolStripMenuItem1.Name = "wednesdayToolStripMenuItem1";
      this.wednesdayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.wednesdayToolStripMenuItem1.Text = "Wednesday";
      this.wednesdayToolStripMenuItem1.Click += new System.EventHandler(this.wednesdayToolStripMenuItem1_Click);
      // 
      // thursdayToolStripMenuItem1
      // 
      this.thursdayToolStripMenuItem1.Name = "thursdayToolStripMenuItem1";
      this.thursdayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.thursdayToolStripMenuItem1.Text = "Thursday";
      this.thursdayToolStripMenuItem1.Click += new System.EventHandler(this.thursdayToolStripMenuItem1_Click);
      // 
      // fridayToolStripMenuItem1
      // 
      this.fridayToolStripMenuItem1.Name = "fridayToolStripMenuItem1";
      this.fridayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.fridayToolStripMenuItem1.Text = "Friday";
      this.fridayToolStripMenuItem1.Click += new System.EventHandler(this.fridayToolStripMenuItem1_Click);
      // 
      // saturdayToolStripMenuItem1
      // 
      this.saturdayToolStripMenuItem1.Name = "saturdayToolStripMenuItem1";
      this.saturdayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.saturdayToolStripMenuItem1.Text = "Saturday";
      this.saturdayToolStripMenuItem1.Click += new System.EventHandler(this.saturdayToolStripMenuItem1_Click);
      // 
      // sundayToolStripMenuItem1
      // 
      this.sundayToolStripMenuItem1.Name = "sundayToolStripMenuItem1";
      this.sundayToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.sundayToolStripMenuItem1.Text = "Sunday";
      this.sundayToolStripMenuItem1.Click += new System.EventHandler(this.sundayToolStripMenuItem1_Click);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click_1);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsLabel,
            this.lblStatus});
      this.statusStrip1.Location = new System.Drawing.Point(0, 297);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(467, 22);
      this.statusStrip1.TabIndex = 1;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // stsLabel
      // 
      this.stsLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stsLabel.Name = "stsLabel";
      this.stsLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // lblStatus
      // 
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(0, 17);
      // 
      // lblFileName
      // 
      this.lblFileName.AutoSize = true;
      this.lblFileName.Location = new System.Drawing.Point(12, 39);
      this.lblFileName.Name = "lblFileName";
      this.lblFileName.Size = new System.Drawing.Size(54, 13);
      this.lblFileName.TabIndex = 2;
      this.lblFileName.Text = "File Name";
      // 
      // txtFileName
      // 
      this.txtFileName.Location = new System.Drawing.Point(84, 36);
      this.txtFileName.Name = "txtFileName";
      this.txtFileName.Size = new System.Drawing.Size(331, 20);
      this.txtFileName.TabIndex = 3;
      // 
      // btnFileDir
      // 
      this.btnFileDir.Location = new System.Drawing.Point(421, 34);
      this.btnFileDir.Name = "btnFileDir";
      this.btnFileDir.Size = new System.Drawing.Size(25, 23);
      this.btnFileDir.TabIndex = 4;
      this.btnFileDir.Text = "...";
      this.btnFileDir.UseVisualStyleBackColor = true;
      this.btnFileDir.Click += new System.EventHandler(this.btnFileDir_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "Text Files|*.txt|CSV Files|*.csv|All Files|*.*";
      this.openFileDialog.Title = "Select file to upload";
      // 
      // btnProcess
      // 
      this.btnProcess.Location = new System.Drawing.Point(371, 63);
      this.btnProcess.Name = "btnProcess";
      this.btnProcess.Size = new System.Drawing.Size(75, 23);
      this.btnProcess.TabIndex = 5;
      this.btnProcess.Text = "Upload";
      this.btnProcess.UseVisualStyleBackColor = true;
      this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
      // 
      // lstStatus
      // 
      this.lstStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstStatus.FormattingEnabled = true;
      this.lstStatus.Location = new System.Drawing.Point(15, 112);
      this.lstStatus.Name = "lstStatus";
      this.lstStatus.Size = new System.Drawing.Size(431, 173);
      this.lstStatus.TabIndex = 6;
      // 
      // tmrMain
      // 
      this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
      // 
      // notifyIcon
      // 
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "Northwind Tundra Uploader";
      this.notifyIcon.Visible = true;
      this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(467, 319);
      this.Controls.Add(this.lstStatus);
      this.Controls.Add(this.btnProcess);
      this.Controls.Add(this.btnFileDir);
      this.Controls.Add(this.txtFileName);
      this.Controls.Add(this.lblFileName);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "frmMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Northwind Tundra Uploader";
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.Resize += new System.EventHandler(this.frmMain_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel stsLabel;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.Label lblFileName;
    private System.Windows.Forms.TextBox txtFileName;
    private System.Windows.Forms.Button btnFileDir;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.Button btnProcess;
    private System.Windows.Forms.ListBox lstStatus;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    private System.Windows.Forms.Timer tmrMain;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.ToolStripMenuItem logsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem currentToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mondayToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tuesdayToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem wednesdayToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem thursdayToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem fridayToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem saturdayToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem sundayToolStripMenuItem1;
  }
}
