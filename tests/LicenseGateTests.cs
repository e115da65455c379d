/*
 * Checks the licence gate against licences written to the licence file, while a FileGuard moves
 * the real file aside and puts it back at the end.
 */
using System;
using Xunit;

namespace Amazon_Bulk_Phones_Validator.Tests
{
    public class LicenseGateTests
    {
        private static bool ActiveWhenSaved(string product, string licenseType, DateTime expiryDate)
        {
            PurchaseCode.SaveChanges(new PurchaseCode { Code = "test-key", Product = product, LicenseType = licenseType, ExpiryDate = expiryDate });
            return PurchaseCode.IsLicenseActive();
        }

        [Fact]
        public void GateOpensOnlyForThisProductsLiveLicence()
        {
            using (new FileGuard(PurchaseCode.PathLicenseFile()))
            {
                string product = ProductInfo.GetProductSlug();
                // With the file removed, no licence is active.
                Assert.False(PurchaseCode.IsLicenseActive());
                // A monthly licence that expired a minute ago fails, and another product's
                // lifetime licence fails. This product's lifetime licence passes even though its
                // expiry is a day past, and a monthly one three days ahead passes.
                Assert.False(ActiveWhenSaved(product, "monthly", DateTime.Now.AddMinutes(-1)));
                Assert.False(ActiveWhenSaved("another-product", "lifetime", DateTime.Now));
                Assert.True(ActiveWhenSaved(product, "lifetime", DateTime.Now.AddDays(-1)));
                Assert.True(ActiveWhenSaved(product, "monthly", DateTime.Now.AddDays(3)));
            }
        }
    }
}
