using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using WifiMonitor;
using Xunit;

namespace Tests
{
    [Collection("machine")]
    public class MainWindowTests
    {
        /// <summary>
        /// The grid's binding source holds the NetworkItems object at index 0; its Items list is
        /// what GetDataSourceRowIndex indexes into.
        /// </summary>
        static NetworkItems Items(RibbonFormMain form)
        {
            return (NetworkItems)Ui.Get<BindingSource>(form, "networkItemsBindingSource")[0];
        }

        static GridView View(RibbonFormMain form)
        {
            return Ui.Get<GridView>(form, "gridViewNetworks");
        }

        static string Text(RibbonFormMain form, string label)
        {
            return Ui.Get<Label>(form, label).Text;
        }

        /// <summary>
        /// Compares by ToArgb so that a named Color and one built from ARGB values match; returns
        /// at the first hit, otherwise reads every pixel with GetPixel.
        /// </summary>
        static bool Has(Bitmap bitmap, Color color)
        {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            return false;
        }

        /// <summary>
        /// The bitmap is the control's own size, so Has checks every pixel the control draws and
        /// nothing around it.
        /// </summary>
        static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        static void RightClick(RibbonFormMain form, string bssid)
        {
            GridView view = View(form);
            // Row handles 0 to 19 are tried, skipping any with no data-source row; First throws if
            // the BSSID is not among them. The right-button mouse-up lands on that row's SSID
            // cell, and the context-menu items read afterwards refer to that row.
            int handle = Enumerable.Range(0, 20).First(h => view.GetDataSourceRowIndex(h) >= 0 && Items(form).Items[view.GetDataSourceRowIndex(h)].Bssid == bssid);
            view.RaiseMouseUp(new MouseEventArgs(MouseButtons.Right, 1, Ui.Cell(view, handle, "Ssid").X, Ui.Cell(view, handle, "Ssid").Y, 0));
        }

        /// <summary>
        /// Named Console, so inside this class the real console has to be written as
        /// System.Console; Console.Out comes back in finally even if the action throws.
        /// </summary>
        static string Console(Action action)
        {
            TextWriter console = System.Console.Out;
            StringWriter output = new StringWriter();
            System.Console.SetOut(output);
            try { action(); } finally { System.Console.SetOut(console); }
            return output.ToString();
        }

        [Fact]
        public void StartShowsTheSplashThenTheMainWindowWithTheNetworks()
        {
            Ui.UseMachine();
            // Starting at -1 makes the final assertion fail if the tick never records a count,
            // instead of passing on a default.
            int rows = -1;
            // A Windows Forms timer ticks on the thread that created it and only while messages
            // are pumped there, so it must be started before the blocking entry-point call.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                RibbonFormMain main = Application.OpenForms.OfType<RibbonFormMain>().FirstOrDefault();
                // Waits until the main window exists and is shown and no splash window is open any
                // more, so the count comes from the fully started window.
                if (main == null || !main.Visible || Application.OpenForms.OfType<SplashScreen>().Any()) return;
                timer.Stop();
                rows = Items(main).Items.Count;
                // Stopped first so that no later tick reads a closed form.
                main.Close();
            };
            timer.Start();
            // Runs the program's real entry point with no arguments on this thread; the call does
            // not return until that entry point does.
            typeof(RibbonFormMain).Assembly.EntryPoint.Invoke(null, null);
            const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            Form splash = (Form)typeof(SplashScreen).GetField("splash", Static).GetValue(null);
            // One splash a process: the windows the other tests open have none.
            typeof(SplashScreen).GetField("splash", Static).SetValue(null, null);
            typeof(SplashScreen).GetField("splashScreenThread", Static).SetValue(null, null);
            // After a normal start the splash form object still exists but must no longer be
            // visible.
            Assert.False(splash.Visible);
            Assert.Equal(9, rows);
        }

