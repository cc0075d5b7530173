// The Word stand-in (stubs/WordHost): a small program that plays Word for the add-in, and the
// program's start.
using System;
using System.Windows.Forms;

namespace WordHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostForm());
        }
    }
}
