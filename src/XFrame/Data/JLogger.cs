/*
 * Appends timestamped lines, tagged with a level and a type name, to a per-day log file under the
 * application folder. Each logger keeps the full name of the type it was created for, and Current
 * gives a shared logger named after JLogger. A static lock serialises file writes across all
 * instances.
 */
using System;
using System.IO;
using XFrame.Util;

namespace XFrame.Data
{
    /// <summary>
    /// 日志：每天一个文件，写在应用目录的logs文件夹（主窗体"日志文件"菜单打开的目录），可从多个线程调用
    /// </summary>
    public class JLogger
    {
        private static readonly object _lock = new object();
        private static JLogger _current;
        private string _name;

        public JLogger(Type type)
        {
            _name = type.FullName;
        }

        /// <summary>
        /// 公用日志
        /// </summary>
        public static JLogger Current
        {
            get
            {
                // The shared logger is created on first use and reused afterwards.
                if (_current == null)
                {
                    _current = new JLogger(typeof(JLogger));
                }
                return _current;
            }
        }

        public void Info(string message)
        {
            Write("INFO", message);
        }

        public void Error(string message, Exception ex)
        {
            // The exception text follows the message on a new line; with a null exception, only
            // the message is written.
            Write("ERROR", ex == null ? message : message + Environment.NewLine + ex);
        }

        public void Error(Exception ex)
        {
            Write("ERROR", _c.IfNull(ex));
        }

        private void Write(string level, string message)
        {
            string folder = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "logs");
            // Each line holds the time, the level, the logger name and the message, and ends with
            // a newline.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}{4}", DateTime.Now, level, _name, message, Environment.NewLine);
            // The lock covers both the directory creation and the append, so lines from concurrent
            // threads in this process don't interleave.
            lock (_lock)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(FileUtil.CombinePath(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
            }
        }
    }
}