        [Fact]
        public void SplashDropsMessagesBeforeItsWindowAndClosesBeforeItIsBuilt()
        {
            const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // SplashScreen keeps its form and thread in private static fields; setting them
            // directly recreates two timing cases without a real start.
            System.Reflection.FieldInfo splash = typeof(SplashScreen).GetField("splash", Static), thread = typeof(SplashScreen).GetField("splashScreenThread", Static);
            try
            {
                // Built, but ShowDialog has not made its window yet.
                splash.SetValue(null, Activator.CreateInstance(typeof(SplashScreen), true));
                // Passes only if sending a message to a splash that has no window yet returns
                // without throwing.
                SplashScreen.showSplashMessage("Loading components ...");

                // Started, but it has not built the form yet.
                splash.SetValue(null, null);
                // The 300 ms sleep makes CloseSplash run while the splash field is still null,
                // before DoSplash builds the form; IsBackground stops a hung thread from holding
                // the test process open.
                Thread shown = new Thread(() => { Thread.Sleep(300); typeof(SplashScreen).GetMethod("DoSplash", Static).Invoke(null, new object[] { "Initializing" }); }) { IsBackground = true };
                thread.SetValue(null, shown);
                shown.Start();
                SplashScreen.CloseSplash();
                // The splash thread must end within 5 seconds, and the form that DoSplash built
                // after the close request must be hidden, so a close that came too early still
                // takes effect.
                Assert.True(shown.Join(5000));
                Assert.False(((Form)splash.GetValue(null)).Visible);
            }
            finally
            {
                // Both fields are cleared whatever happened, so later windows start with no
                // splash.
                splash.SetValue(null, null);
                thread.SetValue(null, null);
            }
        }

        [Fact]
        public void UnhandledErrorsAreShownAndLogged()
        {
            // The log is deleted first so that the assertion sees only what this call wrote;
            // File.Delete does not throw when the file is absent.
            string log = Path.Combine(Path.GetTempPath(), "inspector-exceptionlog.txt");
            File.Delete(log);
            Ui.Answer("OK");
            // The handler is called directly with a made-up exception and this test object as
            // sender, rather than having an exception thrown through a message loop.
            new ThreadExceptionHandler().Application_ThreadException(this, new ThreadExceptionEventArgs(new InvalidOperationException("boom")));
            Assert.Contains("Unhandled Exception: System.InvalidOperationException: boom", File.ReadAllText(log));
        }

        [Fact]
        public void GridListsEveryAdaptersNetworksConnectedFirstStripedWithLocksAndTotals()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                NetworkItems items = Items(form);
                // Nine rows against eight distinct SSIDs and eight distinct BSSIDs, which fits
                // HomeNet being listed once under each adapter.
                Assert.Equal(9, items.Items.Count);
                Assert.Equal("HomeNet", items.Items[0].Ssid);
                Assert.True(items.Items[0].Connected);
                // The entry with this BSSID has its SSID shown as placeholder text.
                Assert.Equal("<Non-broadcasted>", items.Items.Single(i => i.Bssid == "00:1B:11:2B:3C:4D").Ssid);
                Assert.Equal(8, items.UniqueSsidCount);
                Assert.Equal(8, items.UniqueBssidCount);
                GridView view = View(form);
                // Rows are grouped by adapter, on exactly one grouped column.
                Assert.Equal("AdapterName", view.GroupedColumns.Single().FieldName);
                // Handle 0 maps to item 0, so the connected network is also the first row shown.
                Assert.Equal(0, view.GetDataSourceRowIndex(0));

