/*
 * Main MDI shell: construction colors the form from App.Current<App>().FromBackColor, removes the
 * MdiClient border, builds one tree-view group for each menu element of Config/Menu.config, and
 * wires the menu-strip items to one click handler. Double-clicking a tree node passes its SysMenu
 * to ShowAction. ShowAction either brings back an open child whose Name equals the menu ID, or
 * loads the form class by reflection and shows it as a dialog, a replacement main window or a
 * maximized MDI child. Activation events run SetMenuSelected to highlight the tree node that
 * matches the active child.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using XFrame.Util;
using System.Security.Principal;
using XFrame.Data;
using XFrame.Win.Util;
using XFrame.Win.Controls;

namespace XFrame.Win.Forms
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            // InitializeComponent has to run first, because InitializeForm uses msFormMenu, tbMenu
            // and the MdiClient created when IsMdiContainer is set; this overload also needs
            // App.SetCurrent to have been called earlier, since InitializeForm reads
            // App.Current<App>().
            InitializeComponent();

            InitializeForm();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app">应用实例</param>
        public FrmMain(App app)
        {
            //关联应用
            app.MainForm = this;

            //设置应用实例，InitializeForm 读取它的背景色
            App.SetCurrent(app);

            InitializeComponent();
            InitializeForm();

            //初始化任务栏图标
            app.InitializeNotifyIcon();
        }

        /// <summary>
        /// 验证菜单权限
        /// </summary>
        /// <param name="menu">菜单对象</param>
        /// <returns>验证通过返回true，否则返回false</returns>
        protected virtual bool CheckPermission(SysMenu menu)
        {
            // The default accepts every menu; CreateMenu calls this for each XML node and drops
            // the node when an override returns false.
            return true;
        }


        #region 初始化窗体

        /// <summary>
        /// 初始化窗体
        /// </summary>
        protected bool InitializeForm()
        {
            //设置窗体背景色
            this.BackColor = App.Current<App>().FromBackColor;
            msFormMenu.BackColor = App.Current<App>().FromBackColor;

            //初始化区域
            InitializeMdiClient();

            //初始化菜单面板
            InitializeMenu();

            //初始化工具栏
            InitializeToolStrip();

            return true;
        }

        /// <summary>
        /// 初始化MdiClient区域
        /// </summary>
        protected bool InitializeMdiClient()
        {
            // Walks only the direct child controls, and every one of them gets the application
            // back color, not just the MdiClient.
            foreach (Control item in this.Controls)
            {
                item.BackColor = App.Current<App>().FromBackColor;

                if (item is MdiClient)
                {
                    // Keeps the real MdiClient so ShowAction can shrink and restore it by 2 pixels
                    // around showing a child; until this runs, _mdiClient is a detached
                    // placeholder Control.
                    _mdiClient = item;

                    item.BackColor = App.Current<App>().FromBackColor;
                    // Clears both WS_BORDER and WS_EX_CLIENTEDGE, so the MDI area is drawn with no
                    // frame.
                    Win32Api.ChangeMdiBorder((MdiClient)item, BorderStyle.None);
                }
            }

            return true;
        }

        /// <summary>
        /// 初始化菜单项
        /// </summary>
        protected void InitializeToolStrip()
        {
            // Top-level items get the shared handler, then the overload below recurses into
            // drop-downs, so nested items such as tsmiSettingFile also reach toolStripItem_Click.
            foreach (ToolStripItem item in msFormMenu.Items)
            {
                item.Click += new EventHandler(toolStripItem_Click);
                InitializeToolStrip(item);
            }
        }

        /// <summary>
        /// 初始化菜单项子项
        /// </summary>
        /// <param name="parent">父容器</param>
        protected void InitializeToolStrip(ToolStripItem parent)
        {
            // Only drop-down items have children; for any other item the as-cast gives null and
            // recursion stops here.
            ToolStripDropDownItem dpp = parent as ToolStripDropDownItem;

            if (_v.IsNotNull(dpp))
            {
                foreach (ToolStripItem item in dpp.DropDownItems)
                {
                    item.Click += new EventHandler(toolStripItem_Click);
                    InitializeToolStrip(item);
                }
            }
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        protected bool InitializeMenu()
        {
            // Clearing first lets the method run again: the groups are always rebuilt from the
            // file.
            tbMenu.ToolBarGroups.Clear();

            string fileName = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, @"Config/Menu.config");
            string content = FileUtil.ReadFile(fileName);

            // Returns false before the placeholder group is added, so the left bar stays empty
            // when _v.IsEmpty(content) holds.
            if (_v.IsEmpty(content))
            {
                return false;
            }

            XmlDocument doc = new XmlDocument();
            // A null XmlResolver keeps LoadXml from resolving external entities or DTDs that the
            // file refers to.
            doc.XmlResolver = null;
            doc.LoadXml(content);

            foreach (XmlNode item in doc.DocumentElement.ChildNodes)
            {
                if (item.Name == "#comment")
                {
                    continue;
                }

                // Only direct children named menu become groups; the group title comes from the
                // name attribute, or empty text when that attribute is absent.
                if (item.Name != "menu")
                {
                    continue;
                }

                ToolItem group = new ToolItem(GetAttributes(item, "name"));
                TreeView tvMenu = CreateMenu();
                group.Controls.Add(tvMenu);
                tbMenu.ToolBarGroups.Add(group);

                // Below the group level, every non-comment element becomes a node whatever its
                // element name; for example, a menu named Sales holding one item named Orders
                // gives group Sales with one node Orders.
                CreateMenu(tvMenu.Nodes, item.ChildNodes);
            }
            
            //默认展开第一个菜单
            if (tbMenu.ToolBarGroups.Count > 0)
            {
                // The placeholder appears only when no menu element exists; groups whose nodes
                // were all rejected by CheckPermission still count and stay empty.
                tbMenu.ToolBarGroups[0].Expand = true;
            }
            else
            {
                ToolItem tg = new ToolItem("用户没有权限");
                tbMenu.ToolBarGroups.Add(tg);
                tg.Expand = true;
            }

            return true;
        }

        /// <summary>
        /// 获取菜单对象
        /// </summary>
        private TreeView CreateMenu()
        {
            // Each group gets its own TreeView with the same double-click handler, so a node opens
            // the same way whichever group it sits in.
            TreeView tvMenu = new TreeView();
            tvMenu.ShowLines = false;
            tvMenu.Dock = DockStyle.Fill;
            tvMenu.ItemHeight = 22;
            tvMenu.FullRowSelect = true;

            tvMenu.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.trItem_NodeMouseDoubleClick);

            return tvMenu;
        }

        /// <summary>
        /// 创建菜单
        /// </summary>
        /// <param name="treeNodes"></param>
        /// <param name="xmlNodes"></param>
        private void CreateMenu(TreeNodeCollection treeNodes, XmlNodeList xmlNodes)
        {
            foreach (XmlNode item in xmlNodes)
            {
                if (item.Name == "#comment")
                {
                    continue;
                }

                SysMenu menu = new SysMenu(item);

                // A rejected node is skipped before recursion, so its whole subtree is left out as
                // well.
                if (!CheckPermission(menu))
                {
                    continue;
                }

                TreeNode node = new TreeNode(menu.Name);
                // The Tag holds the SysMenu that trItem_NodeMouseDoubleClick and SetMenuSelected
                // read back.
                node.Tag = menu;

                treeNodes.Add(node);

                CreateMenu(node.Nodes, item.ChildNodes);
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 处理菜单事件
        /// </summary>
        private void ShowAction(SysMenu menu)
        {
            // A menu without a name opens nothing.
            if (_v.IsEmpty(menu.Name))
            {
                return;
            }

            //判断窗体是否已加载
            foreach (Form item in this.MdiChildren)
            {
                // Children opened earlier were given Name = menu.ID, so a match means this menu
                // already has a window; it is maximized and shown again instead of a second one
                // being created.
                if (_v.IsNotNull(item) && item.Name == menu.ID)
                {
                    //这是一个处理的技巧，如果这里不处理，最大化后会遮挡左侧栏
                    _mdiClient.Height -= 2;
                    item.WindowState = FormWindowState.Maximized;
                    item.Show();
                    _mdiClient.Height += 2;

                    return;
                }
            }

            object obj = null;
            try
            {
                // menu.Assembly is passed to Assembly.Load and menu.Class to CreateInstance, which
                // gives null for an unknown type; a load failure is logged, and both cases end the
                // action at the null check below.
                Assembly assembly = Assembly.Load(menu.Assembly);
                obj = assembly.CreateInstance(menu.Class);
            }
            catch (Exception ex)
            {
                JLogger.Current.Error(string.Format("实例化菜单【{0}】异常！", menu.Name), ex);
            }

            if (_v.IsNull(obj))
            {
                return;
            }

            // Types that do not derive from Form are ignored without any message.
            if (!ClassUtil.CheckInherit(obj.GetType(), typeof(Form)))
            {
                return;
            }

            Form frmNew = obj as Form;

            if (_v.IsNull(frmNew))
            {
                return;
            }

            //处理不同类型窗体
            if (frmNew is BaseForm)
            {
                ((BaseForm)frmNew).Parameter = menu.Parameter;

                // The login gate applies only to BaseForm subclasses that return true here: with
                // no App or no LoginForm it warns and stops, and when not logged in the login
                // dialog must return OK before the form opens.
                if (((BaseForm)frmNew).IsMustLogin)
                {
                    //窗体必须登录
                    if (App.Current<App>() == null || App.Current<App>().LoginForm == null)
                    {
                        MessageBox.Show("您需要登录系统才能操作此功能", "请登录信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!App.Current<App>().IsLogined)
                    {
                        if (App.Current<App>().LoginForm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
            }

            //打开窗体
            frmNew.Name = menu.ID;
            // This Text value, together with Name = menu.ID, is what the reuse check above and the
            // Class-and-caption match in SetMenuSelected depend on.
            frmNew.Text = menu.Name;
            frmNew.BackColor = App.Current<App>().FromBackColor;

            // Mode "Dialog" opens modally, centered on this form; "NewMain" hides this window; any
            // other value, empty included, opens an MDI child.
            if (menu.Mode == "Dialog")
            {
                frmNew.StartPosition = FormStartPosition.CenterParent;
                frmNew.ShowDialog();
            }
            else if (menu.Mode == "NewMain")
            {
                this.Hide();
                frmNew.FormClosed += (s, e) =>
                {
                    // Shows the main window again when the replacement closes, unless this form
                    // has been disposed or is already visible.
                    if (!IsDisposed && !Visible)
                    {
                        this.Show();
                    }
                };
                
                frmNew.Show();
            }
            else
            {
                //这是一个处理的技巧，如果这里不处理，最大化后会遮挡左侧栏
                _mdiClient.Width -= 2;

                // MDI children open maximized without minimize or maximize buttons; closebox false
                // in the XML removes the whole control box.
                frmNew.MdiParent = this;
                frmNew.WindowState = FormWindowState.Maximized;
                frmNew.MinimizeBox = false;
                frmNew.MaximizeBox = false;
                if (!menu.CloseBox) frmNew.ControlBox = false;
                else
                {
                    frmNew.MinimizeBox = false;
                    frmNew.MaximizeBox = false;
                }
                frmNew.Show();

                _mdiClient.Width += 2;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="form"></param>
        private void SetMenuSelected(Form form)
        {
            // With a null form (no active child), nothing is shown, but the trees are still walked
            // so every node's color is reset.
            if (_v.IsNotNull(form))
            {
                form.WindowState = FormWindowState.Maximized;
                form.Show();
            }

            foreach (ToolItem g in tbMenu.ToolBarGroups)
            {
                // The "用户没有权限" group has no tree.
                TreeView tv = g.Controls.Count > 0 ? g.Controls[0] as TreeView : null;
                if (_v.IsNotNull(tv))
                {
                    SetMenuSelected(tv.Nodes, form);
                }
            }
        }

        /// <summary>
        /// Descends into child nodes. A node matches on both class full name and title; returns
        /// whether a node at this level or below matched.
        /// </summary>
        private bool SetMenuSelected(TreeNodeCollection nodes, Form form)
        {
            bool flag = false;

            foreach (TreeNode node in nodes)
            {
                // Each node is reset to the window color before matching, so only the current
                // match stays highlighted; switching from child A to child B clears A's node.
                node.BackColor = System.Drawing.SystemColors.Window;
                SysMenu userMenu = node.Tag as SysMenu;
                // A match needs both the SysMenu Class equal to the form's full type name and the
                // SysMenu Name equal to the form's caption, so two menus for the same class but
                // with different names are highlighted separately.
                if (_v.IsNotNull(form) && _v.IsNotNull(userMenu) && userMenu.Class.Equals(form.GetType().FullName) && userMenu.Name.Equals(form.Text))
                {
                    node.BackColor = System.Drawing.Color.FromArgb(255, 228, 186);
                    flag = true;
                }
                // Recursion runs for every node, matched or not, so all descendants are reset too
                // and a match deep down sets the flag for its ancestors.
                if (SetMenuSelected(node.Nodes, form))
                {
                    flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// 打开文件夹
        /// </summary>
        /// <param name="folder"></param>
        private void OpenFolder(string folder)
        {
            // Opens a file picker starting in the folder under the application path; the chosen
            // file is opened with notepad through AppUtil.Execute.
            string fileName = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, folder);
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = fileName;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                AppUtil.Execute("notepad.exe", ofd.FileName);
            }

        }

        private void OpenFile(string fileName)
        {
            if (_v.IsEmpty(fileName))
            {
                return;
            }

            // The name is resolved under the application path; nothing happens when the file is
            // missing, otherwise it is handed to Process.Start.
            string file = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, fileName);
            if (FileUtil.ExistsFile(file))
            {
                Process.Start(file);
            }
        }

        /// <summary>
        /// 读取入口程序集中的资源文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private string GetEntryAssembleyEmbeddedResource(string file)
        {
            Assembly asm = Assembly.GetEntryAssembly();

            AssemblyName assName = new AssemblyName(asm.FullName);

            // The resource name is the entry assembly's simple name, a dot, then file; for
            // example, assembly Shell and file help.txt give Shell.help.txt.
            string res = string.Format("{0}.{1}", assName.Name, file);

            return ResourceUtil.ReadFile(asm, res);
        }

        #endregion

        private string GetAttributes(XmlNode node, string attrName)
        {
            // Returns empty text when _v.IsEmpty holds for the attribute node, otherwise its
            // Value; a menu element without name therefore gets a group with an empty title.
            if (_v.IsEmpty(node.Attributes[attrName]))
            {
                return "";
            }
            else
            {
                return node.Attributes[attrName].Value;
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user, with a notify icon present, offers hiding to the tray;
            // answering Yes cancels the close and hides the form.
            if (App.Current<App>().NotifyIcon != null
                && e.CloseReason == CloseReason.UserClosing
                && MessageBox.Show("最小化到系统托盘", "最小化", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                e.Cancel = true;
                this.Hide();
            }
            else
            {
                // For any other close except one caused by Application.Exit, open MDI children are
                // closed one by one first.
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    //退出
                    foreach (Form item in this.MdiChildren)
                    {
                        item.Close();
                    }

                    Thread.Sleep(10);
                }
            }
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            // Activation refreshes the highlight for ActiveMdiChild, which is null when no child
            // is open.
            SetMenuSelected(this.ActiveMdiChild);
        }

        private void FrmMain_MdiChildActivate(object sender, EventArgs e)
        {
            SetMenuSelected(this.ActiveMdiChild);
        }

        private void trItem_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            TreeNode node = e.Node;

            SysMenu menu = node.Tag as SysMenu;

            if (_v.IsNull(menu))
            {
                return;
            }

            ShowAction(menu);

            this.Cursor = Cursors.Default;
        }

        private void toolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = sender as ToolStripItem;

            if (_v.IsNull(tsi))
            {
                return;
            }

            // Dispatches on the item Name; items with no case here, such as tsmiView and
            // tsmiSpace, do nothing when clicked.
            switch (tsi.Name)
            {
                case "tsmiSettingFile":
                    OpenFolder("Config");
                    break;
                case "tsmiLogFile":
                    OpenFolder("logs");
                    break;
                case "tsmiHelp":
                    OpenFile("help.chm");
                    break;
                case "tsmiLefthand":
                    // Toggles the left panel and changes this item's text to name the next action.
                    this.pnlMainLeft.Visible = !this.pnlMainLeft.Visible;
                    if (this.pnlMainLeft.Visible)
                    {
                        tsi.Text = "隐藏左侧栏";
                    }
                    else
                    {
                        tsi.Text = "显示左侧栏";
                    }
                    break;
            }
        }
    }
}
