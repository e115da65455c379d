/*
 * Holds the data a validation run works on and keeps settings and run history on disk. A Project
 * bundles the numbers (CampaignData) with the Settings that Methods.RunProject reads, and
 * ThreadPart is the slice of numbers one worker thread takes. ReportModel is one validation
 * answer, and History groups reports under a campaign name and date. Settings and History are
 * saved with BinaryFormatter beside the executable and loaded back through RestrictedBinder, which
 * accepts only the listed types and their primitive, string, DateTime and List members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Amazon_Bulk_Phones_Validator
{
    [Serializable]
    class Project
    {
        public string CampaignName { get; set; }
        public List<CampaignData> CampaignDatas { get; set;}
        public Settings MainSettings { get; set; }
    }
    /// <summary>
    /// Not marked serializable; RunProject builds it only in memory, and PartIndex is the slot its
    /// reports take in the ordered result.
    /// </summary>
    class ThreadPart
    {
        public int PartIndex { get; set; }
        public List<CampaignData> CampaignDatas { get; set; }
    }
    [Serializable]
    class Settings
    {
        public string AmazonAccessKey { get; set; }
        public string AmazonSecretKey { get; set; }
        public string AmazonRegion { get; set; }
        /// <summary>
        /// Seconds each thread sleeps after every number it validates; 0 means no pause.
        /// </summary>
        public int SecondsBetweenMessages { get; set; }
        public int SecondsAfterXMessages { get; set; }
        /// <summary>
        /// Each thread pauses SecondsAfterXMessages after every WaitAfterXMessages of its own
        /// reports, so a value of 5 pauses after its 5th, 10th and so on; 0 turns the pause off.
        /// </summary>
        public int WaitAfterXMessages { get; set; }
        public bool UseMultiThread { get; set; }
        public static void SaveChanges(Settings settings)
        {
            string scrLocation = Application.StartupPath + "\\settings.bin";
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(scrLocation, FileMode.OpenOrCreate);
            formatter.Serialize(stream, settings);
            stream.Close();
        }
        /// <summary>
        /// Without settings.bin this returns defaults with every delay at 0, no region or keys, and
        /// UseMultiThread false. Any field type added to Settings must be one RestrictedBinder
        /// accepts, or loading throws a SerializationException.
        /// </summary>
        public static Settings LoadSettings()
        {
            Settings settings = new Settings { SecondsBetweenMessages = 0, WaitAfterXMessages = 0, SecondsAfterXMessages = 0 };
            string scrLocation = Application.StartupPath + "\\settings.bin";
            if (File.Exists(scrLocation))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new RestrictedBinder(typeof(Settings));
                using (FileStream stream = new FileStream(scrLocation, FileMode.Open))
                    settings =(Settings) formatter.Deserialize(stream);
                return settings;
            }
            else
            {
                return settings;
            }
           
        }
    }
    [Serializable]
    public class CampaignData
    {
        public string Number { get; set; }
    }
    [Serializable]
    public class History
    {
        public string CampaignName { get; set; }
        public DateTime DateCampaign { get; set; }
        public List<ReportModel> Reports { get; set; }
        public static void SaveData(List<History> histories)
        {
            string scrLocation = Application.StartupPath + "\\history.bin";
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(scrLocation, FileMode.OpenOrCreate);
            formatter.Serialize(stream, histories);
            stream.Close();
        }
        public static List<History> LoadData()
        {
            List<History> histories = new List<History>();
            string scrLocation = Application.StartupPath + "\\history.bin";
            if (File.Exists(scrLocation))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // List<History> passes the binder through its List rule with History as the
                // element, and ReportModel is listed for the Reports lists.
                formatter.Binder = new RestrictedBinder(typeof(History), typeof(ReportModel));
                using (FileStream stream = new FileStream(scrLocation, FileMode.Open))
                    histories = (List<History>)formatter.Deserialize(stream);
                return histories;
            }
            else
            {
                return histories;
            }

        }
    }
    [Serializable]
    public class ReportModel
    {
        /// <summary>
        /// ValidateNumber fills these from the response JSON by property name, then sets Number to
        /// the input number without its '+'.
        /// </summary>
        public string Number { get; set; }
        public string Carrier { get; set; }
        public string Country { get; set; }
        public string CountryCodeNumeric { get; set; }
        public string CleansedPhoneNumberNational { get; set; }
        public string CleansedPhoneNumberE164 { get; set; }
        public string CountryCodeIso2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Timezone { get; set; }
        public string PhoneType { get; set; }
        public string State { get; set; }
    }
}
