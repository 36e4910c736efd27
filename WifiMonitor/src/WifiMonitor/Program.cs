using System;
using System.Threading;
using System.Windows.Forms;

namespace WifiMonitor
{
    static class Program
    {
        /// <summary>
        /// UI-thread exceptions go to ThreadExceptionHandler; the splash shows on its own thread
        /// until the main window has loaded.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(new ThreadExceptionHandler().Application_ThreadException);
            // libgdiplus measures and draws text unsafely from two threads at once, so this thread
            // goes on once the splash has built and shown its window.
            SplashScreen.ShowSplash("Initializing");
            while (0 == Application.OpenForms.Count)
            {
                Thread.Sleep(10);
            }
            Thread.Sleep(500);
            Application.Run(new RibbonFormMain());
        }
    }
}
