/*
 * Stores the licence activated through LicenseActivation.CheckLicense in License-V2.bin, under the
 * user's application data folder and the product name. From that stored licence it answers whether
 * the licence is active.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Amazon_Bulk_Phones_Validator
{
    [Serializable]
    public  class PurchaseCode
    {
        public string Code { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string Product { get; set; }
        public string LicenseType { get; set; }
        /// <summary>
        /// Returns the same path that SaveChanges and LoadLicense build.
        /// </summary>
        public static string PathLicenseFile()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";
        }
        /// <summary>
        /// Creates the product folder first, since it may not exist yet at the first activation.
        /// </summary>
        public static void SaveChanges(PurchaseCode items)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\";
            System.IO.Directory.CreateDirectory(folder);
            string scrLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(scrLocation, FileMode.OpenOrCreate);
            formatter.Serialize(stream, items);
            stream.Close();
        }
        /// <summary>
        /// The gate of the validation: the saved licence is this product's and is lifetime or not
        /// yet expired.
        /// </summary>
        public static bool IsLicenseActive()
        {
            PurchaseCode license = LoadLicense();
            // A missing file gives Code '' and so returns false. A file saved for another product
            // slug is refused. A 'lifetime' type skips the date check, since CheckLicense stored
            // the activation time as its expiry.
            return !string.IsNullOrEmpty(license.Code) && license.Product == ProductInfo.GetProductSlug()
                && (license.LicenseType == "lifetime" || license.ExpiryDate > DateTime.Now);
        }
        public static PurchaseCode LoadLicense()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\";
            System.IO.Directory.CreateDirectory(folder);
            // The default returned when there is no file: an empty Code, with no product or type.
            PurchaseCode license = new PurchaseCode { Code="" };
            string scrLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";
            if (File.Exists(scrLocation))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // Only PurchaseCode and its string and DateTime fields pass the binder; any other
                // saved type throws a SerializationException.
                formatter.Binder = new RestrictedBinder(typeof(PurchaseCode));
                FileStream stream = new FileStream(scrLocation, FileMode.Open);
                license =(PurchaseCode) formatter.Deserialize(stream);
                stream.Close();
                return license;
            }
            else
            {
                return license;
            }
           
        }
    }
}
