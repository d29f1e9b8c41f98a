using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DrareTix.Tests
{
    /// <summary>
    /// Starts the controller stand-in (stubs/controller.py) on a pseudo-terminal linked at Port.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Port = Path.Combine(Path.GetTempPath(), "dtx-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly Process m_process;

        public StandIn()
        {
            m_process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" \"{1}\" \"{2}\"", Path.Combine(Root, "stubs", "controller.py"), Path.Combine(Root, "stubs", "controller.json"), Port))
            { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Port); i++) { Thread.Sleep(50); }
        }

        public void Dispose()
        {
            if (!m_process.HasExited) { m_process.Kill(); }
            m_process.WaitForExit(2000);
            File.Delete(Port);
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) { dir = Path.GetDirectoryName(dir); }
            return dir;
        }
    }

    /// <summary>
    /// Runs a window on its own thread, pumping messages, and reaches its private members.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() => { try { body(); } catch (Exception ex) { error = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(120000)) { throw new TimeoutException("the window did not finish"); }
            if (error != null) { throw new Exception(error.ToString()); }
        }

        /// <summary>Shows a window on its own thread, runs the body, and closes it even when the body fails.</summary>
        public static void Window<T>(Func<T> create, Action<T> body) where T : Form
        {
            Run(() =>
            {
                using (var form = create())
                {
                    form.Show();
                    try { body(form); }
                    finally { form.Close(); }
                }
            });
        }

        /// <summary>Once a form matching the condition is open (a modal loop runs), acts on it once.</summary>
        public static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) { return; }
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool Until(Func<bool> condition, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) { return false; }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Get<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) { return (T)field.GetValue(owner); }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// The vendor window opens the saved port at its start only when the port list holds it, so
        /// the user types the port and connects, starts the polling on the Modbus page (開始, as a
        /// failed poll stops it) and clears the console.
        /// </summary>
        public static void ConnectVendor(Vend.FormVend form, string port)
        {
            var connect = Get<CheckBox>(form, "checkBoxConnect");
            if (connect.Checked) { Click(connect); }
            Get<ComboBox>(form, "comboBoxPorts").Text = port;
            Click(connect);
            Click(Get<Button>(Get<Vend.UserControlModbus>(form, "userControlModbus"), "button_Start"));
            Click(Get<Button>(form, "button_Clear"));
        }

        /// <summary>A click as the user makes it, also on check boxes whose AutoCheck is off.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>Closes each message box (a Form under Mono) as it opens and keeps its text.</summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes()
        {
            m_timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texts.Add(Ui.Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            m_timer.Start();
        }

        public void Dispose() { m_timer.Dispose(); }
    }
}
