/*
 * Opens FrmMain against menu XML and checks how it builds the left-hand ToolBar of groups and
 * trees, opens forms from menu entries, highlights the active child, and handles the view menu and
 * closing. A MenuFile in a using block supplies the menu configuration for the main form created
 * inside it; facts without one use the shipped menu, and MenuFile(null) gives the missing-file
 * case. Modal windows block until closed, so each is answered ahead of time through
 * TestUtil.WhenShown or TestUtil.Answer.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using XFrame.Win.Controls;
using ToolBar = XFrame.Win.Controls.ToolBar;
using XFrame.Win.Forms;
using Xunit;

namespace XFrame.Win.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Group A holds a folder item with one nested child and a plain item; comments and the
        /// other element must be skipped. Group B holds four entries: a dialog-mode form, a
        /// NewMain-mode form, a class in an assembly that does not exist, and a form that requires
        /// login.
        /// </summary>
        private const string Nested = @"<menus>
  <!-- 注释 -->
  <menu name=""A"">
    <!-- 注释 -->
    <item name=""Folder"">
      <item name=""Child"" assembly=""XFrame.Win"" class=""XFrame.Win.Forms.BaseForm"" parameter=""p1"" closebox=""true"" />
    </item>
    <item name=""Other"" assembly=""XFrame.Win"" class=""XFrame.Win.Forms.BaseForm"" />
  </menu>
  <other name=""skipped"" />
  <menu name=""B"">
    <item name=""Dialog"" assembly=""XFrame.Win"" class=""XFrame.Win.Forms.BaseForm"" mode=""Dialog"" />
    <item name=""NewMain"" assembly=""XFrame.Win"" class=""XFrame.Win.Forms.BaseForm"" mode=""NewMain"" />
    <item name=""Missing"" assembly=""No.Such.Assembly"" class=""No.Such.Form"" />
    <item name=""Login"" assembly=""XFrame.Win.Tests"" class=""XFrame.Win.Tests.LoginRequiredForm"" />
  </menu>
</menus>";

        private static ToolBar Bar(Form main)
        {
            return (ToolBar)TestUtil.Find(main, "tbMenu");
        }

        private static TreeNodeCollection Tree(Form main, int group)
        {
            // Each group's first control is a TreeView, and its Nodes are that group's menu
            // entries.
            return ((TreeView)Bar(main).ToolBarGroups[group].Controls[0]).Nodes;
        }

        [Fact]
        public void ShippedMenu_DoubleClickOpensMaximizedChild_AndSameEntryAgainReusesIt()
        {
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                ToolBar bar = Bar(main);
                // The shipped menu yields a single group, and that group is expanded.
                Assert.Single(bar.ToolBarGroups);
                Assert.Equal("系统", bar.ToolBarGroups[0].Text);
                Assert.True(bar.ToolBarGroups[0].Expand);
                TreeNode node = Tree(main, 0)[0];
                Assert.Equal("基础窗体", node.Text);

                // The second double click opens no second form: the existing child, named with the
                // entry's SysMenu.ID, is reused. It opens maximized, takes its caption from the
                // menu name and shows its control box.
                TestUtil.DoubleClick(node);
                TestUtil.DoubleClick(node);

                Form child = Assert.Single(main.MdiChildren);
                Assert.IsType<BaseForm>(child);
                Assert.Equal(((SysMenu)node.Tag).ID, child.Name);
                Assert.Equal("基础窗体", child.Text);
                Assert.Equal(FormWindowState.Maximized, child.WindowState);
                Assert.True(child.ControlBox);
            }
        }

        [Fact]
        public void Menu_GroupsAndNestedEntries_SkipCommentsAndOtherElements()
        {
            using (new MenuFile(Nested))
            using (FrmMain main = new FrmMain(new App()))
            {
                ToolBar bar = Bar(main);
                // Only the first group starts expanded; the others start collapsed.
                Assert.Equal(2, bar.ToolBarGroups.Count);
                Assert.Equal("A", bar.ToolBarGroups[0].Text);
                Assert.Equal("B", bar.ToolBarGroups[1].Text);
                Assert.True(bar.ToolBarGroups[0].Expand);
                Assert.False(bar.ToolBarGroups[1].Expand);
                TreeNodeCollection a = Tree(main, 0);
                Assert.Equal(2, a.Count);
                Assert.Equal("Folder", a[0].Text);
                // The folder node holds its nested item as a child node instead of a group entry.
                Assert.Equal("Child", Assert.Single(a[0].Nodes.Cast<TreeNode>()).Text);
                // All four B entries appear, including the missing class and the login form, so
                // nothing is loaded until an entry is opened.
                Assert.Equal(4, Tree(main, 1).Count);
            }
        }

        [Fact]
        public void Menu_NoGroupShowsNoPermission_MissingFileLeavesBarEmpty()
        {
            // A menu with only a comment gives one expanded placeholder group carrying the
            // expected text.
            using (new MenuFile("<menus><!-- 无 --></menus>"))
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                TestUtil.Call(main, "FrmMain_Activated", main, EventArgs.Empty);
                ToolItem only = Assert.Single(Bar(main).ToolBarGroups.Cast<ToolItem>());
                Assert.Equal("用户没有权限", only.Text);
                Assert.True(only.Expand);
            }
            using (new MenuFile(null))
            using (FrmMain main = new FrmMain(new App()))
            {
                // Without a menu file, no groups are built.
                Assert.Empty(Bar(main).ToolBarGroups);
            }
        }

        [Fact]
        public void Open_ParameterDialogNewMainMissingClass()
        {
            using (new MenuFile(Nested))
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                TreeNode child = Tree(main, 0)[0].Nodes[0];
                TestUtil.DoubleClick(child);
                // The menu parameter "p1" reaches the opened BaseForm's Parameter.
                Assert.Equal("p1", ((BaseForm)Assert.Single(main.MdiChildren)).Parameter);

                bool modal = false;
                // A Dialog-mode entry opens modally with no MdiParent. The handler closes it so
                // the double click returns, and the MDI child count stays at one.
                TestUtil.WhenShown(f => f.Text == "Dialog", f => { modal = f.Modal && f.MdiParent == null; f.Close(); });
                TestUtil.DoubleClick(Tree(main, 1)[0]);
                Assert.True(modal);
                Assert.Single(main.MdiChildren);

                // A NewMain entry hides the main form while the new window is open and shows it
                // again once that window closes.
                TestUtil.DoubleClick(Tree(main, 1)[1]);
                Assert.False(main.Visible);
                Form newMain = Application.OpenForms.Cast<Form>().First(f => f.Text == "NewMain");
                Assert.True(newMain.Visible);
                newMain.Close();
                Assert.True(main.Visible);

                // A class that cannot be loaded opens nothing, and the log gets a message naming
                // the menu entry.
                TestUtil.DoubleClick(Tree(main, 1)[2]);
                Assert.Single(main.MdiChildren);
                Assert.Contains("实例化菜单【Missing】异常！", TestUtil.ReadLog());
            }
        }

        [Fact]
        public void Open_MustLogin_NeedsTheAppsLoginForm()
        {
            TestApp app = new TestApp();
            using (new MenuFile(Nested))
            using (FrmMain main = new FrmMain(app))
            {
                main.Show();
                // Without a login form on the app, opening the entry shows a modal warning and no
                // child. With one, Cancel still opens nothing and OK opens the form.
                TreeNode login = Tree(main, 1)[3];
                string warning = null;
                TestUtil.WhenShown(f => f.Modal, f => { warning = f.Text; f.Close(); });
                TestUtil.DoubleClick(login);
                Assert.Equal("请登录信息", warning);
                Assert.Empty(main.MdiChildren);

                app.Login = new Form();
                // Setting DialogResult on a modal form ends ShowDialog, so the double click can
                // return.
                TestUtil.WhenShown(f => f == app.Login, f => f.DialogResult = DialogResult.Cancel);
                TestUtil.DoubleClick(login);
                Assert.Empty(main.MdiChildren);

                TestUtil.WhenShown(f => f == app.Login, f => f.DialogResult = DialogResult.OK);
                TestUtil.DoubleClick(login);
                Assert.IsType<LoginRequiredForm>(Assert.Single(main.MdiChildren));
                app.Login.Dispose();
            }
        }

        [Fact]
        public void CaptionClick_ExpandsThatGroupAndCollapsesTheOthers()
        {
            using (new MenuFile(Nested))
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                ToolItem a = Bar(main).ToolBarGroups[0];
                ToolItem b = Bar(main).ToolBarGroups[1];
                bool? state = null;
                b.ItemClick += (s, e) => state = e.Expand;

                // The click at (10,5) lands in group B's caption. ItemClick reports Expand true, B
                // expands, A shrinks to its caption height, and B is placed right under A.
                TestUtil.Call(b, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));

                Assert.True(state);
                Assert.True(b.Expand);
                Assert.False(a.Expand);
                Assert.Equal(a.CaptionHeight, a.Height);
                Assert.True(b.Height > b.CaptionHeight);
                Assert.Equal(a.Bottom, b.Top);
            }
        }

        [Fact]
        public void ActiveChild_HighlightsItsEntry_NestedToo()
        {
            // The entry of the active MDI child is painted with this color.
            Color highlight = Color.FromArgb(255, 228, 186);
            using (new MenuFile(Nested))
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                TreeNode child = Tree(main, 0)[0].Nodes[0];
                TreeNode other = Tree(main, 0)[1];
                TestUtil.DoubleClick(child);
                // Pump lets pending window messages run before the node colors are read.
                TestUtil.Pump(100);
                Assert.Equal(highlight, child.BackColor);
                Assert.NotEqual(highlight, other.BackColor);

                // Opening a second entry moves the highlight to it and removes it from the nested
                // child.
                TestUtil.DoubleClick(other);
                TestUtil.Pump(100);
                Assert.Equal(highlight, other.BackColor);
                Assert.NotEqual(highlight, child.BackColor);
            }
        }

        [Fact]
        public void HideLeftBar_TogglesPanelAndText()
        {
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                Control left = TestUtil.Find(main, "pnlMainLeft");
                ToolStripMenuItem view = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                ToolStripItem item = view.DropDownItems["tsmiLefthand"];

                // Each click toggles the left panel and switches the menu item's text between the
                // two expected captions.
                item.PerformClick();
                Assert.False(left.Visible);
                Assert.Equal("显示左侧栏", item.Text);

                item.PerformClick();
                Assert.True(left.Visible);
                Assert.Equal("隐藏左侧栏", item.Text);
            }
        }

        [Fact]
        public void SettingFile_DialogStartsInTheMenusConfigFolder()
        {
            using (FrmMain main = new FrmMain(new App()))
            {
                main.Show();
                string folder = null;
                // The modal file dialog is searched for its DirComboBox, whose text must name the
                // Config folder.
                TestUtil.WhenShown(f => f.Modal, f =>
                {
                    foreach (Control c in f.Controls)
                    {
                        if (c.GetType().Name == "DirComboBox") folder = c.Text;
                    }
                    f.Close();
                });
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems["tsmiSettingFile"].PerformClick();
                Assert.Equal("Config", folder);
            }
        }

        [Fact]
        public void Closing_ClosesChildren_OrHidesToTheAppsTrayIcon()
        {
            // Without a tray icon, closing the main form disposes its MDI children.
            FrmMain main = new FrmMain(new App());
            main.Show();
            TestUtil.DoubleClick(Tree(main, 0)[0]);
            Form child = main.MdiChildren[0];
            main.Close();
            Assert.True(child.IsDisposed);

            TestApp app = new TestApp();
            // With WithTrayIcon set, the app's tray icon exists straight after construction and
            // the form takes its back color from the app.
            app.WithTrayIcon = true;
            using (FrmMain trayMain = new FrmMain(app))
            {
                Assert.NotNull(app.Tray);
                Assert.Equal(app.FromBackColor, trayMain.BackColor);
                trayMain.Show();
                // The prepared Yes answers the closing prompt, after which the form is hidden
                // instead of disposed.
                TestUtil.Answer(DialogResult.Yes);
                trayMain.Close();
                Assert.False(trayMain.IsDisposed);
                Assert.False(trayMain.Visible);
                // The tray icon is disposed here because the form itself is never disposed by
                // Close.
                app.Tray.Dispose();
            }
        }

        [Fact]
        public void XMessageBox_ShowsMessageAndIcon_BaseFormTakesAppIcon()
        {
            string text = null;
            bool icon = false;
            // The handler reads the message text and checks that an icon image is shown, then
            // presses OK, so Show returns OK.
            TestUtil.WhenShown(f => f is XMessageBox, f =>
            {
                text = TestUtil.Find(f, "lblMessage").Text;
                icon = ((PictureBox)TestUtil.Find(f, "picIcon")).Image != null;
                ((Button)TestUtil.Find(f, "btnOK")).PerformClick();
            });
            Assert.Equal(DialogResult.OK, XMessageBox.Show(MessageBoxIcon.Warning, "注意"));
            Assert.Equal("注意", text);
            Assert.True(icon);

            // App.Icon is static, so it is reset in finally. A BaseForm created while it is set
            // takes that same icon.
            App.Icon = SystemIcons.Application;
            try
            {
                using (BaseForm form = new BaseForm())
                {
                    Assert.Same(App.Icon, form.Icon);
                }
            }
            finally
            {
                App.Icon = null;
            }
        }
    }
}
