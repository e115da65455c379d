/*
 * The main window loads the saved settings, the campaign history and the licence state when it
 * opens, writes the settings back on Save, and runs a campaign on Start. Start checks the licence,
 * turns each non-blank line of the number box into a CampaignData, and builds a Project with the
 * settings as the fields show them. It runs that project off the UI thread, then adds the returned
 * reports to the history as a new entry, saves the history, relists it and shows the reports in
 * the grid. Picking a history entry shows that run's reports again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Amazon_Bulk_Phones_Validator
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Filled in FrmMain_Load and extended by btnStart_Click; ShowHistories lists it in order,
        /// so list item i always stands for entry i.
        /// </summary>
        private List<History> histories;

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
            // The designer leaves Minimum at its default of 0 and sets Maximum to 86400, and a
            // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside that
            // range, so a negative or larger saved value stops the load here.
            numSecondsBetweenMessages.Value = settings.SecondsBetweenMessages;
            numWaitAfterXMessages.Value = settings.WaitAfterXMessages;
            numSecondsAfterXMessages.Value = settings.SecondsAfterXMessages;
            chkUseMultiThread.Checked = settings.UseMultiThread;
            histories = History.LoadData();
            ShowHistories();
            ShowLicense();
        }

        private void ShowLicense()
        {
            PurchaseCode license = PurchaseCode.LoadLicense();
            string timeLeft = ResellerLicenseValidation.GetFutureDate(license.ExpiryDate);
            // No code gives "Licence: none", a lifetime licence ignores the expiry date, and any
            // other licence shows the time left, or "none, expired" when GetFutureDate returns ""
            // for a past date; an expiry three days and an hour ahead gives "Licence time left: 3
            // days".
            lblLicense.Text = string.IsNullOrEmpty(license.Code) ? "Licence: none"
                : license.LicenseType == "lifetime" ? "Licence: lifetime"
                : "Licence time left: " + (timeLeft == "" ? "none, expired" : timeLeft);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // ShowLicense reloads the stored licence afterwards, so the label shows whatever state
            // this call leaves behind.
            LicenseActivation.CheckLicense(txtLicenseKey.Text, "true");
            ShowLicense();
        }

        private void ShowHistories()
        {
            // Clearing first lets the method be called again after each run without listing an
            // entry twice.
            lstHistory.Items.Clear();
            foreach (History history in histories)
            {
                lstHistory.Items.Add(history.CampaignName + " - " + history.DateCampaign);
            }
        }

        /// <summary>
        /// The settings as the fields show them now.
        /// </summary>
        private Settings ReadSettings()
        {
            // The casts drop any fraction, though with the default of zero decimal places the
            // controls hold whole numbers.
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

        private async void btnStart_Click(object sender, EventArgs e)
        {
            // No campaign starts, and nothing is read from the number box, unless the stored
            // licence is active.
            if (!PurchaseCode.IsLicenseActive())
            {
                MessageBox.Show("Activate your licence to start a campaign.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A leading "+" is dropped, since GetAuthorization adds one.
            List<CampaignData> numbers = txtNumbers.Lines.Select(line => line.Trim())
                .Select(line => line.StartsWith("+") ? line.Substring(1) : line)
                .Where(line => line != "").Select(line => new CampaignData { Number = line }).ToList();
            // Blank lines are dropped after trimming, so lines " +15551230000 ", "" and "  " give
            // the single number "15551230000", and a box of only blank lines gives the count of
            // zero that stops the run.
            if (numbers.Count == 0)
            {
                MessageBox.Show("Enter at least one number, one a line.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The run uses the fields as they stand, even if they have not been saved.
            Project project = new Project { CampaignName = txtCampaignName.Text, CampaignDatas = numbers, MainSettings = ReadSettings() };
            // Disabling Start stops a second run from starting while this one is awaited; finally
            // turns it back on even when the run throws.
            btnStart.Enabled = false;
            try
            {
                // Task.Run keeps the window responsive during the run, and the await resumes on
                // the UI thread, so the following lines may touch controls.
                List<ReportModel> reports = await Task.Run(() => Methods.RunProject(project));
                histories.Add(new History { CampaignName = project.CampaignName, DateCampaign = DateTime.Now, Reports = reports });
                History.SaveData(histories);
                ShowHistories();
                dgvReports.DataSource = reports;
            }
            catch (Exception error)
            {
                // An exception from RunProject skips the lines that add and show the new history
                // entry.
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                btnStart.Enabled = true;
            }
        }

        private void lstHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, as after ShowHistories clears the
            // items.
            if (lstHistory.SelectedIndex >= 0)
            {
                dgvReports.DataSource = histories[lstHistory.SelectedIndex].Reports;
            }
        }
    }
}
