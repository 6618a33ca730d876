/*
 * Static helpers for a WinForms client: lazily cached logger and version strings, a design-time
 * check, per-thread session values, process lookup and launching, a single-instance guard and
 * sound playback. Session values live in named thread-local slots. The single-instance guard
 * stores its named mutex in one of those slots, so IsExecuted and ClearExecuteMark must run on the
 * same thread. Execute and PlaySound catch and log exceptions instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using XFrame.Win.Forms;
using XFrame.Util;
using System.Drawing;
using System.Threading;
using XFrame.Data;
namespace XFrame.Win.Util
{
    /// <summary>
    /// winform应用公用方法类
    /// </summary>
    public static class AppUtil
    {
        /// <summary>
        /// Prefix for the thread data slot names, keeping session keys apart from other named slots
        /// in the process.
        /// </summary>
        private const string SESSION_ID = "SESSION_ID_";

        private static JLogger m_logger;

        /// <summary>
        /// 系统日志
        /// </summary>
        public static JLogger Logger
        {
            get
            {
                // Created on first access and then reused for every later call.
                if (_v.IsNull(m_logger))
                {
                    m_logger = new JLogger(typeof(AppUtil));
                }
                return m_logger;
            }
        }

        private static Icon m_defaultFormIcon = null;

        /// <summary>
        /// 客户默认图标
        /// </summary>
        public static Icon DefaultFormIcon
        {
            get { return AppUtil.m_defaultFormIcon; }
            set { AppUtil.m_defaultFormIcon = value; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public static string ProductName
        {
            get
            {
                return Application.ProductName;
            }
        }

        private static string m_productVersion = "";

        /// <summary>
        /// 产品版本
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                // Cached after the first non-empty read; while the assembly version comes back
                // empty, it is looked up again on each access.
                if (_v.IsEmpty(m_productVersion))
                {
                    m_productVersion = ClassUtil.GetAssemblyInfo(ClassUtil.AssemblyTypeEnum.Version);
                }
                return m_productVersion;
            }
        }

        private static string m_majorVersion = "";

        /// <summary>
        /// 获取主版本号
        /// </summary>
        /// <returns></returns>
        public static string MajorVersion
        {
            get
            {
                if (_v.IsEmpty(m_majorVersion))
                {
                    m_majorVersion = "1";
                    string[] vers = ProductVersion.Split('.');
                    if (vers.Length > 0)
                    {
                        m_majorVersion = vers[0];
                    }
                } 
                return m_majorVersion;
            }
        }

        /// <summary>
        /// 判定当前是否设计模式
        /// </summary>
        public static bool IsDesignMode
        {
            get
            {
                // True when LicenseManager reports design time. Otherwise it is true only when the
                // current process name equals DEVENV after upper-casing, so "devenv" and "DevEnv"
                // both match.
                bool designMode = false;
                //判定当前是否处于设计模式或运行模式 
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    designMode = true;
                }
                else
                {
                    Process process = Process.GetCurrentProcess();
                    if (process.ProcessName.ToUpper().Equals("DEVENV"))
                    {
                        designMode = true;
                    }
                }
                return designMode;
            }
        }
         
        /// <summary>
        /// 获取Session值
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static object GetSession(string name)
        {
            // Thread.GetData reads a slot belonging to the calling thread only, so a value set on
            // one thread reads as null from another. An unset name also gives null.
            return Thread.GetData(Thread.GetNamedDataSlot(SESSION_ID + name));
        }

        /// <summary>
        /// 设置Session值
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">值</param>
        public static void SetSession(string name, object value)
        {
            // The named slot is created the first time a name is used; the value is visible only
            // to the calling thread.
            Thread.SetData(Thread.GetNamedDataSlot(SESSION_ID + name), value);
        }

        /// <summary>
        /// 获取进程列表
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static Process[] FindProcesses(string name)
        {
            // An empty name lists every process; otherwise only processes with that name are
            // returned. The caller owns the returned Process objects and should dispose them.
            Process[] proc = new Process[0];
            if (_v.IsEmpty(name))
            {
                proc = Process.GetProcesses();
            }
            else
            {
                proc = Process.GetProcessesByName(name);
            }
            if (_v.IsNull(proc))
            {
                proc = new Process[0];
            }
            return proc;
        }

        /// <summary>
        /// 进程是否存在
        /// </summary>
        /// <param name="name">进程名称</param>
        /// <returns></returns>
        public static bool HasProcess(string name)
        {
            Process[] proc = FindProcesses(name);
            // Disposes each found Process before answering, since only the count is needed.
            foreach (Process p in proc)
            {
                p.Dispose();
            }
            return proc.Length > 0;
        }

        /// <summary>
        /// 是否已经启动
        /// </summary>
        /// <param name="name">程序名称</param>
        /// <param name="alert">是否提醒</param>
        /// <returns></returns>
        public static bool IsExecuted(string name, bool alert)
        {
            bool createdNew;
            // Requests initial ownership of a system-wide named mutex. createdNew is false when a
            // mutex of that name already exists, for example from another running copy.
            Mutex mu = new Mutex(true, name, out createdNew);
            if (!createdNew)
            {
                // With alert true, the process ends here with exit code 1 after the message.
                // Callers therefore only see a true result when alert is false.
                if (alert)
                {
                    XMessageBox.Show(MessageBoxIcon.Information, Properties.Resources.IS_EXECUTE_TIP);
                    Environment.Exit(1);
                }
                return true;
            }
            // Only a mutex this call created is owned, so only that one is kept for ClearExecuteMark.
            SetSession("mutex" + name, mu);
            return false;
        }

        /// <summary>
        /// 清除已经启动的标记
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static bool ClearExecuteMark(string name)
        {
            // Finds the mutex only if IsExecuted ran on this same thread; otherwise nothing is
            // released. The result is always true.
            Mutex mu = GetSession("mutex" + name) as Mutex;
            if (_v.IsNotNull(mu))
            {
                mu.ReleaseMutex();
                mu.Close();
                mu = null;
            }
            return true;
        }

        /// <summary>
        /// 是否已经启动
        /// </summary>
        /// <param name="name">程序名称</param>
        /// <returns></returns>
        public static bool IsExecuted(string name)
        {
            return IsExecuted(name, true);
        }

        /// <summary>
        /// 是否已经启动
        /// </summary>
        /// <returns></returns>
        public static bool IsExecuted()
        {
            // Uses the assembly title as the mutex name, so copies sharing a title count as the
            // same program.
            return IsExecuted(ClassUtil.GetAssemblyInfo(ClassUtil.AssemblyTypeEnum.Title), true);
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="args">命令行参数</param>
        /// <param name="wait">是否等待程序运行结束</param>
        public static bool Execute(string cmd, string args, bool wait)
        {
            try
            {
                // The using block disposes only the Process handle. With wait false, the started
                // program keeps running and the method returns right after starting it.
                using (Process pro = new Process())
                {
                    pro.StartInfo.FileName = cmd;
                    pro.StartInfo.Arguments = args;
                    pro.Start();
                    if (wait)
                    {
                        pro.WaitForExit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing executable, is logged and reported as false.
                Logger.Error(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="args">命令行参数</param>
        public static bool Execute(string cmd, string args)
        { 
            return Execute(cmd, args, false);
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="cmd">命令</param>
        public static bool Execute(string cmd)
        { 
            return Execute(cmd, "", false);
        }

        /// <summary>
        /// 浏览网页
        /// </summary>
        /// <param name="addr"></param>
        public static bool Browse(string addr)
        {
            // Passes addr unchecked as the command-line argument of the named browser executable.
            return Execute("iexplore.exe", addr);
        }

        /// <summary>
        /// 打开文件夹
        /// </summary>
        /// <param name="folder"></param>
        public static bool OpenFolder(string folder)
        {
            return Execute("explorer.exe", folder);
        }

        /// <summary>
        /// 播放系统应用程序声音文件
        /// </summary>
        /// <param name="file">声音文件</param>
        public static void PlaySound(string file)
        {
            if (_v.IsEmpty(file))
            {
                return;
            }
            
            // file is resolved against the application folder. An empty name or a missing file
            // returns quietly without logging.
            string FilePath = XFrame.Util.FileUtil.CombinePath(XFrame.Util.EnvironmentUtil.FolderPath4App, file);
            if (!XFrame.Util.FileUtil.ExistsFile(FilePath))
            {
                return;
            }
            try
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(FilePath);
                // Play does not wait for the sound to finish; exceptions from the constructor or
                // Play are logged rather than thrown.
                player.Play();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
         
    }
}
