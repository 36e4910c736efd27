using System.Windows.Forms;

namespace WifiMonitor
{
    /// <summary>
    /// A window holding a web browser control that shows a page or a file, and runs the page's
    /// script functions.
    /// </summary>
    public class WebBrowserForm : Form
    {
        protected WebBrowser webBrowserCtrl = new WebBrowser();

        public WebBrowserForm()
        {
            webBrowserCtrl.Dock = DockStyle.Fill;
            Controls.Add(webBrowserCtrl);
            Width = 640;
            Height = 480;
        }

        public string URL
        {
            get { return webBrowserCtrl.Url == null ? null : webBrowserCtrl.Url.ToString(); }
            set { webBrowserCtrl.Navigate(value); }
        }

        public void SetHtml(string html)
        {
            webBrowserCtrl.DocumentText = html;
        }

        public void EnableScrollBars(bool enable)
        {
            webBrowserCtrl.ScrollBarsEnabled = enable;
        }

        /// <summary>
        /// Has the JavaScriptMethod signature; null while the control holds no document.
        /// </summary>
        internal object InvokeScript(string methodName, object[] args)
        {
            return webBrowserCtrl.Document == null ? null : webBrowserCtrl.Document.InvokeScript(methodName, args);
        }
    }

    public class GlossaryForm : WebBrowserForm
    {
    }
}
