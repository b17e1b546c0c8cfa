using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BeltScale.Model;

namespace BeltScale.Tests
{
    /// <summary>
    /// The test assembly run as a program of its own, for what ends the process:
    /// "exit" makes the monitor window, as the tests do, and once it is shown opens 清空数据 from
    /// the menu, presses 清空数据 with no scale chosen, closes the message and the dialog, then
    /// chooses 退出. Returns 3 if the process outlives its window.
    /// </summary>
    static class Child
    {
        static int Main(string[] args)
        {
            Model_Class.SendFlag = 1;
            FrmMain form = new FrmMain();
            form.Shown += (s, e) => new Thread(() => Use(form)) { IsBackground = true }.Start();
            Application.Run(form);
            return 3;
        }

        private static void Use(FrmMain form)
        {
            IAsyncResult opened = form.BeginInvoke(new Action(((ToolStripMenuItem)Field(form, "清空数据ToolStripMenuItem")).PerformClick));
            Form clear = Wait("FrmDateClear");
            IAsyncResult pressed = clear.BeginInvoke(new Action(() =>
            {
                clear.Controls.Find("cmbscalenumber", true)[0].Text = "";
                ((Button)clear.Controls.Find("Button1", true)[0]).PerformClick();
            }));
            Form box = Wait("MessageBoxForm");
            while (!box.Visible)
                Thread.Sleep(100);
            box.Invoke(new Action(((Button[])Field(box, "buttons")).First(b => b != null && b.Text == "OK").PerformClick));
            Until(form, pressed);
            clear.BeginInvoke(new Action(clear.Close));
            Until(form, opened);
            form.Invoke(new Action(() => form.menuStrip1.Items.Find("退出ToolStripMenuItem", true)[0].PerformClick()));
        }

        /// <summary>
        /// Mono's modal loop sees a closed dialog only at its next message: one is sent until the
        /// step is done, as a user's mouse would.
        /// </summary>
        private static void Until(FrmMain form, IAsyncResult step)
        {
            while (!step.IsCompleted)
            {
                form.BeginInvoke(new Action(() => { }));
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// As Ui.Field, which can't serve here: touching Ui would start the test run's UI thread
        /// and remake the database in this process.
        /// </summary>
        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static Form Wait(string type)
        {
            Form found = null;
            while ((found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type)) == null)
                Thread.Sleep(100);
            return found;
        }
    }
}
