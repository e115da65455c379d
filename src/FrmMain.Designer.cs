namespace Amazon_Bulk_Phones_Validator
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAccessKey = new System.Windows.Forms.Label();
            this.txtAccessKey = new System.Windows.Forms.TextBox();
            this.lblSecretKey = new System.Windows.Forms.Label();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.lblSecondsBetweenMessages = new System.Windows.Forms.Label();
            this.numSecondsBetweenMessages = new System.Windows.Forms.NumericUpDown();
            this.lblWaitAfterXMessages = new System.Windows.Forms.Label();
            this.numWaitAfterXMessages = new System.Windows.Forms.NumericUpDown();
            this.lblSecondsAfterXMessages = new System.Windows.Forms.Label();
            this.numSecondsAfterXMessages = new System.Windows.Forms.NumericUpDown();
            this.chkUseMultiThread = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblCampaignName = new System.Windows.Forms.Label();
            this.txtCampaignName = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.txtNumbers = new System.Windows.Forms.TextBox();
            this.lblHistory = new System.Windows.Forms.Label();
            this.lstHistory = new System.Windows.Forms.ListBox();
            this.dgvReports = new System.Windows.Forms.DataGridView();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblLicense = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReports)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccessKey
            // 
            this.lblAccessKey.AutoSize = true;
            this.lblAccessKey.Location = new System.Drawing.Point(12, 15);
            this.lblAccessKey.Name = "lblAccessKey";
            this.lblAccessKey.Text = "Access key";
            // 
            // txtAccessKey
            // 
            this.txtAccessKey.Location = new System.Drawing.Point(150, 12);
            this.txtAccessKey.Name = "txtAccessKey";
            this.txtAccessKey.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSecretKey
            // 
            this.lblSecretKey.AutoSize = true;
            this.lblSecretKey.Location = new System.Drawing.Point(12, 43);
            this.lblSecretKey.Name = "lblSecretKey";
            this.lblSecretKey.Text = "Secret key";
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new System.Drawing.Point(150, 40);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new System.Drawing.Size(200, 20);
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new System.Drawing.Point(12, 71);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Text = "Region";
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(150, 68);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSecondsBetweenMessages
            // 
            this.lblSecondsBetweenMessages.AutoSize = true;
            this.lblSecondsBetweenMessages.Location = new System.Drawing.Point(12, 99);
            this.lblSecondsBetweenMessages.Name = "lblSecondsBetweenMessages";
            this.lblSecondsBetweenMessages.Text = "Seconds between numbers";
            // 
            // numSecondsBetweenMessages
            // 
            this.numSecondsBetweenMessages.Location = new System.Drawing.Point(150, 96);
            this.numSecondsBetweenMessages.Name = "numSecondsBetweenMessages";
            this.numSecondsBetweenMessages.Size = new System.Drawing.Size(200, 20);
            this.numSecondsBetweenMessages.Maximum = new decimal(new int[] {86400, 0, 0, 0});
            // 
            // lblWaitAfterXMessages
            // 
            this.lblWaitAfterXMessages.AutoSize = true;
            this.lblWaitAfterXMessages.Location = new System.Drawing.Point(12, 127);
            this.lblWaitAfterXMessages.Name = "lblWaitAfterXMessages";
            this.lblWaitAfterXMessages.Text = "Wait after X numbers";
            // 
            // numWaitAfterXMessages
            // 
            this.numWaitAfterXMessages.Location = new System.Drawing.Point(150, 124);
            this.numWaitAfterXMessages.Name = "numWaitAfterXMessages";
            this.numWaitAfterXMessages.Size = new System.Drawing.Size(200, 20);
            this.numWaitAfterXMessages.Maximum = new decimal(new int[] {86400, 0, 0, 0});
            // 
            // lblSecondsAfterXMessages
            // 
            this.lblSecondsAfterXMessages.AutoSize = true;
            this.lblSecondsAfterXMessages.Location = new System.Drawing.Point(12, 155);
            this.lblSecondsAfterXMessages.Name = "lblSecondsAfterXMessages";
            this.lblSecondsAfterXMessages.Text = "Seconds after X numbers";
            // 
            // numSecondsAfterXMessages
            // 
            this.numSecondsAfterXMessages.Location = new System.Drawing.Point(150, 152);
            this.numSecondsAfterXMessages.Name = "numSecondsAfterXMessages";
            this.numSecondsAfterXMessages.Size = new System.Drawing.Size(200, 20);
            this.numSecondsAfterXMessages.Maximum = new decimal(new int[] {86400, 0, 0, 0});
            // 
            // chkUseMultiThread
            // 
            this.chkUseMultiThread.AutoSize = true;
            this.chkUseMultiThread.Location = new System.Drawing.Point(12, 183);
            this.chkUseMultiThread.Name = "chkUseMultiThread";
            this.chkUseMultiThread.Text = "Use multi-thread";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(275, 179);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblCampaignName
            // 
            this.lblCampaignName.AutoSize = true;
            this.lblCampaignName.Location = new System.Drawing.Point(370, 15);
            this.lblCampaignName.Name = "lblCampaignName";
            this.lblCampaignName.Text = "Campaign";
            // 
            // txtCampaignName
            // 
            this.txtCampaignName.Location = new System.Drawing.Point(450, 12);
            this.txtCampaignName.Name = "txtCampaignName";
            this.txtCampaignName.Size = new System.Drawing.Size(200, 20);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(660, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblNumbers
            // 
            this.lblNumbers.AutoSize = true;
            this.lblNumbers.Location = new System.Drawing.Point(370, 43);
            this.lblNumbers.Name = "lblNumbers";
            this.lblNumbers.Text = "Numbers, one a line";
            // 
            // txtNumbers
            // 
            this.txtNumbers.Location = new System.Drawing.Point(370, 60);
            this.txtNumbers.Multiline = true;
            this.txtNumbers.Name = "txtNumbers";
            this.txtNumbers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNumbers.Size = new System.Drawing.Size(200, 200);
            // 
            // lblHistory
            // 
            this.lblHistory.AutoSize = true;
            this.lblHistory.Location = new System.Drawing.Point(580, 43);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Text = "History";
            // 
            // lstHistory
            // 
            this.lstHistory.Location = new System.Drawing.Point(580, 60);
            this.lstHistory.Name = "lstHistory";
            this.lstHistory.Size = new System.Drawing.Size(208, 199);
            this.lstHistory.SelectedIndexChanged += new System.EventHandler(this.lstHistory_SelectedIndexChanged);
            // 
            // dgvReports
            // 
            this.dgvReports.AllowUserToAddRows = false;
            this.dgvReports.Location = new System.Drawing.Point(12, 270);
            this.dgvReports.Name = "dgvReports";
            this.dgvReports.ReadOnly = true;
            this.dgvReports.Size = new System.Drawing.Size(776, 318);
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 213);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Text = "Licence key";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(150, 210);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(120, 20);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(275, 208);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(12, 243);
            this.lblLicense.Name = "lblLicense";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblAccessKey);
            this.Controls.Add(this.txtAccessKey);
            this.Controls.Add(this.lblSecretKey);
            this.Controls.Add(this.txtSecretKey);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.txtRegion);
            this.Controls.Add(this.lblSecondsBetweenMessages);
            this.Controls.Add(this.numSecondsBetweenMessages);
            this.Controls.Add(this.lblWaitAfterXMessages);
            this.Controls.Add(this.numWaitAfterXMessages);
            this.Controls.Add(this.lblSecondsAfterXMessages);
            this.Controls.Add(this.numSecondsAfterXMessages);
            this.Controls.Add(this.chkUseMultiThread);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblCampaignName);
            this.Controls.Add(this.txtCampaignName);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblNumbers);
            this.Controls.Add(this.txtNumbers);
            this.Controls.Add(this.lblHistory);
            this.Controls.Add(this.lstHistory);
            this.Controls.Add(this.dgvReports);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblLicense);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReports)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAccessKey;
        private System.Windows.Forms.TextBox txtAccessKey;
        private System.Windows.Forms.Label lblSecretKey;
        private System.Windows.Forms.TextBox txtSecretKey;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.Label lblSecondsBetweenMessages;
        private System.Windows.Forms.NumericUpDown numSecondsBetweenMessages;
        private System.Windows.Forms.Label lblWaitAfterXMessages;
        private System.Windows.Forms.NumericUpDown numWaitAfterXMessages;
        private System.Windows.Forms.Label lblSecondsAfterXMessages;
        private System.Windows.Forms.NumericUpDown numSecondsAfterXMessages;
        private System.Windows.Forms.CheckBox chkUseMultiThread;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblCampaignName;
        private System.Windows.Forms.TextBox txtCampaignName;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblNumbers;
        private System.Windows.Forms.TextBox txtNumbers;
        private System.Windows.Forms.Label lblHistory;
        private System.Windows.Forms.ListBox lstHistory;
        private System.Windows.Forms.DataGridView dgvReports;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblLicense;
    }
}
