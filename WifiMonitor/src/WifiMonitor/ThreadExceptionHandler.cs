/*
 * Reports an exception from thread-exception event arguments with a message box, then writes its
 * full text to the program's log and the debug output. If any of that throws, it shows the box
 * again and exits the application; otherwise the application keeps running.
 */
using System;
using System.Windows.Forms;

namespace WifiMonitor
{
    class ThreadExceptionHandler
    {
        public void Application_ThreadException(System.Object sender, System.Threading.ThreadExceptionEventArgs e)
        {

            try
            {
                MessageBox.Show("Fatal Error", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                string s = "Unhandled Exception: " + e.Exception.ToString();
                NetworkItems.LogLine(s);
                sharpwrapi.Wrapi.OutputDebugLine(s);
            }
            catch
            {
                try
                {
                    MessageBox.Show("Fatal Error", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    Application.Exit();
                }
            }

        }

    } //end of class ThreadExceptionHandler
} // end of namespace