                Bitmap grid = Draw(Ui.Get<GridControl>(form, "gridControlNetworks"));
                // Samples the rendered grid two pixels to the right of a cell's point; rows 0, 1
                // and 2 must come out orange, dark blue and white, so the connected row is
                // followed by alternating stripes.
                Func<int, string, Color> at = (h, f) => { Point p = Ui.Cell(view, h, f); return grid.GetPixel(p.X + 2, p.Y); };
                Assert.Equal(Color.Orange.ToArgb(), at(0, "Ssid").ToArgb());
                Assert.Equal(Color.DarkBlue.ToArgb(), at(1, "Ssid").ToArgb());
                Assert.Equal(Color.White.ToArgb(), at(2, "Ssid").ToArgb());
                // Both of these exact colours must appear somewhere in the rendered grid.
                Assert.True(Has(grid, Color.FromArgb(230, 140, 40)) && Has(grid, Color.FromArgb(120, 200, 120)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ChannelColumnSortsByNumberKeepingTheConnectedNetworkFirst()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                GridView view = View(form);
                // Only the X of the Channel cell is used; each click is made at Y 50 in the view.
                Point header = Ui.Cell(view, 0, "Channel");
                for (int click = 0; click < 2; click++)
                {
                    // The first click must sort ascending and the second descending, with the
                    // connected network on channel 6 kept first both times.
                    view.Click(new MouseEventArgs(MouseButtons.Left, 1, header.X, 50, 0));
                    Ui.Pump(50);
                    // Handles 0 to 6 are read; for each channel only the text before any comma is
                    // parsed, so "1,5" would compare as 1.
                    List<string> channels = Enumerable.Range(0, 7).Select(h => Items(form).Items[view.GetDataSourceRowIndex(h)].Channel).ToList();
                    Assert.Equal("6", channels[0]);
                    List<int> rest = channels.Skip(1).Select(c => int.Parse(c.Split(',')[0])).ToList();
                    Assert.Equal(click == 0 ? rest.OrderBy(c => c) : rest.OrderByDescending(c => c), rest);
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PollingStopsStartsAndRefreshNowRescans()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                System.Windows.Forms.Timer poll = Ui.Get<System.Windows.Forms.Timer>(form, "timerPoll");
                // The poll timer starts at 5000 ms.
                Assert.Equal(5000, poll.Interval);
                // The same button toggles: the first click disables the timer and sets its caption
                // to Start, the second enables it again.
                Ui.Click(form, "barButtonItem1_ItemClick");
                Assert.False(poll.Enabled);
                Assert.Equal("Start", Ui.Get<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItem1").Caption);
                Ui.Click(form, "barButtonItem1_ItemClick");
                Assert.True(poll.Enabled);

                string file = Environment.GetEnvironmentVariable("WIFI_INSPECTOR_MACHINE");
                // Every machine-file line containing Mystery is dropped, so after Refresh Now one
                // network fewer is listed, 9 down to 8, while both adapters remain.
                File.WriteAllLines(file, File.ReadAllLines(file).Where(l => !l.Contains("Mystery")).ToArray());
                Ui.Click(form, "barButtonRefreshNow_ItemClick");
                Assert.Equal(8, Items(form).Items.Count);
                Assert.Equal(2, Items(form).Adapters.Count);
            }
            finally { form.Close(); }
        }

        /// <summary>Pumps until the label shows this text, for at most 15 seconds; returns what it shows.</summary>
        static string Awaited(RibbonFormMain form, string label, string text)
        {
            // Returns the text last shown, so on a timeout the caller's assertion fails with the
            // value that was actually seen.
            for (int i = 0; i < 150 && Text(form, label) != text; i++) Ui.Pump(100);
            return Text(form, label);
        }

        [Fact]
        public void ConnectionPanelShowsTheConnectedNetworkOrNA()
        {
            // The what's-my-address stand-in, set as the proxy here as http_proxy sets it when the program starts.
            new Thread(() => System.Reflection.Assembly.Load("WhatIsMyIp").EntryPoint.Invoke(null, new object[] { new[] { "18321" } })) { IsBackground = true }.Start();
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("127.0.0.1", 18321);
            RibbonFormMain form = Ui.Open();
            try
            {
                Assert.Equal("HomeNet", Text(form, "labelSSIDValue"));
                Assert.Equal("Cisco-Linksys:01:02:03", Text(form, "labelBSSIDValue"));
                Assert.Equal("6", Text(form, "labelChannelValue"));
                Assert.Equal("-60 dBm", Text(form, "labelSignalValue"));
                Assert.Equal("802.11g", Text(form, "labelNetworkModeValue"));
                Assert.Equal("00:21:6A:11:22:33", Text(form, "labelMacAddressValue"));
                Assert.Equal("127.0.0.1", Text(form, "labelDNSValue"));
                // The external address arrives later than the other labels, so it is awaited
                // rather than read at once.
                Assert.Equal("127.0.0.1", Awaited(form, "labelWhatIsMyIPValue", "127.0.0.1"));

                // Rewrites the file from the sample with the connected BSSID emptied;
                // WlanQueryInterface then finds no network with an empty BSSID and returns
                // ERROR_INVALID_STATE, and WlanEnumInterfaces reports the adapter in state 4
                // instead of 1.
                File.WriteAllText(Environment.GetEnvironmentVariable("WIFI_INSPECTOR_MACHINE"), File.ReadAllText(Machine.Sample).Replace("connected = 00:1A:70:01:02:03", "connected ="));
                Ui.Click(form, "barButtonRefreshNow_ItemClick");
                Ui.Pump();
                // With no connection, the SSID, IP and external-address labels all fall back to
                // NotAvaillable.
                Assert.Equal(RibbonFormMain.NotAvaillable, Text(form, "labelSSIDValue"));
                Assert.Equal(RibbonFormMain.NotAvaillable, Text(form, "labelIPValue"));
                Assert.Equal(RibbonFormMain.NotAvaillable, Awaited(form, "labelWhatIsMyIPValue", RibbonFormMain.NotAvaillable));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void StartWithNoAdapterSaysSoInTheGroupPanelAndShowsNA()
        {
            // A machine file holding only a comment yields no adapters, though WlanOpenHandle
            // still succeeds because the file exists.
            RibbonFormMain form = Ui.Open("# no adapters\n");
            try
            {
                // The group panel's message is checked only by the presence of red pixels in the
                // rendered grid.
                Assert.True(Has(Draw(Ui.Get<GridControl>(form, "gridControlNetworks")), Color.Red));
                Assert.Equal(RibbonFormMain.NotAvaillable, Text(form, "labelSSIDValue"));
                // The exit-locate button is absent from the setup ribbon group when locate mode
                // was never entered.
                Assert.DoesNotContain(Ui.Get<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItemExitLocate"), Ui.Get<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(form, "ribbonPageGroupSetup").ItemLinks.Items);
                // Stays -1 if the dialog callback never runs, so the assertion of 0 fails instead
                // of passing by default.
                int adapters = -1;
                Ui.Answer("Ok", dialog => adapters = ((SettingsForm)dialog).comboBoxEditAdapter.Properties.Items.Count);
                Ui.Click(form, "barButtonSettings_ItemClick");
                Assert.Equal(0, adapters);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void RadarDrawsTheAdaptersNetworksAndTheBeamAndItsButtonShrinksToTheRadarLayout()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                // The rendered radar must contain both LimeGreen and Lime pixels.
                Bitmap radar = Draw(Ui.Get<PictureEdit>(form, "pictureEditRadar"));
                Assert.True(Has(radar, Color.LimeGreen));
                Assert.True(Has(radar, Color.Lime));

                Ui.Click(form, "barButtonItemRadar_ItemClick");
                // 2.5 seconds of message pumping lets the shrink effect finish before the layout
                // groups are checked.
                Ui.Pump(2500);
                Assert.True(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupRadar").Visible);
                Assert.False(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupDetails").Visible);
                Assert.True(Ui.Get<PictureEdit>(form, "pictureEditRadar").Visible);
                // The radar group's title joins the adapter's device name and its driver field.
                Assert.Equal("Radar - Intel(R) WiFi Link 5300 AGN - 13.0.0.107", Ui.Get<LayoutControlGroup>(form, "layoutControlGroupRadar").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ShrinkDrawsOnTheTargetsParentAndEndsForAShortTickOnASmallControl()
        {
            // Red form and blue 8 by 8 target: once the target is hidden, any blue in the form's
            // drawing must come from the snapshot.
            Form form = new Form { ClientSize = new Size(100, 100), BackColor = Color.Red };
            Panel target = new Panel { Bounds = new Rectangle(10, 10, 8, 8), BackColor = Color.Blue };
            form.Controls.Add(target);
            form.Show();
            Ui.Pump();
            bool done = false;
            // With a 30 ms tick timeout, at most 20 ticks called directly by name, without waiting
            // on the timer, must complete the effect on a control this small.
            ControlEffects.ShrinkEffect effect = new ControlEffects.ShrinkEffect { TargetControl = target, EfectTickTimeoutMs = 30 };
            effect.CompleteAction += e => done = true;
            try
            {
                // PerformAction must hide the target at once.
                effect.PerformAction();
                Assert.False(target.Visible);
                Assert.True(Has(Draw(form), Color.Blue)); // the snapshot, drawn on the parent
                for (int tick = 0; tick < 20 && !done; tick++)
                    Ui.Call(effect, "timer_Tick", null, null);
                Assert.True(done);
            }
            finally { effect.Dispose(); form.Close(); }
        }

        [Fact]
        public void HistoryChartsTheConnectedNetworkAndTheGraphBoxChartsARow()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                var chart = Ui.Get<WifiMonitor.UserControls.XtraChartControl>(form, "chartControl1");
                // Before any change only the connected network is charted, keyed as SSID then
                // BSSID.
                Assert.Equal(new[] { "HomeNet 00:1A:70:01:02:03" }, chart.Series().Keys.ToArray());

                GridView view = View(form);
                // A click in row 1's Charted cell marks that row, and its Name must be a chart
                // series after the next refresh.
                Point graph = Ui.Cell(view, 1, "Charted");
                view.Click(new MouseEventArgs(MouseButtons.Left, 1, graph.X, graph.Y, 0));
                string name = Items(form).Items[view.GetDataSourceRowIndex(1)].Name;
                Ui.Click(form, "barButtonRefreshNow_ItemClick");
                Assert.Contains(name, chart.Series().Keys);

                // Resetting must empty the RSSI history before every network is selected and
                // charted again.
                Ui.Call(form, "toolStripMenuResetChart_Click", null, null);
                Assert.Empty(Items(form).RssiHistory);
                Ui.Call(form, "selectAllNetworksToolStripMenuItem_Click", null, null);
                Ui.Click(form, "barButtonRefreshNow_ItemClick");
                Assert.Equal(8, chart.Series().Count); // HomeNet is seen by both adapters
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LocateMarksAndChartsOnlyTheNetworkUntilExitLocate()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                // CoffeeShop's row, found by BSSID, must offer a locate item that names it.
                RightClick(form, "00:14:BF:0A:0B:0C");
                Assert.Equal("Locate CoffeeShop", Ui.Get<ToolStripMenuItem>(form, "locateToolStripMenuItem").Text);
                Ui.Call(form, "locateToolStripMenuItem_Click", null, null);
                NetworkItems items = Items(form);
                // Exactly one item is marked located, and the history is non-empty and holds only
                // CoffeeShop, so only that network is charted.
                Assert.Equal("CoffeeShop", items.Items.Single(i => i.LocatedNetwork).Ssid);
                Assert.True(items.RssiHistory.All(h => h.Ssid == "CoffeeShop") && items.RssiHistory.Any());
                Assert.True(Ui.Get<SimpleButton>(form, "simpleButtonExitLocateMode").Visible);
                Assert.Contains(Ui.Get<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItemExitLocate"), Ui.Get<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(form, "ribbonPageGroupSetup").ItemLinks.Items);

                // Leaving locate mode clears the mark, hides the exit button and takes the exit
                // item out of the setup group again.
                Ui.Click(form, "barButtonItemExitLocate_ItemClick");
                Assert.DoesNotContain(Items(form).Items, i => i.LocatedNetwork);
                Assert.False(Ui.Get<SimpleButton>(form, "simpleButtonExitLocateMode").Visible);
                Assert.DoesNotContain(Ui.Get<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItemExitLocate"), Ui.Get<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(form, "ribbonPageGroupSetup").ItemLinks.Items);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SettingsDialogSavesAndAppliesUnitsAndInterval()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                // The dialog is given display units index 0 and polling index 5.
                Ui.Answer("Ok", dialog =>
                {
                    ((SettingsForm)dialog).comboBoxEditDisplayUnits.SelectedIndex = 0;
                    ((SettingsForm)dialog).comboBoxEditPollingInterval.SelectedIndex = 5;
                });
                Ui.Click(form, "barButtonSettings_ItemClick");
                // Index 0 switches the signal column and label to percent and index 5 sets the
                // poll timer to 10000 ms; the index is stored as the string "5" under the current
                // user's registry key, so this test changes the real registry.
                Assert.Equal("Signal (%)", Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(form, "colRssi").Caption);
                Assert.Equal(10000, Ui.Get<System.Windows.Forms.Timer>(form, "timerPoll").Interval);
                Assert.Equal("80%", Text(form, "labelSignalValue"));
                Assert.Equal("5", Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Norvivia\WifiInspector\Settings", "PoolIntervalIndex", null));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LayoutButtonsShowTheirGroupsAndTheLayoutIsRestoredOnTheNextStart()
        {
            RibbonFormMain form = Ui.Open();
            Ui.Click(form, "barButtonItemSignalHistory_ItemClick");
            Assert.True(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupHistory").Visible);
            Assert.False(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupMonitor").Visible);
            form.Close();
            // Closing the form must leave a saved layout file.
            Assert.True(File.Exists(Ui.LastLayout));

            // The second window must come back with the saved layout: History shown and Radar
            // hidden until Show All.
            form = Ui.Open(null, true);
            try
            {
                Assert.True(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupHistory").Visible);
                Assert.False(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupRadar").Visible);
                Ui.Click(form, "barButtonItemShowAll_ItemClick");
                Assert.True(Ui.Get<LayoutControlGroup>(form, "layoutControlGroupRadar").Visible);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ExportWritesEveryNetworkOfEveryAdapter()
        {
            // CoffeeShop's SSID becomes Coffee,"S": a comma and quotes, in its name and in its SSID element.
            RibbonFormMain form = Ui.Open(File.ReadAllText(Machine.Sample).Replace("CoffeeShop |", "Coffee,\"S\" |").Replace("436F6666656553686F70", "436F666665652C225322"));
            try
            {
                MemoryStream csv = new MemoryStream();
                using (StreamWriter writer = new StreamWriter(csv))
                    NetworkItems.csvExport(writer);
                // Splitting keeps empty pieces, so any blank or trailing line counts toward the
                // expected total of 13.
                string[] lines = System.Text.Encoding.UTF8.GetString(csv.ToArray()).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.StartsWith("Connected,SSID,Signal(dBm)", lines[0]);
                Assert.Contains("True,HomeNet,-60,802.11g,AES,WPA2-PSK,Cisco-Linksys,00:1A:70:01:02:03,6,2437,Infrastructure,Intel(R) WiFi Link 5300 AGN", lines);
                // The channel column can hold two channels joined by a spaced slash.
                Assert.Contains("False,FastLane,-60,802.11n,AES,WPA2-PSK,Netgear,00:1F:33:7A:8B:9C,36 / 40,5180,Infrastructure,Intel(R) WiFi Link 5300 AGN", lines);
                // Only the start of the ad hoc network's line is fixed; it is listed under the
                // other adapter.
                Assert.Contains(lines, l => l.StartsWith("False,LanParty,-66,802.11b,WEP,Open,Unknown,02:11:22:33:44:55,1,2412,Ad Hoc,NETGEAR"));
                // The renamed SSID holds a comma and quotes, so the field is wrapped in quotes and
                // each inner quote doubled: Coffee,"S" becomes "Coffee,""S""".
                Assert.Contains("False,\"Coffee,\"\"S\"\"\",-72,802.11g,None,Open,Cisco-Linksys,00:14:BF:0A:0B:0C,1,2412,Infrastructure,Intel(R) WiFi Link 5300 AGN", lines);
                Assert.Equal(1 + 7 + 1 + 2 + 1 + 1, lines.Length);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ConnectionTestReportsEachStepInTheStatusBarWithProgress()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                ProgressBarControl progress = Ui.Get<ProgressBarControl>(form, "progressBarControlLinkTest");
                bool shown = false;
                int position = 0;
                Bitmap status = null;
                Ui.Answer("Close", dialog =>
                {
                    // Captured inside the dialog callback, while the test is still running: the
                    // progress bar must be visible at position 5 and the status bar must draw
                    // pixels in its ForeColor.
                    shown = progress.Visible;
                    position = progress.Position;
                    status = Draw(Ui.Get<Control>(form, "ribbonStatusBar"));
                }, () => Ui.Get<string>(form, "linkTestMessage") == "Connection Test complete");
                Ui.Click(form, "barButtonLinkTest_ItemClick");
                Assert.True(shown);
                Assert.Equal(5, position);
                Assert.True(Has(status, Ui.Get<Control>(form, "ribbonStatusBar").ForeColor));
                // Once the dialog is closed the progress bar is hidden and the message is reset to
                // null.
                Assert.False(progress.Visible);
                Assert.Null(Ui.Get<string>(form, "linkTestMessage"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void EnableDisableAndConnectDisconnectGoThroughTheNetworkConnections()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                string file = Environment.GetEnvironmentVariable("WIFI_INSPECTOR_MACHINE");
                // The disable button prints the same shell line as the control-panel helper does
                // for this adapter.
                Assert.Equal("Shell: would open View Available Wireless Networks for Wireless Network Connection", Console(() => Ui.Call(form, "simpleButtonDisable_Click", null, null)).Trim());

                RightClick(form, "00:14:BF:0A:0B:0C");
                Ui.Call(form, "connectToolStripMenuItem_Click", null, null);
                // Connecting goes through WlanConnect, which picks the strongest CoffeeShop entry
                // and writes its BSSID and quality into the machine file.
                Assert.Contains("connected = 00:14:BF:0A:0B:0C", File.ReadAllText(file));
                Ui.Pump();
                // After a message pump the connection panel shows the new network.
                Assert.Equal("CoffeeShop", Text(form, "labelSSIDValue"));

                // Answering Yes when the connect button asks disables the adapter, whose status in
                // the file becomes NCS_DISCONNECTED.
                Ui.Answer("Yes");
                Ui.Call(form, "simpleButtonConnect_Click", null, null);
                Assert.Contains("status = NCS_DISCONNECTED", File.ReadAllText(file));
                Ui.Click(form, "barButtonRefreshNow_ItemClick");
                // Adapters marked NCS_DISCONNECTED are left out of the interface list, so after
                // the refresh one of the two wireless adapters is counted.
                Assert.Equal(1, NetworkItems.getBuilder().GetNumWireless());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GlossaryAndAboutOpenTheirPages()
        {
            RibbonFormMain form = Ui.Open();
            try
            {
                List<string> opened = new List<string>();
                Ui.Answer("Close", dialog => opened.Add(dialog.Text));
                Ui.Click(form, "barButtonGlossary_ItemClick");
                Ui.Answer("Close", dialog => opened.Add(dialog.Text));
                Ui.Click(form, "barButtonAbout_ItemClick");
                // Both dialogs must open in this order with these titles.
                Assert.Equal(new[] { "Glossary", "About Norvivia Wi-Fi Inspector" }, opened);
            }
            finally { form.Close(); }
        }
    }
}
