/*
 * Holds one process-wide App instance in a static field and exposes per-application defaults that
 * subclasses override: main and login forms, login state, form back colour and tray icon setup.
 * Current<T> reads that shared instance and creates one when it is missing or of another type.
 * MainForm builds its FrmMain lazily from the instance it belongs to.
 */
using System.Windows.Forms;
using System.Drawing;
using XFrame.Win.Forms;
using System;
namespace XFrame.Win
{
    /// <summary>
    /// 客户端全局静态执行类
    /// </summary>
    public class App
    {
        /// <summary>
        /// Shared by SetCurrent and Current&lt;T&gt;. Current&lt;T&gt; stores into it only while it
        /// is empty, but SetCurrent always overwrites it.
        /// </summary>
        private static App _app;

        /// <summary>
        /// app图标
        /// </summary>
        public static System.Drawing.Icon Icon { get; set; }

        internal static void SetCurrent(App app)
        {
            _app = app;
        }

        /// <summary>
        /// 可自动new，未设置当前应用时保存为当前应用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T Current<T>() where T : App
        {
            // If the stored instance is not a T, for example an AppA while an unrelated AppB is
            // asked for, a new AppB is built on every call and AppA stays stored.
            T app = _app as T;
            if (app == null)
            {
                // Throws if T has no public parameterless constructor.
                app = Activator.CreateInstance<T>();
                if (_app == null)
                {
                    _app = app;
                }
            }
            return app;
        }

        private Form _frmMain;

        /// <summary>
        /// 任务栏小图标
        /// </summary>
        protected internal NotifyIcon NotifyIcon { get; set; }

        public virtual System.Drawing.Color FromBackColor
        {
            get
            {
                return Color.FromArgb(238, 246, 251);
            }
        }

        /// <summary>
        /// 是否已经登陆
        /// </summary>
        public virtual bool IsLogined
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 客户端主界面
        /// </summary>
        public virtual Form MainForm
        {
            get
            {
                // Built once per instance and then reused; the internal setter can replace it.
                if (_frmMain == null)
                { 
                    _frmMain = new FrmMain(this);
                }
                return _frmMain;
            }
            internal set
            {
                _frmMain = value;
            }
        }
         
        /// <summary>
        /// 登陆界面
        /// </summary>
        public virtual Form LoginForm
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化客户端任务栏图标
        /// </summary>
        protected internal virtual  void InitializeNotifyIcon()
        { 
            
        }
    }
}
