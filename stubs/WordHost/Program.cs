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
            // Word's UI thread runs the add-in's service calls synchronously. Mono's HTTP client
            // resumes on the caller's synchronization context, which that blocked thread never
            // serves, so the host's UI thread keeps none (as the .NET HTTP client never needs one).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostForm());
        }
    }
}
