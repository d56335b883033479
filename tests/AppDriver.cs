using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsAppHID.Tests
{
    /// <summary>
    /// Drives the program's own forms on the test's thread, the way a user would: the main form
    /// as Program.Main builds it, its private controls reached by name.
    /// </summary>
    public sealed class AppDriver : IDisposable
    {
        public readonly mianForm Form;

        /// <summary>
        /// Shows a new main form; with defaults, the program's own ConfigFileReset first writes
        /// the default settings, so that each test starts from them.
        /// </summary>
        public AppDriver(bool defaults = true)
        {
            Form = new mianForm();
            if (defaults)
            {
                Form.ConfigFileReset();
            }
            Form.Show();
            Pump(200);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public T Get<T>(string name) => Field<T>(Form, name);

        public string Text(string name) => Get<object>(name) is ToolStripItem item ? item.Text : Get<Control>(name).Text;

        public void Click(string name)
        {
            object o = Get<object>(name);
            if (o is ToolStripItem item) item.PerformClick(); else ((Button)o).PerformClick();
            Pump(50);
        }

        /// <summary>Processes the message loop for the given time.</summary>
        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>Pumps until the condition holds, for at most five seconds.</summary>
        public static bool Until(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > 5000) return false;
                Pump(10);
            }
            return true;
        }

        /// <summary>
        /// Runs an action that opens a modal box; a WinForms timer hands the box to answer once it
        /// is shown, then closes it. Returns the box's title, or null if none opened.
        /// </summary>
        public static string Modal(Action open, Action<Form> answer = null)
        {
            string title = null;
            Form box = null;
            int before = Application.OpenForms.Count;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count <= before) return;
                timer.Stop();
                box = Application.OpenForms[Application.OpenForms.Count - 1];
                title = box.Text;
                answer?.Invoke(box);
                if (box.Visible) box.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            // The program's own dialogs are disposed here: under Mono one left to the finalizer
            // crashes the process.
            if (box != null && box.GetType().Assembly == typeof(mianForm).Assembly)
            {
                box.Dispose();
            }
            Pump(50);
            return title;
        }

        /// <summary>
        /// Unplugs the stand-in's devices until the result is disposed.
        /// </summary>
        public static IDisposable Unplug()
        {
            string flag = Path.Combine(Path.GetTempPath(), "winhid-unplugged");
            Environment.SetEnvironmentVariable("WINHID_UNPLUG", flag);
            File.WriteAllText(flag, "");
            return new Unplugged { Flag = flag };
        }

        private sealed class Unplugged : IDisposable
        {
            public string Flag;
            public void Dispose() => File.Delete(Flag);
        }

        public void Dispose()
        {
            Form.Close();
            Pump(50);
        }
    }
}
