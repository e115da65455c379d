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
    }
}
