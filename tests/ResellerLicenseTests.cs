/*
 * Tests ResellerLicenseValidation's device id, its parsing of licence keys, its wording of time
 * left and its save and load of the licence file, and tests that AesOperation decrypts what it
 * encrypted and throws on bad input.
 */
using System;
using System.IO;
using Xunit;

namespace Amazon_Bulk_Phones_Validator.Tests
{
    public class ResellerLicenseTests
    {
        /// <summary>
        /// "A" followed by the ticks of a moment thirty days ahead, used as the last dash-separated
        /// part of the test keys.
        /// </summary>
        private static readonly string FarExpiry = "A" + DateTime.Now.AddDays(30).Ticks;

        [Fact]
        public void DeviceIdIsThisMachinesId()
        {
            // The id is "PID-" followed by the trimmed machine id with its dashes removed.
            Assert.Equal("PID-" + File.ReadAllText("/etc/machine-id").Trim().Replace("-", ""), ResellerLicenseValidation.GetDeviceID());
        }

        [Fact]
        public void CheckLicenseRefusesMalformedAndForeignLicences()
        {
            // A three-part key is refused, and so is a four-part key checked against a product
            // other than its first part.
            Assert.False(ResellerLicenseValidation.CheckLicense("abc-OXLIMA-PID0", "abc"));
            Assert.False(ResellerLicenseValidation.CheckLicense("abc-OXLIMA-PID0-" + FarExpiry, "xyz"));
            foreach (char letter in "OXLIMA")
            {
                // Each letter is dropped in turn from the letter group, and every such key is
                // refused.
                Assert.False(ResellerLicenseValidation.CheckLicense("abc-" + "OXLIMA".Replace(letter.ToString(), "") + "-PID0-" + FarExpiry, "abc"));
            }
            // The complete four-part key with device part PID0 and the matching product is refused
            // as well.
            Assert.False(ResellerLicenseValidation.CheckLicense("abc-OXLIMA-PID0-" + FarExpiry, "abc"));
            DateTime anHourAgo = DateTime.Now.AddHours(-1);
            // The expiry read from that key falls within a minute of an hour ago, not thirty days
            // ahead.
            Assert.InRange(ResellerLicenseValidation.GetExpiryDateFromLicense("abc-OXLIMA-PID0-" + FarExpiry, "abc"), anHourAgo.AddMinutes(-1), anHourAgo.AddMinutes(1));
        }

        [Fact]
        public void FutureDateIsWordedInItsLargestUnit()
        {
            DateTime now = DateTime.Now;
            // Each case adds a part of the next smaller unit, so the value stays above the whole
            // unit while the test runs: 3 days and an hour gives "3 days", 1 day and an hour gives
            // the singular "1 day", and a past date gives "".
            Assert.Equal("3 days", ResellerLicenseValidation.GetFutureDate(now.AddDays(3).AddHours(1)));
            Assert.Equal("1 day", ResellerLicenseValidation.GetFutureDate(now.AddDays(1).AddHours(1)));
            // Trim is needed here, so the hours wording may carry surrounding spaces.
            Assert.Equal("5 hours", ResellerLicenseValidation.GetFutureDate(now.AddHours(5).AddMinutes(30)).Trim());
            Assert.Equal("10 minutes", ResellerLicenseValidation.GetFutureDate(now.AddMinutes(10).AddSeconds(30)));
            Assert.Equal("", ResellerLicenseValidation.GetFutureDate(now.AddDays(-2)));
        }

        [Fact]
        public void SavedLicenceComesBackAndNoFileReadsExpired()
        {
            // The licence lives in License.bin, inside a folder named after the product under the
            // application-data folder.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductInfo.GetProductName(), "License.bin");
            using (new FileGuard(file))
            {
                ResellerLicenseValidation missing = ResellerLicenseValidation.LoadLicense();
                // With no file, LoadLicense gives a licence marked trial-used whose expiry lies at
                // least 59 minutes in the past.
                Assert.True(missing.TrialUsed);
                Assert.True(missing.DateExpiry < DateTime.Now.AddMinutes(-59));
                DateTime expiry = new DateTime(2030, 1, 2), lastUse = new DateTime(2026, 3, 4);
                // Every saved field comes back unchanged through SaveChanges and LoadLicense.
                ResellerLicenseValidation.SaveChanges(new ResellerLicenseValidation { License = "saved", DateExpiry = expiry, LastUseTime = lastUse, TrialUsed = false });
                ResellerLicenseValidation loaded = ResellerLicenseValidation.LoadLicense();
                Assert.Equal("saved", loaded.License);
                Assert.Equal(expiry, loaded.DateExpiry);
                Assert.Equal(lastUse, loaded.LastUseTime);
                Assert.False(loaded.TrialUsed);
            }
        }
    }

    public class AesOperationTests
    {
        [Fact]
        public void DecryptGivesBackWhatEncryptGave()
        {
            // The round trip includes a non-ASCII character, so the text must survive the encoding
            // step intact.
            Assert.Equal("licence text é", AesOperation.DecryptString(AesOperation.EncryptString("licence text é")));
        }

        [Fact]
        public void DecryptThrowsOnBadInput()
        {
            // Text that is not Base64 gives FormatException. Forty zero bytes are valid Base64 but
            // were never made by EncryptString, so they throw some other exception type.
            Assert.Throws<FormatException>(() => AesOperation.DecryptString("not base64!"));
            Assert.ThrowsAny<Exception>(() => AesOperation.DecryptString(Convert.ToBase64String(new byte[40])));
        }
    }
}
