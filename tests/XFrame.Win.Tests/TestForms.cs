using System.Drawing;
using System.Windows.Forms;
using XFrame.Win.Controls;
using XFrame.Win.Forms;

namespace XFrame.Win.Tests
{
    /// <summary>An app with its own back colour, whose login form, login state and tray icon a test sets.</summary>
    public class TestApp : App
    {
        public Form Login;
        public bool Logined;
        public bool WithTrayIcon;

        public override Color FromBackColor
        {
            get { return Color.Honeydew; }
        }

        public override Form LoginForm
        {
            get { return Login; }
        }

        public override bool IsLogined
        {
            get { return Logined; }
        }

        public NotifyIcon Tray
        {
            get { return NotifyIcon; }
        }

        protected override void InitializeNotifyIcon()
        {
            if (WithTrayIcon)
            {
                NotifyIcon = new NotifyIcon();
            }
        }
    }

    /// <summary>A menu form that needs a login.</summary>
    public class LoginRequiredForm : BaseForm
    {
        public override bool IsMustLogin
        {
            get { return true; }
        }
    }

    /// <summary>A BaseForm whose IOProvider and ErrorProvider a test can reach.</summary>
    public class IOForm : BaseForm
    {
        public IOProvider IOP
        {
            get { return _iop; }
        }

        public ErrorProvider EP
        {
            get { return _ep; }
        }

        public T Add<T>(T control, string name, string group) where T : Control
        {
            Controls.Add(control);
            IOProperty property = _iop.GetIOProperty(control);
            property.Name = name;
            property.Group = group;
            return control;
        }
    }
}
