using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XFrame.Util;
using System.Security.Principal;
using XFrame.Data;
using XFrame.Win.Util;
using XFrame.Win.Controls;

namespace XFrame.Win.Forms
{
    public partial class FrmMain : BaseForm
    {
        private Panel pnlMainLeft;
        private XFrame.Win.Controls.ToolBar tbMenu;
        private MenuStrip msFormMenu;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiSettingFile;
        private ToolStripMenuItem tsmiLogFile;
        private ToolStripMenuItem tsmiSpace;
        private ToolStripMenuItem tsmiHelp;
        protected Panel pnlMainTop;
        private ToolStripMenuItem tsmiLefthand;
        private Control _mdiClient = new Control();
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.pnlMainTop = new System.Windows.Forms.Panel();
            this.msFormMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettingFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLogFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLefthand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMainLeft = new System.Windows.Forms.Panel();
            this.tbMenu = new XFrame.Win.Controls.ToolBar();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.pnlMainTop.SuspendLayout();
            this.msFormMenu.SuspendLayout();
            this.pnlMainLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainTop
            // 
            this.pnlMainTop.BackColor = System.Drawing.SystemColors.Window;
            this.pnlMainTop.Controls.Add(this.msFormMenu);
            this.pnlMainTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlMainTop, new XFrame.Win.Controls.IOProperty());
            this.pnlMainTop.Location = new System.Drawing.Point(0, 0);
            this.pnlMainTop.Name = "pnlMainTop";
            this.pnlMainTop.Size = new System.Drawing.Size(987, 51);
            this.pnlMainTop.TabIndex = 0;
            // 
            // msFormMenu
            // 
            this.msFormMenu.BackColor = System.Drawing.SystemColors.Control;
            this.msFormMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this._iop.SetIOProperty(this.msFormMenu, new XFrame.Win.Controls.IOProperty());
            this.msFormMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiView,
            this.tsmiSpace,
            this.tsmiHelp});
            this.msFormMenu.Location = new System.Drawing.Point(0, 0);
            this.msFormMenu.Name = "msFormMenu";
            this.msFormMenu.Size = new System.Drawing.Size(987, 25);
            this.msFormMenu.TabIndex = 0;
            this.msFormMenu.Text = "工具栏";
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSettingFile,
            this.tsmiLogFile,
            this.tsmiLefthand});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(60, 21);
            this.tsmiView.Text = "查看(&V)";
            // 
            // tsmiSettingFile
            // 
            this.tsmiSettingFile.Name = "tsmiSettingFile";
            this.tsmiSettingFile.Size = new System.Drawing.Size(152, 22);
            this.tsmiSettingFile.Text = "配置文件";
            // 
            // tsmiLogFile
            // 
            this.tsmiLogFile.Name = "tsmiLogFile";
            this.tsmiLogFile.Size = new System.Drawing.Size(152, 22);
            this.tsmiLogFile.Text = "日志文件";
            // 
            // tsmiLefthand
            // 
            this.tsmiLefthand.Name = "tsmiLefthand";
            this.tsmiLefthand.Size = new System.Drawing.Size(152, 22);
            this.tsmiLefthand.Text = "隐藏左侧栏";
            // 
            // tsmiSpace
            // 
            this.tsmiSpace.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiSpace.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiSpace.Name = "tsmiSpace";
            this.tsmiSpace.Size = new System.Drawing.Size(12, 21);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(59, 21);
            this.tsmiHelp.Text = "帮助(&P)";
            // 
            // pnlMainLeft
            // 
            this.pnlMainLeft.Controls.Add(this.tbMenu);
            this.pnlMainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._iop.SetIOProperty(this.pnlMainLeft, new XFrame.Win.Controls.IOProperty());
            this.pnlMainLeft.Location = new System.Drawing.Point(0, 51);
            this.pnlMainLeft.Name = "pnlMainLeft";
            this.pnlMainLeft.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlMainLeft.Size = new System.Drawing.Size(180, 432);
            this.pnlMainLeft.TabIndex = 1;
            // 
            // tbMenu
            // 
            this.tbMenu.ColorScheme = XFrame.Win.Controls.ColorScheme.Custom;
            this.tbMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMenu.GradientBackground = System.Drawing.Color.Empty;
            this._iop.SetIOProperty(this.tbMenu, new XFrame.Win.Controls.IOProperty());
            this.tbMenu.Location = new System.Drawing.Point(0, 0);
            this.tbMenu.Name = "tbMenu";
            this.tbMenu.Size = new System.Drawing.Size(170, 432);
            this.tbMenu.TabIndex = 0;
            this.tbMenu.Text = "菜单";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 483);
            this.Controls.Add(this.pnlMainLeft);
            this.Controls.Add(this.pnlMainTop);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msFormMenu;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "主窗体";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.MdiChildActivate += new System.EventHandler(this.FrmMain_MdiChildActivate);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.pnlMainTop.ResumeLayout(false);
            this.pnlMainTop.PerformLayout();
            this.msFormMenu.ResumeLayout(false);
            this.msFormMenu.PerformLayout();
            this.pnlMainLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
