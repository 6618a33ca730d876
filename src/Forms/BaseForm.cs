/*
 * Base window for forms: it creates an IOProvider and an ErrorProvider inside the shared
 * components container. It uses App.Icon when that is set. It exposes two virtual hooks,
 * IsMustLogin and Parameter, which FrmMain.ShowAction sets or reads before it shows a child.
 */
using System.Windows.Forms;
using XFrame.Util;
using XFrame.Data;
using XFrame.Win.Util;
using XFrame.Win.Controls;

namespace XFrame.Win.Forms
{
    public partial class BaseForm : Form
    {
        protected IOProvider _iop;
        protected ErrorProvider _ep;

        public BaseForm()
        {
            InitializeComponent();

            // App.Icon replaces the icon loaded from resources in InitializeComponent, so this
            // check must run after that call.
            if (App.Icon != null)
            {
                this.Icon = App.Icon;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this._iop = new IOProvider(this.components);
            this._ep = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.SuspendLayout();
            // 
            // _ep
            // 
            this._ep.ContainerControl = this;
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 必须登录
        /// </summary>
        public virtual bool IsMustLogin
        {
            get { return false; }
        }

        private string m_param_str;
        /// <summary>
        /// 窗体参数
        /// </summary>
        public virtual string Parameter
        {
            get { return m_param_str; }
            set { m_param_str = value; }
        }
    }
}
