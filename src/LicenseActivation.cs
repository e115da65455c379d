/*
 * Asks the licence server whether a key is valid for this product and shows a message box for each
 * refusal or error. On success it stores the key as a PurchaseCode, which
 * PurchaseCode.IsLicenseActive later checks.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Amazon_Bulk_Phones_Validator
{
    public class LicenseActivation
    {
        public static bool CheckLicense(string LicenseKey,string IncreaseUses)
        {
            try
            {
                WebClient _WebClient = new WebClient();
                // The key is escaped so that characters such as '&' or '+' in it keep the query
                // intact; IncreaseUses goes into the query as given.
                var response = _WebClient.DownloadString(Properties.Settings.Default.LicenseServer + "/registrations/validatelicense?License=" + Uri.EscapeDataString(LicenseKey) + "&Product=" + ProductInfo.GetProductSlug() + "&IncreaseUses=" + IncreaseUses);
                if (response == "error")
                {
                    MessageBox.Show("The License Key You Enter Is Invalid.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if(response == "maxused")
                {
                    MessageBox.Show("The License Key You Entered Has Exceeded Its Number Of Uses.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }else if (response == "expired")
                {
                    MessageBox.Show("The License Key You Enter Is Expired.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }else
                {
                    DateTime start = DateTime.Now;
                    // A success reply is 'type|days' unless it starts with 'lifetime'. For
                    // example, 'basic|30' gives LicenseType 'basic' and an expiry 30 days from
                    // now. A reply of 'lifetime' leaves the expiry at the current time, which
                    // IsLicenseActive ignores for that type.
                    if (response.StartsWith("lifetime") == false)
                    {
                        start = start.AddDays(int.Parse(response.Split('|')[1]));
                    }
                    PurchaseCode purchaseCode = new PurchaseCode();
                    purchaseCode.Code = LicenseKey;
                    purchaseCode.Product = ProductInfo.GetProductSlug();
                    purchaseCode.ExpiryDate = start;
                    purchaseCode.LicenseType = response.Split('|')[0];

                    PurchaseCode.SaveChanges(purchaseCode);
                    return true;
                }
            }
            catch (Exception e)
            {
                // Network failures, and replies without a '|' part or with a non-integer day
                // count, all end here and return false.
                MessageBox.Show("The was an error while checking your license." + "\r\n" + "Error MSG:" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
