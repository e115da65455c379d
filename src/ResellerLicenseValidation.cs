/*
 * Checks reseller licence strings offline against this machine and keeps reseller licence state in
 * License.bin under the product's application data folder. A licence has four dash-separated parts
 * that CheckLicense tests in turn: a key, a set of letters, a checksum of GetDeviceID, and an
 * expiry in ticks. GetExpiryDateFromLicense reads the expiry of a licence that passes, and
 * GetFutureDate turns such a date into a short remaining-time text.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;

namespace Amazon_Bulk_Phones_Validator
{
    [Serializable]
    public class ResellerLicenseValidation
    {
        public string License { get; set; }
        public DateTime DateExpiry { get; set; }
        public DateTime LastUseTime { get; set; }
        public bool TrialUsed { get; set; }

        /// <summary>
        /// Reads the first processor's ProcessorId through WMI. If that throws, including for a
        /// null value, it takes the first disk's SerialNumber instead, and an error there is not
        /// caught. Dashes are removed and 'PID-' is put in front, so an empty result set gives just
        /// 'PID-'.
        /// </summary>
        public static string GetDeviceID()
        {
            try
            {
                ManagementObjectSearcher Win32_processor = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
                ManagementObjectCollection ReturnCollection = Win32_processor.Get();
                string MyID = "";
                foreach (var item in ReturnCollection)
                {
                    MyID = item["ProcessorId"].ToString();
                    break;
                }
                return "PID-" + MyID.Replace("-","");
            }
            catch
            {
                ManagementObjectSearcher Win32_processor = new ManagementObjectSearcher("Select SerialNumber From Win32_DiskDrive");
                ManagementObjectCollection ReturnCollection = Win32_processor.Get();
                string MyID = "";
                foreach (var item in ReturnCollection)
                {
                    MyID = item["SerialNumber"].ToString();
                    break;
                }
                return "PID-" + MyID.Replace("-", "");
            }
        }
        public static void SaveChanges(ResellerLicenseValidation items)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\";
            System.IO.Directory.CreateDirectory(folder);
            // Uses License.bin, a separate file from the License-V2.bin of PurchaseCode.
            string scrLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License.bin";
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(scrLocation, FileMode.OpenOrCreate);
            formatter.Serialize(stream, items);
            stream.Close();
        }
        public static ResellerLicenseValidation LoadLicense()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\";
            System.IO.Directory.CreateDirectory(folder);
            // Without a file, the state reads as a used trial that expired an hour ago.
            ResellerLicenseValidation license = new ResellerLicenseValidation { TrialUsed = true, DateExpiry = DateTime.Now.AddHours(-1), LastUseTime = DateTime.Now };
            string scrLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License.bin";
            if (File.Exists(scrLocation))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new RestrictedBinder(typeof(ResellerLicenseValidation));
                FileStream stream = new FileStream(scrLocation, FileMode.Open);
                license =(ResellerLicenseValidation) formatter.Deserialize(stream);
                stream.Close();
                return license;
            }
            else
            {
                return license;
            }
           
        }
        public static bool CheckLicense(string license,string key)
        {
            try
            {
               // Any count other than four parts, and any exception from the parsing below, gives
               // false.
               if (license.Split('-').Count() == 4)
                {
                    string[] LicenseParts = license.Split('-');
                    // Only the first part is lowercased, so a key containing uppercase letters
                    // never matches.
                    if (LicenseParts[0].ToLower() == key)
                    {
                        // The second part must contain each of the uppercase letters O, X, L, I, M
                        // and A, in any order and among any other characters.
                        if (LicenseParts[1].Contains('O')  && LicenseParts[1].Contains('X') && LicenseParts[1].Contains('L') && LicenseParts[1].Contains('I') && LicenseParts[1].Contains('M') && LicenseParts[1].Contains('A'))
                        {
                            if (LicenseParts[2].StartsWith("PID"))
                            {
                                // Sums the character codes of the whole device ID, prefix
                                // included: 'PID-AB' gives 80+73+68+45+65+66 = 397, so the third
                                // part must read 'PID397'.
                                int totalProcessorId = 0;
                                string PID = ResellerLicenseValidation.GetDeviceID();
                                foreach (var item in PID)
                                {
                                    totalProcessorId += item;
                                }
                                if (int.Parse(LicenseParts[2].Substring(3)) != totalProcessorId)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                            if (LicenseParts[3].StartsWith("A"))
                            {
                                // The fourth part is 'A' followed by a DateTime tick count; the
                                // licence holds while that moment is later than the local time
                                // now.
                                string date =LicenseParts[3].Substring(1);
                                if (new DateTime(long.Parse(date)) > DateTime.Now)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reports whole units only, truncated: 2 days 5 hours gives '2 days', and 1 day 23 hours
        /// gives '1 day'. Within a minute either side of now it gives 'Expire soon', and any other
        /// past date gives an empty string.
        /// </summary>
        public static string GetFutureDate(DateTime Date)
        {
            string result = "";
            TimeSpan diff = Date - DateTime.Now;
            if (diff.Days == 0)
            {
                if (diff.Hours == 0 && diff.Minutes == 0)
                {
                    result = "Expire soon";
                }else if (diff.Hours == 0 && diff.Minutes >0)
                {
                    result = (diff.Minutes>1)?diff.Minutes.ToString() + " minutes" : diff.Minutes.ToString() + " minute";
                }else if (diff.Hours > 0)
                {
                    result = (diff.Hours > 1) ? diff.Hours.ToString() + " hours " : diff.Hours.ToString() + " hour";
                }
            }else if (diff.Days > 0)
            {
                result = (diff.Days > 1) ? diff.Days.ToString() + " days" : diff.Days.ToString() + " day";
            }
            return result;
        }
        public static DateTime GetExpiryDateFromLicense(string License, string key)
        {
            try
            {
                // Reads the ticks only after CheckLicense passes, so a returned date lies after
                // the time of that check. Otherwise it returns an hour ago, the same value
                // LoadLicense uses when there is no file.
                if (CheckLicense(License, key)==true)
                {
                    string[] LicenseParts = License.Split('-');
                    string date = LicenseParts[3].Substring(1);
                    return new DateTime(long.Parse(date));
                }
                else
                {
                    return DateTime.Now.AddHours(-1);
                }
            }
            catch
            {
                return DateTime.Now.AddHours(-1);
            }
        }

    }
}
