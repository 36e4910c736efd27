/*
 * Shows a borderless splash form with a marquee bar and a status label on its own thread, and lets
 * other threads update and close it. ShowSplash starts the thread, which builds the form and runs
 * it with ShowDialog; the static splash and splashScreenThread fields are shared between threads.
 * showSplashMessage passes label text to the splash thread through Invoke, and CloseSplash sets
 * StopSplashThread, which the closing timer checks every 300 ms before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace WifiMonitor
{
    // ----------------------------------------------------------
    // SplashScreen
    // ----------------------------------------------------------
    public class SplashScreen : Form
    {
        private delegate void showMessageHandler(String message);

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer closingTimer;

        /// <summary>
        /// Written by the splash thread and read by callers on other threads; it stays null until
        /// DoSplash has built the form.
        /// </summary>
        private static SplashScreen splash = null;
        private static Thread splashScreenThread = null;
        public bool StopSplashThread;

        // ------------------------------------------------------
        protected override void Dispose(
            bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Must stop before the thread is disposed
                    closingTimer.Stop();

                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        // ------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.closingTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(106)))), ((int)(((byte)(180)))));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(177, 114);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Initializing";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(172)))), ((int)(((byte)(224)))));
            this.progressBar1.Location = new System.Drawing.Point(50, 114);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(103, 12);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::WifiMonitor.Properties.Resources.norvivia_logo;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(342, 132);
            this.panel1.TabIndex = 3;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // closingTimer
            // 
            this.closingTimer.Tick += new System.EventHandler(this.closingTimer_Tick);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(342, 132);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Red;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        // ------------------------------------------------------
        private static void DoSplash(object message)
        {
            // Create a new instance of the splash screen
            splash = new SplashScreen(message.ToString());

            // Start the timer which checks for the flag which will close it
            // This timer tick is the only code that executes on the splash screen thread
            splash.closingTimer.Interval = 300;
            splash.closingTimer.Start();

            // Show the dialog - BLOCKS until the splash is closed
            splash.ShowDialog();
        }

        // ------------------------------------------------------
        public static void ShowSplash(String message)
        {
            // Show it on another thread
            splashScreenThread = new Thread(new ParameterizedThreadStart(DoSplash));
            // The message becomes DoSplash's object argument.
            splashScreenThread.Start(message);

            // Routine returns immediately
        }

        // ------------------------------------------------------
        public static void CloseSplash()
        {
            // If nothing has been created, return now
            if (splashScreenThread == null)
            {
                return;
            }

            // The thread may not have built the form yet: wait for it, unless the thread has ended.
            while (splash == null && splashScreenThread.IsAlive)
            {
                Thread.Sleep(10);
            }
            // The thread ended without building a form, so there is nothing to close.
            if (splash == null)
            {
                return;
            }

            // Close the splash screen by setting the flag that the timer is checking for.
            splash.StopSplashThread = true;

            // WAIT until the splash screen has closed.
            splashScreenThread.Join(500);

            // Still running after the 500 ms wait: the field is cleared first, so a later
            // CloseSplash returns at once.
            if (splashScreenThread.IsAlive)
            {
                Thread th = splashScreenThread;
                splashScreenThread = null;
                th.Abort();
            }
        }

        // --------------------------------------------------------------------
        public static void showSplashMessage(string msg)
        {
            // Does nothing until the splash thread has created the form and its window.
            if (splash != null && splash.IsHandleCreated)
            {
                // The caller blocks until the splash thread has applied the message.
                splash.showMessage(msg);
            }
        }

        // ------------------------------------------------------
        private SplashScreen()
        {
            InitializeComponent();
            StopSplashThread = false;
        }

        // ------------------------------------------------------
        private SplashScreen(String message)
        {
            InitializeComponent();
            // StopSplashThread keeps its default of false here, so the timer leaves the form open
            // until CloseSplash sets it.
            labelControl1.Text = message;
        }

        // ------------------------------------------------------
        public void showMessage(String msg)
        {
            SplashScreen.showMessageHandler mh = new SplashScreen.showMessageHandler(this.doShowMessage);
            object[] args = new object[1] { msg };
            // Runs doShowMessage on the thread that owns the form, because the label must be
            // changed from that thread.
            this.Invoke(mh, args);
        }

        // ------------------------------------------------------
        private void doShowMessage(String msg)
        {
            // A null or empty message closes the splash instead of clearing the label.
            if (!string.IsNullOrEmpty(msg))
            {
                labelControl1.Text = msg;
            }
            else
            {
                this.Close();
            }

        }

        // ------------------------------------------------------
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            int h, w;
            System.Drawing.Rectangle rc = panel1.Bounds;
            h = rc.Height;
            w = panel1.Bounds.Width;
            e.Graphics.ResetClip();
            // Subtracting one keeps the border inside the panel, e.g. a 342×132 panel gets a
            // rectangle from 0,0 to 341,131.
            e.Graphics.DrawRectangle(Pens.Blue, 0, 0, w - 1, h - 1);
            e.Graphics.Flush();
        }
        
        // ------------------------------------------------------
        private void closingTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer before Close keeps it from firing again while the form closes.
            if (StopSplashThread)
            {
                closingTimer.Stop();

                Close();
            }
        }
    }
}
