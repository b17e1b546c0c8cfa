using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BeltScale.Model;

namespace BeltScale.Tests
{
    /// <summary>
    /// One UI thread for the whole run, as the program has one: every form is made and driven on
    /// it. The run starts from the shipped database script and with the instrument stand-ins up.
    /// </summary>
    static class Ui
    {
        public static readonly string Root = FindRoot();
        private static Control marshal;
        private static FrmMain main;

        static Ui()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeltScale.mdb"));
            StartInstruments();
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = control;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "instruments.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// Starts stubs/instruments.py unless it already answers on its HTTP port.
        /// </summary>
        private static void StartInstruments()
        {
            try
            {
                new TcpClient("127.0.0.1", 18086).Close();
                return;
            }
            catch (SocketException)
            {
            }
            Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs", "instruments.py")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            for (int i = 0; i < 100 && !(File.Exists("/tmp/ttyBS1") && File.Exists("/tmp/ttyBS2")); i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)marshal.Invoke(f);
        }

        public static void Run(Action a)
        {
            marshal.Invoke(a);
        }

        /// <summary>
        /// Runs a on the UI thread and answers every message box it shows with the button a user
        /// would press; returns the messages in order.
        /// </summary>
        public static string[] Answer(Action a, DialogResult answer = DialogResult.OK, Control on = null)
        {
            on = on ?? marshal;
            IAsyncResult done = on.BeginInvoke(a);
            var messages = new System.Collections.Generic.List<string>();
            while (!done.IsCompleted)
            {
                string text = CloseMessage(answer);
                if (text != null)
                    messages.Add(text);
                else
                    Thread.Sleep(100);
            }
            on.EndInvoke(done);
            return messages.ToArray();
        }

        /// <summary>
        /// Waits up to the given time for a message box that the UI thread shows by itself (from a
        /// timer, say), answers it and returns its text; null when none came.
        /// </summary>
        public static string WaitMessage(int seconds, DialogResult answer = DialogResult.OK)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                string text = CloseMessage(answer);
                if (text != null)
                    return text;
            }
            return null;
        }

        private static string CloseMessage(DialogResult answer)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null)
                return null;
            Button[] buttons = (Button[])Field(box, "buttons");
            box.Invoke(new Action(() => buttons.First(b => b != null && (b.DialogResult == answer || b.Text == answer.ToString())).PerformClick()));
            return (string)Field(box, "msgbox_text");
        }

        public static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Calls a private method of a form, on the UI thread.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return Run(() => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args));
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Makes and shows a form on the UI thread, so that its Load runs.
        /// </summary>
        public static T Show<T>() where T : Form, new()
        {
            return Run(() =>
            {
                T form = new T();
                form.Show();
                return form;
            });
        }

        /// <summary>
        /// Chooses an item of the monitor's menu, as a user would, and returns the form it opened.
        /// </summary>
        public static T Open<T>(string item) where T : Form
        {
            FrmMain form = Main;
            return Run(() =>
            {
                ((ToolStripMenuItem)Field(form, item + "ToolStripMenuItem")).PerformClick();
                return Application.OpenForms.OfType<T>().Last();
            });
        }

        /// <summary>
        /// The monitor window of the run, made directly, behind the licence check. It polls only
        /// while a test sets SendFlag to 0; it is never closed, since closing ends the process.
        /// </summary>
        public static FrmMain Main
        {
            get
            {
                if (main == null)
                {
                    Model_Class.SendFlag = 1;
                    main = Show<FrmMain>();
                }
                return main;
            }
        }

        /// <summary>
        /// Stops the monitor's polling and waits until no scan is on the serial ports, so a test
        /// can use them itself.
        /// </summary>
        public static void Quiet()
        {
            FrmMain form = Main;
            Model_Class.SendFlag = 1;
            for (int quiet = 0; quiet < 3; quiet++)
            {
                Thread.Sleep(200);
                string stack = Run(() => new StackTrace().ToString());
                if (stack.Contains("FrmMain.Recive") || stack.Contains("FrmMain.Update_CommStatus") || stack.Contains("FrmMain.Processing_Data"))
                    quiet = -1;
            }
        }
    }
}
