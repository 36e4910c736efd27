/*
 * Shows a four-row connection test table in the embedded browser and fills it in live while a
 * background thread runs the tests. On load the form builds the HTML page and its small update
 * scripts, shows it, and starts doLinkTest. The worker pings the DNS server and the gateway,
 * resolves an external host name, and then pings the address it got back. Each cell update goes
 * back to the UI thread through Invoke and a script call. The canceled and closing flags are
 * shared by the Stop button, the form-closing handler and the worker, and the worker checks them
 * between steps.
 */
using System;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace WifiMonitor
{
    public class LinkTestDialog : WebBrowserForm
    {
        /// <summary>
        /// Placeholder for cells the worker fills in later, so each cell div starts with a text
        /// node for updateText to overwrite.
        /// </summary>
        private static readonly string EmptyCell = "&nbsp;";
        /// <summary>
        /// Bounds the loop in doLinkTest that marks unfinished rows as canceled, so it has to match
        /// the number of table rows and testNames entries.
        /// </summary>
        private static readonly int TotalTests = 4;
        /// <summary>
        /// Each reachable address is pinged this many times; the timeout is passed to every single
        /// ping.
        /// </summary>
        private static readonly int PingCountDefault = 5;
        private static readonly int PingTimeoutDefault = 3000;

        /// <summary>
        /// The names after the first are also the prefixes of the cell div ids, so "Summary" and
        /// row 2 give id "Summary2". The setCell* calls use the same strings, and the widths are
        /// matched to the names by index.
        /// </summary>
        private static readonly String[] resultColumnNames = new String[] { "Test", "Address", "Summary", "Result" };
        private static readonly int[] resultColumnWidths = new int[] { 150, 130, 250, 260 };

        /// <summary>
        /// Pass, Warning, Fail and Cancel set the Result cell colours; InProgress and NA change
        /// only its text.
        /// </summary>
        private enum LinkTestResult { Pass, Warning, Fail, Cancel, InProgress, NA };
        private static readonly String[] testNames = new String[] { "DNS Reachable", "Gateway Reachable", "DNS Lookup", "Internet Reachable" };

        /// <summary>
        /// Wraps InvokeScript so the worker thread can hand a script name and its arguments to
        /// Control.Invoke, which runs it on the UI thread.
        /// </summary>
        private JavaScriptMethod javaScriptMethodHadnler;
        private RibbonFormMain ribbonFormMain;
        private String dnsAddress;
        private String gwAddress;
        private DevExpress.XtraEditors.SimpleButton buttonStop = new DevExpress.XtraEditors.SimpleButton();
        private String externalHost = "www.google.com";
        private Thread linkTestThread = null;
        /// <summary>
        /// Set by Stop and by closing the form, and also by the worker itself once all tests
        /// finish, so a later click on the button closes the form.
        /// </summary>
        private Boolean canceled;
        /// <summary>
        /// Once set, the setCell* helpers stop calling Invoke, because the worker may still be
        /// running after the form has gone.
        /// </summary>
        private Boolean closing;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The addresses may be null, empty or "NA", in which case their rows show not-available
        /// and are not pinged.
        /// </summary>
        public LinkTestDialog(RibbonFormMain ribbonFormMain, string dnsAddress, string gwAddress)
        {
            this.ribbonFormMain = ribbonFormMain;
            this.dnsAddress = dnsAddress;
            this.gwAddress = gwAddress;

            InitializeComponent();

            // Custom initialization
            buttonStop.Click += new EventHandler(buttonStop_Click);
            // Added to the browser control's own controls so the button sits on top of the
            // rendered page.
            this.webBrowserCtrl.Controls.Add(this.buttonStop);
            this.buttonStop.Location = new System.Drawing.Point(350, 230);
            this.buttonStop.Size = new System.Drawing.Size(100, 26);
            this.buttonStop.Text = "Stop";

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.Text = "Connection Test Results";
            this.Height = 320;
            this.Width = 800;

            this.webBrowserCtrl.ScrollBarsEnabled = false;

            // The handler is created here so the worker has a delegate to pass to Invoke.
            this.javaScriptMethodHadnler = new JavaScriptMethod(InvokeScript);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke when the worker ends; the same button then acts as
        /// Close because canceled is already true.
        /// </summary>
        private void changeButtonStopToClose()
        {
            buttonStop.Text = "Close";
            buttonStop.Enabled = true;
        }

        /// <summary>
        /// Blocks the worker until the UI thread has run the page's updateText script on the div
        /// whose id is cellName followed by cellIndex.
        /// </summary>
        private void setCellText(string cellName, int cellIndex, string cellText)
        {
            if (!closing)
            {
                Invoke(javaScriptMethodHadnler, "updateText", new object[] { cellName, cellIndex, cellText });
            }
        }

        private void setCellBackColor(string cellName, int cellIndex, System.Drawing.Color color)
        {
            if (!closing)
            {
                // Colour.Name passes a name such as "Green", which the page script sets as a CSS
                // colour.
                Invoke(javaScriptMethodHadnler, "updateBackColor", new object[] { cellName, cellIndex, color.Name });
            }
        }

        private void setCellForeColor(string cellName, int cellIndex, System.Drawing.Color color)
        {
            if (!closing)
            {
                Invoke(javaScriptMethodHadnler, "updateForeColor", new object[] { cellName, cellIndex, color.Name });
            }
        }

        private void setTestCanceled(int testIndex)
        {
            setTestResult(testIndex, null, LinkTestResult.Cancel, null);
        }

        /// <summary>
        /// Builds both visible cells of a row: the Summary cell, unless the result is Cancel, and
        /// the Result cell text and colours. A Cancel keeps whatever ping progress the Summary cell
        /// last showed.
        /// </summary>
        private void setTestResult(int testIndex, string testSummary, LinkTestResult testResult, string resultMessage)
        {
            // Update the test summary line
            if (testResult != LinkTestResult.Cancel)
            {
                // An empty summary still overwrites the cell, so any earlier progress text is
                // cleared. NA rows get the not-available text.
                if (String.IsNullOrEmpty(testSummary))
                {
                    if (testResult == LinkTestResult.NA)
                    {
                        testSummary = RibbonFormMain.NotAvaillable;
                    }
                    else
                    {
                        testSummary = String.Empty;
                    }
                }
                setCellText("Summary", testIndex, testSummary);
            }

            // Update the test result
            String testResultSummary = "";
            // Only the four final states recolour the cell; InProgress and NA keep the cell's
            // current colours.
            switch (testResult)
            {
            case LinkTestResult.Pass:
                testResultSummary = "Pass";
                setCellBackColor("Result", testIndex, System.Drawing.Color.Green);
                setCellForeColor("Result", testIndex, System.Drawing.Color.White);
                break;
            case LinkTestResult.Warning:
                testResultSummary = "Warning";
                setCellBackColor("Result", testIndex, System.Drawing.Color.Yellow);
                setCellForeColor("Result", testIndex, System.Drawing.Color.Black);
                break;
            case LinkTestResult.Fail:
                testResultSummary = "Fail";
                setCellBackColor("Result", testIndex, System.Drawing.Color.Red);
                setCellForeColor("Result", testIndex, System.Drawing.Color.White);
                break;
            case LinkTestResult.Cancel:
                testResultSummary = "Canceled";
                setCellBackColor("Result", testIndex, System.Drawing.Color.White);
                setCellForeColor("Result", testIndex, System.Drawing.Color.Black);
                break;
            case LinkTestResult.InProgress:
                testResultSummary = "In Progress...";
                break;
            case LinkTestResult.NA:
                testResultSummary = RibbonFormMain.NotAvaillable;
                break;
            }
            // For example, Warning with "40% ping loss" shows "Warning: 40% ping loss".
            if (!String.IsNullOrEmpty(resultMessage))
            {
                testResultSummary = testResultSummary + ": " + resultMessage;
            }
            setCellText("Result", testIndex, testResultSummary);
        }

        /// <summary>
        /// The page has to be fully set before the worker starts, because every later update looks
        /// up a div by the id written here.
        /// </summary>
        private void LinkTestDialog_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // Page header
            sb.Append("<html>");
            sb.Append("<head><script type=\"text/javascript\" language=\"javascript\">");
            sb.Append("function updateText(fieldName, fieldId, text) { ");
            sb.Append("var field = document.getElementById(fieldName + fieldId); ");
            // Setting firstChild.data treats the text as plain text, not HTML. It needs the div to
            // already hold a text node, which is why every cell starts with text such as &nbsp;
            // and never empty.
            sb.Append("if (field != null) field.firstChild.data = text; ");
            sb.Append(" } ");
            sb.Append("function updateForeColor(fieldName, fieldId, color) { ");
            sb.Append("var field = document.getElementById(fieldName + fieldId); ");
            sb.Append("if (field != null) field.style.color = color; ");
            sb.Append(" } ");
            sb.Append("function updateBackColor(fieldName, fieldId, color) { ");
            sb.Append("var field = document.getElementById(fieldName + fieldId); ");
            sb.Append("if (field != null) field.style.backgroundColor = color; ");
            sb.Append(" } ");
            sb.Append("</script></head>");
            sb.Append("<body style='background-color: #e3efff; font-family: Calibri; font-weight: bold; font-size: 24px;'>");
            sb.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;Connection Test Results<br/><br/>\r\n");
            sb.Append("<table style='border-width: medium;' width='90%' align='center'>\r\n");
            sb.Append("<tr style='color:white; background:navy; font-weight:bold; font-family: Calibri; font-size: 16px;'>");

            // Table header
            int i;
            // The header row has no divs, so the scripts never change it.
            for (i = 0; i < resultColumnNames.Length; i++)
            {
                sb.AppendFormat("<td width=\"{0}\">{1}</td>", resultColumnWidths[i], resultColumnNames[i]);
            }
            sb.Append("</tr>");

            // DNS test row
            String oddRowStyle = "<tr style=\"background: skyblue; font-family: Calibri; font-size: 14px;\">";
            String evenRowStyle = "<tr style=\"background: silver; font-family: Calibri; font-size: 14px;\">";
            int row = 0;
            // Row 0 and row 2 get the sky-blue style and rows 1 and 3 the silver one; despite
            // their names, "odd" styles the even indexes.
            sb.Append((row % 2 == 0) ? oddRowStyle : evenRowStyle);
            sb.AppendFormat("<td>{0}</td>", testNames[row]);
            // With no usable address the row is filled with its final not-available text, and
            // linkTest only logs for it.
            if (String.IsNullOrEmpty(dnsAddress) || dnsAddress == "NA")
            {
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[1], row, RibbonFormMain.NotAvaillable);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, RibbonFormMain.NotAvaillable);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, RibbonFormMain.NotAvaillable);
            }
            else
            {
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[1], row, dnsAddress);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, EmptyCell);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, EmptyCell);
            }
            sb.Append("</tr>");

            // GW test row
            row++;
            sb.Append((row % 2 == 0) ? oddRowStyle : evenRowStyle);
            sb.AppendFormat("<td>{0}</td>", testNames[row]);
            if (String.IsNullOrEmpty(gwAddress) || gwAddress == "NA")
            {
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[1], row, RibbonFormMain.NotAvaillable);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, RibbonFormMain.NotAvaillable);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, RibbonFormMain.NotAvaillable);
            }
            else
            {
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[1], row, gwAddress);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, EmptyCell);
                sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, EmptyCell);
            }
            sb.Append("</tr>");

            // DNS lookup test row
            row++;
            sb.Append((row % 2 == 0) ? oddRowStyle : evenRowStyle);
            sb.AppendFormat("<td>{0}</td>", testNames[row]);
            // The address cell of the lookup row holds a link whose first child is the anchor, not
            // a text node, so this row's address is never updated by script.
            sb.AppendFormat("<td><div id=\"{0}{1}\"><a href=\"http://{2}\" target=\"_blank\">{2}</a></div></td>", resultColumnNames[1], row, externalHost);
            sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, EmptyCell);
            sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, EmptyCell);
            sb.Append("</tr>");

            // Internet connectivity test row
            row++;
            sb.Append((row % 2 == 0) ? oddRowStyle : evenRowStyle);
            sb.AppendFormat("<td>{0}</td>", testNames[row]);
            // Row 3's address is not known until the lookup succeeds; doLinkTest writes it in
            // later.
            sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[1], row, EmptyCell);
            sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[2], row, EmptyCell);
            sb.AppendFormat("<td><div id=\"{0}{1}\">{2}</div></td>", resultColumnNames[3], row, EmptyCell);
            sb.Append("</tr>");

            // Page footer
            sb.Append("</table>");
            sb.Append("</body></html>");

            // Display initial page
            SetHtml(sb.ToString());

            // Run tests in separate thread
            linkTestThread = new Thread(new ThreadStart(doLinkTest));
            // The tests block on network calls, so they run off the UI thread and report back
            // through Invoke.
            linkTestThread.Start();
        }

        /// <summary>
        /// Pings the address count times and turns the pass count and average latency into Pass,
        /// Warning or Fail; warningThreshold is the average latency above which a warning is added.
        /// </summary>
        private void linkTest(int testIndex, String addrLogPrefix, String address, Logger log, int count, int warningThreshold)
        {
            int pass = 0;
            double latency = 0;

            // Ping the address
            if (!String.IsNullOrEmpty(address) && "NA" != address)
            {
                // Cancellation is checked again after the loop, so a Stop during pinging still
                // ends with the row marked Canceled.
                if (!canceled)
                {
                    Logger cmdLog = new Logger();
                    sharpwrapi.LogHandler localLogHandler = new sharpwrapi.LogHandler(cmdLog.LogLine);

                    setTestResult(testIndex, null, LinkTestResult.InProgress, null);
                    // The loop stops at the next ping once canceled is set, and the Summary cell
                    // shows running progress such as "Ping: 2 of 3".
                    for (int j = 0; j < count && !canceled; j++)
                    {
                        // Ping test address
                        long startTime = sharpwrapi.Wrapi.GetTickCount();
                        bool reachable = sharpwrapi.Wrapi.CanPing(address, localLogHandler, PingTimeoutDefault);
                        long endTime = sharpwrapi.Wrapi.GetTickCount();
                        
                        if (reachable)
                        {
                            // Only successful pings add to latency, so the average below is taken
                            // over replies only.
                            latency += (endTime - startTime);
                            pass++;
                        }
                        setCellText("Summary", testIndex, String.Format("Ping: {0} of {1}", pass, j + 1));
                    }
                }

                if (!canceled)
                {
                    if (pass > 0)
                    {
                        // For example, replies of 20, 30 and 40 ticks give latency 90, which
                        // divided by pass 3 gives 30.
                        latency /= pass;
                        log.LogLine(String.Format("{0} at {1} is reachable via Ping ({2}/{3}, {4} ms average)",
                            addrLogPrefix, address, pass, count, (int)latency));
                        String warning = null;
                        String separator = "";
                        // Loss is a truncated percent: count 5 and pass 3 give 2*100/5 = 40, so
                        // the text is "40% ping loss"; count 3 and pass 2 give 33.
                        if (pass < count)
                        {
                            warning = ((int) ((count - pass) * 100.0f / count)) + "% ping loss";
                            separator = ", ";
                        }
                        if (latency > warningThreshold)
                        {
                            // When there was no loss, warning is still null; concatenating null
                            // with an empty separator gives just "high latency". With loss, the
                            // result reads "40% ping loss, high latency".
                            warning += separator + "high latency";
                        }
                        if (String.IsNullOrEmpty(warning))
                        {
                            setTestResult(testIndex, String.Format("Ping: {0} of {1}, {2} msec latency", pass, count, (int)latency), LinkTestResult.Pass, null);
                        }
                        else
                        {
                            setTestResult(testIndex, String.Format("Ping: {0} of {1}, {2} msec latency", pass, count, (int)latency), LinkTestResult.Warning, warning);
                        }
                    }
                    else
                    {
                        // With no replies, the average latency is left out of the summary.
                        setTestResult(testIndex,    String.Format("Ping: {0} of {1}", pass, count), 
                                                    LinkTestResult.Fail, 
                                                    "100% ping loss");
                    }
                }

                if (canceled)
                {
                    setTestCanceled(testIndex);
                }
            }
            else
            {
                // Only the log records this; the row keeps the not-available text written at load.
                log.LogLine(String.Format("{0} is not available", addrLogPrefix));
            }
        }

        /// <summary>
        /// Runs on the worker thread. It runs the four tests in order, then either reports
        /// completion or marks unfinished rows canceled, and finally turns Stop into Close. Any
        /// exception ends the thread with no further updates.
        /// </summary>
        private void doLinkTest()
        {
            try
            {
                Logger log = new Logger();
                // Counts rows already handled, so the cancel loop below starts at the first row
                // that still needs a Canceled mark. After test 1 is canceled, i is 1, and linkTest
                // has already marked row 1 because it still runs with canceled set.
                int i = 0;

                // Test #1
                if (!canceled)
                {
                    ribbonFormMain.stepLinkTest("Test DNS Server " + dnsAddress);
                }
                // linkTest runs even when canceled, so the row still gets its Canceled mark.
                linkTest(0, "DNS Reachable", dnsAddress, log, PingCountDefault, 100);
                i++;

                // Test #2
                if (!canceled)
                {
                    ribbonFormMain.stepLinkTest("Test Gateway " + gwAddress);
                }
                linkTest(1, "Gateway Reachable", gwAddress, log, PingCountDefault, 100);
                i++;

                // Test #3
                if (!canceled)
                {
                    ribbonFormMain.stepLinkTest("DNS Lookup " + externalHost);

                    // The lookup can block; if Stop is pressed meanwhile, the result is dropped
                    // and row 2 is left for the cancel loop.
                    setTestResult(2, null, LinkTestResult.InProgress, null);
                    string lookupAddress = sharpwrapi.Wrapi.LookupAddress(externalHost);
                    if (!canceled)
                    {
                        if (!String.IsNullOrEmpty(lookupAddress))
                        {
                            setTestResult(2, "IP address: " + lookupAddress, LinkTestResult.Pass, null);
                            i++;

                            // Test #4
                            ribbonFormMain.stepLinkTest("Test Internet IP " + lookupAddress);
                            // Row 3's address cell held a placeholder until now; the looked-up
                            // address is both shown and pinged.
                            setCellText("Address", 3, lookupAddress);
                            // The internet ping allows a higher average latency, 250, than the
                            // local tests, which allow 100.
                            linkTest(3, "Internet Reachable", lookupAddress, log, PingCountDefault, 250); i++;
                        }
                        else
                        {
                            // Fail tests #3 and #4
                            setTestResult(2, "No IP address returned", LinkTestResult.Fail, "DNS lookup failure");
                            // A failed lookup ends both remaining tests, so i moves past rows 2
                            // and 3 and the cancel loop never touches them.
                            i++;
                            String failMessage = "Lookup Failed " + externalHost;
                            log.LogLine(failMessage);
                            ribbonFormMain.stepLinkTest(failMessage);
                            setCellText("Address", 3, RibbonFormMain.NotAvaillable);
                            setTestResult(3, RibbonFormMain.NotAvaillable, LinkTestResult.Fail, "No IP available");
                            i++;
                        }
                    }
                }

                if (!canceled)
                {
                    ribbonFormMain.stepLinkTest("Connection Test complete");
                    // Setting canceled here lets the button's next click close the form rather
                    // than cancel.
                    canceled = true;
                }
                else
                {
                    // Stops if the form starts closing, because then the cells can no longer be
                    // updated.
                    while (i < TotalTests && !closing)
                    {
                        setTestCanceled(i);
                        i++;
                    }

                    if (!closing)
                    {
                        ribbonFormMain.linkTestCanceled();
                    }
                }

                if (!closing)
                {
                    // The button belongs to the UI thread, so the change is done through Invoke.
                    this.Invoke(new ActionNoParams(changeButtonStopToClose));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same button serves as Stop while tests run and as Close once canceled is set,
        /// whether by the user or by the worker at the end.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (canceled)
            {
                this.Close();
            }
            else
            {
                buttonStop.Enabled = false;
                canceled = true;
                // Clearing the reference doesn't stop the thread; the worker notices canceled
                // between pings and tests and finishes on its own.
                linkTestThread = null;
            }
        }

        private void LinkTestDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // closing is set first so the worker stops calling Invoke on the closing form, and
            // canceled stops further pings.
            closing = true;
            canceled = true;
            linkTestThread = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Load and FormClosing handlers. The size and caption set here are replaced by
        /// the constructor, which runs its own setup after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 605);
            this.Name = "LinkTestDialog";
            this.Text = "LinkTestDialog";
            this.Load += new System.EventHandler(this.LinkTestDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinkTestDialog_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Collects lines in memory; the worker's log and each ping's command log are separate
        /// instances.
        /// </summary>
        public class Logger
        {
            public StringBuilder builder = new StringBuilder();

            public void LogLine(String line)
            {
                builder.AppendLine(line);
            }
        }
    }
}
