using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using XFrame.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XFrame.Win.Tests
{
    /// <summary>
    /// Test helpers: user actions that have no public call, closing modal windows from a timer,
    /// and swapping Config/Menu.config for one test.
    /// </summary>
    internal static class TestUtil
    {
        public static string AppFolder
        {
            get { return EnvironmentUtil.FolderPath4App; }
        }

        /// <summary>Calls a non-public instance method, as the control's own event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(target, args);
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static void DoubleClick(TreeNode node)
        {
            Call(node.TreeView, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
        }

        /// <summary>
        /// Once a visible open form matches, runs the action on it (from a timer, so it also runs
        /// inside a modal loop); gives up after ten seconds.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            DateTime end = DateTime.Now.AddSeconds(10);
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && match(f))
                    {
                        timer.Stop();
                        action(f);
                        return;
                    }
                }
                if (DateTime.Now > end)
                {
                    timer.Stop();
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box (MessageBox or XMessageBox) with the button of that result.</summary>
        public static void Answer(DialogResult result)
        {
            WhenShown(f => f.Modal, f =>
            {
                foreach (Control c in f.Controls)
                {
                    Button b = c as Button;
                    if (b != null && b.DialogResult == result)
                    {
                        b.PerformClick();
                        return;
                    }
                }
                f.DialogResult = result;
            });
        }

        /// <summary>Lets queued window messages and timers run for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        public static string ReadLog()
        {
            string file = Path.Combine(Path.Combine(AppFolder, "logs"), DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }
    }

    /// <summary>Puts another Config/Menu.config in place (null: none) and brings the shipped one back.</summary>
    internal class MenuFile : IDisposable
    {
        private readonly string m_file = Path.Combine(TestUtil.AppFolder, "Config/Menu.config");
        private readonly string m_saved;

        public MenuFile(string content)
        {
            m_saved = File.ReadAllText(m_file);
            File.Delete(m_file);
            if (content != null)
            {
                File.WriteAllText(m_file, content);
            }
        }

        public void Dispose()
        {
            File.WriteAllText(m_file, m_saved);
        }
    }
}
