using System;
using System.Windows.Forms;

namespace Amazon_Bulk_Phones_Validator
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            Text = ProductInfo.GetProductName();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Settings settings = Settings.LoadSettings();
            txtAccessKey.Text = settings.AmazonAccessKey;
            txtSecretKey.Text = settings.AmazonSecretKey;
            txtRegion.Text = settings.AmazonRegion;
            numSecondsBetweenMessages.Value = settings.SecondsBetweenMessages;
            numWaitAfterXMessages.Value = settings.WaitAfterXMessages;
            numSecondsAfterXMessages.Value = settings.SecondsAfterXMessages;
            chkUseMultiThread.Checked = settings.UseMultiThread;
        }

        /// <summary>
        /// The settings as the fields show them now.
        /// </summary>
        private Settings ReadSettings()
        {
            return new Settings
            {
                AmazonAccessKey = txtAccessKey.Text,
                AmazonSecretKey = txtSecretKey.Text,
                AmazonRegion = txtRegion.Text,
                SecondsBetweenMessages = (int)numSecondsBetweenMessages.Value,
                WaitAfterXMessages = (int)numWaitAfterXMessages.Value,
                SecondsAfterXMessages = (int)numSecondsAfterXMessages.Value,
                UseMultiThread = chkUseMultiThread.Checked
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Settings.SaveChanges(ReadSettings());
            MessageBox.Show("Settings saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
