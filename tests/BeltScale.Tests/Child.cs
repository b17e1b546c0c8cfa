using System.Windows.Forms;
using BeltScale.Model;

namespace BeltScale.Tests
{
    /// <summary>
    /// The test assembly run as a program of its own, for what ends the process:
    /// "exit" makes the monitor window, as the tests do, and chooses 退出 once it is shown.
    /// Returns 3 if the process outlives its window.
    /// </summary>
    static class Child
    {
        static int Main(string[] args)
        {
            Model_Class.SendFlag = 1;
            FrmMain form = new FrmMain();
            form.Shown += (s, e) => form.menuStrip1.Items.Find("退出ToolStripMenuItem", true)[0].PerformClick();
            Application.Run(form);
            return 3;
        }
    }
}
