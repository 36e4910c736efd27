using System;
using System.Drawing;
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
            // libgdiplus's font cache is not safe to fill from two threads at once: the fonts that
            // both the splash thread and this one use are loaded here first.
            foreach (FontStyle style in new FontStyle[] { FontStyle.Regular, FontStyle.Bold })
            {
                foreach (float size in new float[] { 7F, 8.25F })
                {
                    TextRenderer.MeasureText("Initializing", new Font("Tahoma", size, style));
                }
            }
            TextRenderer.MeasureText("Initializing", Control.DefaultFont);
            SplashScreen.ShowSplash("Initializing");
            Application.Run(new RibbonFormMain());
        }
    }
}
