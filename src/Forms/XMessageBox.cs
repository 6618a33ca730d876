/*
 * Shows a small modal dialog with a message, an optional system icon and an OK button. The static
 * Show both creates and disposes it.
 */
using System;
using System.Drawing;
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
        /// Shows the message with the system icon for the given MessageBoxIcon (none for
        /// MessageBoxIcon.None) modally, and returns its result: OK from the button.
        /// </summary>
        public static DialogResult Show(MessageBoxIcon icon, string message)
        {
            XMessageBox box = new XMessageBox();
            box.lblMessage.Text = message;
            // Alias members share values with these four (Asterisk with Information, Exclamation
            // with Warning, Hand and Stop with Error), so they pick the same icon. None and any
            // other value leave the picture empty.
            switch (icon)
            {
                case MessageBoxIcon.Information:
                    box.picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    box.picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Error:
                    box.picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    box.picIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
            }
            // The dialog is disposed once ShowDialog returns; closing it with the title bar's
            // close box yields Cancel rather than OK.
            using (box)
            {
                return box.ShowDialog();
            }
        }

        private void XMessageBox_Load(object sender, EventArgs e)
        {

        }
    }
}
