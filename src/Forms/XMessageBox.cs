using System;
using System.Windows.Forms;

namespace XFrame.Win.Forms
{
    public partial class XMessageBox : BaseForm
    {
        public XMessageBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The icon and message arguments are not used; the dialog is shown modally and its result
        /// is returned.
        /// </summary>
        public static DialogResult Show(MessageBoxIcon icon, string message)
        {
            XMessageBox box = new XMessageBox();
            return box.ShowDialog();
        }

        private void XMessageBox_Load(object sender, EventArgs e)
        {

        }
    }
}
