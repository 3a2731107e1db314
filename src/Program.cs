/*
 * Calls SFzhuce on a new login, then shows its SoftInfo and cpuid in a message box titled
 * softname.
 */
using System;
using System.Windows.Forms;

namespace 定时关机
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            login lg = new login();
            lg.SFzhuce();
            MessageBox.Show(lg.SoftInfo + "\n" + lg.cpuid(), lg.softname);
        }
    }
}
