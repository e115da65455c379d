/*
 * Opens the main window, pumps its pending messages so Load runs, and checks that it is visible
 * and titled with the product name.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Amazon_Bulk_Phones_Validator.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void MainWindowOpens()
        {
            using (FrmMain form = new FrmMain())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal(ProductInfo.GetProductName(), form.Text);
            }
        }
    }
}
