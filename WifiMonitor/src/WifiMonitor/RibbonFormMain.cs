/*
 * Runs the main window of a Wi-Fi monitor: a ribbon form that shows a radar drawing of nearby
 * networks, a grid of scanned networks, a signal-history chart and the connection details of the
 * selected adapter. One NetworkItems object, held as the only entry of networkItemsBindingSource,
 * is refreshed by doPollRefresh on each poll-timer tick. It feeds the grid, the chart (through
 * rssiBindingSource) and the radar renderer, and the adapter labels are then updated through
 * BeginInvoke. A faster radar timer only advances the beam angle or sonar radius and repaints the
 * picture. Settings come from one SettingsForm instance that is loaded and applied on Load and
 * again after its dialog is accepted, and a background thread looks up the external IP address
 * once per poll period until shallClose is set during closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraCharts;

using System.Threading;
using sharpwrapi;
using System.Net;
using System.IO;
using System.Reflection;
using ControlEffects;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WifiMonitor.Properties;

namespace WifiMonitor
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Shows the splash text before InitializeComponent, so the message is visible while the
        /// many designer controls are being created.
        /// </summary>
        public RibbonFormMain()
        {
            showSplashMessage("Loading components ...");
            InitializeComponent();
        }

        #region Private fields

        /// <summary>
        /// Placeholder shown in every detail label that has no value; makeAddressText also maps
        /// blank or "NA" addresses to it.
        /// </summary>
        public static readonly string NotAvaillable = "N/A";

        /// <summary>
        /// Clickable image drawn on the ribbon; it is created in Load and repositioned on every
        /// ribbon resize.
        /// </summary>
        LinkedImageArea norviviaLinkedArea;

        /// <summary>
        /// The single settings instance for the form's lifetime; poll, paint and click handlers
        /// read its getters each time, so a saved change applies as soon as ApplySettings or
        /// doPollRefresh next runs.
        /// </summary>
        SettingsForm settingsForm = new SettingsForm();      

        /// <summary>
        /// Created in Load from the grid font; the group-panel drawing uses it for the totals text.
        /// </summary>
        Font boldGridControlNetworksFont;

        /// <summary>
        /// One-shot timer field; doSetupInitialLayout stops, disposes and nulls it, so its handler
        /// runs at most once.
        /// </summary>
        System.Windows.Forms.Timer timerInitialLayout;
        private static String NoAdaptersMessage = "No adapters availlable";
        private static string LocateHelperText = "Right click on SSID name to Locate";
        private static string DragHeaderText = "Drag a column header here to group by that column";

        //Bounds used to render cell (i.e.: RSSI column)
        private Rectangle cellBounds = new Rectangle();

        //Settings display
        bool settingsShown = false;

        /// <summary>
        /// Set by restoreLayout whenever the layout name contains "radar"; only then does the radar
        /// group title carry the adapter description.
        /// </summary>
        bool showRadarOnly = false;

        //Search thread for external IP
        Thread getMyIPThread = null;

        /// <summary>
        /// Assigned by the background IP thread before its first Invoke, which marshals the label
        /// update onto the UI thread.
        /// </summary>
        SetWhatIsMyIPAddressHandler setWhatIsMyIPAddressHandler = null;

        //Radar
        private RadarBeamType radarType = RadarBeamType.Radar;

        /// <summary>
        /// The one locate-mode state; it is handed to the adapter's State so the renderer can
        /// colour the located network, and only the locate menu and DoExitLocateMode enter or leave
        /// it.
        /// </summary>
        private AdapterState locationState  = new AdapterState();

        //Varaible to hold last wrame BSSID
        // avoid vendor resolution if not changed
        String lastLabelBSSID = "";

        /// <summary>
        /// Written on the UI thread by UpdateAdapterDetails and setupAdapterNotAvaillable, and read
        /// by the background IP thread to decide whether to fetch or clear the external address.
        /// </summary>
        bool adapterConnected = false;

        /// <summary>
        /// Empty means the external address is not known; the thread fetches only while this is
        /// empty and the adapter is connected, so a failed lookup (which returns empty) is retried
        /// on the next cycle.
        /// </summary>
        string externalIP = string.Empty;
        /// <summary>
        /// Reused argument array for Invoke; slot 0 is overwritten with the new text before each
        /// call.
        /// </summary>
        object[] setWhatIsMyIPAddressHandlerParams = new object[] { "" };

        //Radar Renderer
        private SvgRenderer renderer = null;

        /// <summary>
        /// Cached image path, null until the SvgFileNamedBm property is first read.
        /// </summary>
        private string svgFileNamedBm;
        private string svgFileNamePercent;

        /// <summary>
        /// Beam angle in degrees; it starts at 360 and getNextRadarAngle lowers it by 5 on each
        /// radar tick.
        /// </summary>
        private int angle = 360;
        /// <summary>
        /// Sonar ring radius stepped by getNextSonarRadius; it wraps back to 0 once it reaches 94.
        /// </summary>
        private int sonarRadius = 0;

        /// <summary>
        /// Signature used to marshal UpdateAdapterDetails onto the UI thread with BeginInvoke.
        /// </summary>
        delegate void UpdateAdapterDetailHandler(Int32 adapteridx);

        /// <summary>
        /// Created on first use by doUpdateAdapterDetails and then reused, together with the
        /// one-slot argument array below.
        /// </summary>
        UpdateAdapterDetailHandler updateAdapterDetailHandler = null;
        object[] updateAdapterDetailHandlerParams = new object[] { 0 };

        /// <summary>
        /// Set when the form closes; the external-IP loop tests it after each sleep and stops.
        /// </summary>
        bool shallClose = false;

        /// <summary>
        /// Keeps the description of the adapter last seen as selected, so the enable/disable toggle
        /// still has a target when no adapter can be selected at the moment.
        /// </summary>
        string lastDeviceName = null;

        // for Adding EXIT LOCATE 
        // mode button
       int addCount = 1;

        #endregion

        #region Trackers events & handling
        /// <summary>
        /// Builds the dBm radar background path once from the assembly directory; getAssemblyPath
        /// already ends with a separator, so the result holds a doubled separator, which Windows
        /// path handling accepts.
        /// </summary>
        public String SvgFileNamedBm
        {
            get
            {
                if (svgFileNamedBm == null)
                {
                    string assemblyPath = getAssemblyPath();
                    svgFileNamedBm = string.Format("{0}\\Images\\Gadget-Radar_dBm.svg", assemblyPath);
                }
                return svgFileNamedBm;
            }
        }

        /// <summary>
        /// Same lazy path building as the dBm variant; getRenderer also uses this file as the
        /// renderer's first background.
        /// </summary>
        public String SvgFileNamePercent
        {
            get
            {
                if (svgFileNamePercent == null)
                {
                    string assemblyPath = getAssemblyPath();
                    svgFileNamePercent = string.Format("{0}\\Images\\Gadget-Radar_percent.svg", assemblyPath);
                }
                return svgFileNamePercent;
            }
       }

        #endregion

        /// <summary>
        /// Forwards to the static splash screen, so every loading step in the constructor and Load
        /// is reported in one place.
        /// </summary>
        private void showSplashMessage(string msg)
        {
            SplashScreen.showSplashMessage(msg);
        }

        /// <summary>
        /// Builds the data objects, applies the settings and restores the layout. The steps are
        /// order-dependent: ApplySettings reads networkItemsBindingSource[0], so the NetworkItems
        /// must be added first.
        /// </summary>
        private void RibbonFormMain_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                timerRadar.Start();
                // Setting Interval after Start changes the beam animation to a 200 ms tick in
                // place of the designer's 30 s.
                timerRadar.Interval = 200;

                progressBarControlLinkTest.Visible = false;

                showSplashMessage("Searching for adapters ...");
                // The only NetworkItems instance; every later access reads it back as
                // networkItemsBindingSource[0].
                NetworkItems items = new NetworkItems();
                networkItemsBindingSource.Add(items);
                // The chart binds to the RssiHistory member of that same item, so resetting this
                // source redraws the history.
                rssiBindingSource.DataSource = networkItemsBindingSource;
                rssiBindingSource.DataMember = "RssiHistory";

                chartControl1.DataSource = rssiBindingSource;

                XYDiagram diagram = chartControl1.Diagram as XYDiagram;
                // ApplySettings, called a few lines below, replaces this maximum with MaxHistory *
                // poll seconds, so this value only lasts until then.
                diagram.AxisX.Range.MaxValue = items.MaxHistory;


                // Built here because the grid font is only final after InitializeComponent.
                this.boldGridControlNetworksFont = new System.Drawing.Font(this.gridControlNetworks.Font, System.Drawing.FontStyle.Bold);

                // Loads the settings file before ApplySettings, which reads the display units,
                // radar type, adapter index and poll interval.
                this.settingsForm.LoadSettings();
                this.ApplySettings();
                showSplashMessage("Searching for networks ...");

                // The designer places the Exit Locate button in the Setup group while addCount
                // starts at 1; this call removes it and sets addCount to 0, so it is shown only
                // during locate mode.
                removeExitLocateModeButton();

                // Keeps the Enable/Disable button only when the OS version string contains "NT 6";
                // the connect menu item is hidden on every version.
                String os = System.Environment.OSVersion.ToString();
                this.connectToolStripMenuItem.Visible = false;
                if (!os.Contains("NT 6"))
                {
                    this.simpleButtonConnect.Visible = false;
                }

                // Restores the last saved layout or the configured one, which also sets the group
                // titles.
                doInitLayout();
            }

            // This runs outside the DesignMode check, so the logo area exists in the designer as
            // well.
            this.norviviaLinkedArea = new LinkedImageArea();
            this.norviviaLinkedArea.AreaImage = WifiMonitor.Properties.Resources.norvivia_logo;
            this.norviviaLinkedArea.TargetControl = this.ribbon;
            this.relocateNorviviaLogo();
            this.norviviaLinkedArea.Action += new LinkedImageAreaAction(this.norviviaLinkedArea_Action);
            this.ribbon.Resize += new EventHandler(this.ribbon_Resize);

            // The splash closes only after the layout and logo are in place.
            showSplashMessage("Initialize complete.");
            SplashScreen.CloseSplash();
        }

        /// <summary>
        /// Prefers Layouts\last_layout.xml, which FormClosing writes on every close, and records it
        /// as the current layout name; otherwise it restores the layout named in settings.
        /// </summary>
        private void doInitLayout()
        {
            string lastLayoutFileName = getAssemblyPath() + "\\Layouts\\last_layout.xml";
            if (System.IO.File.Exists(lastLayoutFileName))
            {
                restoreLayout(this.layoutControl1, "last_layout");
                this.settingsForm.LayoutName = "last_layout";
            }
            else
            {
                restoreLayout(this.layoutControl1, this.settingsForm.LayoutName);
            }
        }

        /// <summary>
        /// Timer handler that applies the initial layout once, then tears the timer down and clears
        /// the field so it cannot fire again.
        /// </summary>
        private void doSetupInitialLayout(Object sender, EventArgs args)
        {
            doInitLayout();

            timerInitialLayout.Stop();
            timerInitialLayout.Enabled = false;
            timerInitialLayout.Dispose();
            timerInitialLayout = null;
        }

        #region NorviviaLogo link

        /// <summary>
        /// Opens the logo's web page by starting explorer.exe with the page address as its
        /// argument.
        /// </summary>
        private void norviviaLinkedArea_Action(LinkedImageArea sender)
        {
            Process p = new Process();
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("explorer.exe");
            psi.Arguments = " http://www.norvivia.example";
            p.StartInfo = psi;
            p.Start();
        }

        #endregion

        #region Settings

        /// <summary>
        /// Re-reads the settings file before showing the dialog so that it starts from the saved
        /// values rather than from unsaved edits.
        /// </summary>
        private void barButtonSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Reload settings from configuration file
            this.settingsForm.LoadSettings();

            // The old poll interval is kept so the history is cleared only when the interval
            // actually changes.
            int pollTimeout = this.settingsForm.getPollTimeoutSeconds();
            
            settingsShown = true;
            try
            {
                if (DialogResult.OK == this.settingsForm.ShowDialog(this))
                {
                    this.settingsForm.SaveSettings();

                    // See explanation where used
                    lastLabelBSSID = "";

                    this.ApplySettings();
                    // The chart's X range is the history length times the poll interval, so
                    // samples taken at the old interval would no longer line up and are discarded.
                    if (pollTimeout != this.settingsForm.getPollTimeoutSeconds())
                    {
                        NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
                        items.ResetHistory();
                        this.rssiBindingSource.ResetBindings(false);
                    }
                    // Polls at once so the new units and adapter show without waiting for the next
                    // timer tick.
                    this.doPollRefresh();
                }
            }
            finally
            {
                // Cleared in finally so a failure in the dialog does not leave doPollRefresh
                // reloading adapters for a closed dialog.
                settingsShown = false;
            }
        }

        /// <summary>
        /// Pushes the current settings into the renderer, the NetworkItems, both timers, the chart
        /// axes and the grid caption. It expects networkItemsBindingSource to hold its NetworkItems
        /// and the chart diagram to be an XYDiagram.
        /// </summary>
        private void ApplySettings()
        {
            // The radar background file depends on the units, because each SVG carries its own
            // scale.
            string svgFileName = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent) ? this.SvgFileNamePercent : this.SvgFileNamedBm;

            getRenderer().setBackgroundDrawing(svgFileName);

            radarType = this.settingsForm.getRadarType();

            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            items.UsePercent = SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent == this.settingsForm.getDisplayUnitsType();

            // The radar beam animates only when a beam type is chosen and at least one adapter
            // exists.
            this.timerRadar.Enabled = (RadarBeamType.None != radarType) && (0 != items.Adapters.Count);
            // With no adapters the history group is collapsed, since there is nothing to chart.
            if (items.Adapters.Count == 0)
            {
                this.layoutControlGroupHistory.Expanded = false;
            }
            pictureEditRadar.Invalidate();

            // Refreshes the labels for the selected adapter index; an out-of-range index shows N/A
            // everywhere.
            UpdateAdapterDetails(this.settingsForm.getSelectedAdapterIndex());

            // The poll timer is stopped while its Interval changes and started again further down.
            this.timerPoll.Stop();

            int pollTimeout = this.settingsForm.getPollTimeoutSeconds();
            // The setting is in seconds; for example 30 gives 30000 ms.
            this.timerPoll.Interval = pollTimeout * 1000;

            XYDiagram diagram = this.chartControl1.Diagram as XYDiagram;
            // The X axis spans the whole history in seconds; for example a MaxHistory of 60 polled
            // every 5 s gives 300.
            diagram.AxisX.Range.MaxValue = items.MaxHistory * pollTimeout;
            diagram.AxisY.Range.MinValue = "-1000";
            diagram.AxisY.Range.ScrollingRange.MinValue = "-1000";

            // In percent mode getRssiPercent(-20) clamps to -50 and gives "100", and
            // getRssiPercent(-100) gives "0", so the axis runs 0 to 100; in dBm it runs -100 to
            // -20.
            diagram.AxisY.Range.MaxValue = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? getRssiPercent(-20) : "-20");
            diagram.AxisY.Range.MinValue = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? getRssiPercent(-100) : "-100");
            diagram.AxisY.Range.ScrollingRange.MaxValue = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? getRssiPercent(-25) : "-25");
            diagram.AxisY.Range.ScrollingRange.MinValue = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? getRssiPercent(-100) : "-100");

            diagram.AxisY.Title.Text = "RSSI (" + (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? "%" : "dBm") + ")";

            this.timerPoll.Start();

            // The grid caption carries the same unit as the chart's Y title.
            this.colRssi.Caption = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? "Signal (%)" : "Signal (dBm)");

            // Titles are set now, and the LayoutUpgrade handler is removed before it is added, so
            // repeated ApplySettings calls leave exactly one subscription.
            doSetupConnectionsTitle();
            this.layoutControl1.LayoutUpgrade -= new DevExpress.Utils.LayoutUpgadeEventHandler(doSetupConnectionsTitle);
            this.layoutControl1.LayoutUpgrade += new DevExpress.Utils.LayoutUpgadeEventHandler(doSetupConnectionsTitle);
        }

        /// <summary>
        /// Adapter for LayoutUpgrade; restoreLayout also calls it with null arguments after a
        /// default layout loads.
        /// </summary>
        private void doSetupConnectionsTitle(object sender, DevExpress.Utils.LayoutUpgadeEventArgs args)
        {
            doSetupConnectionsTitle();
        }

        /// <summary>
        /// Sets the Radar and Connection group titles from the selected adapter and, as a side
        /// effect, enables or disables the link-test button and starts or stops the radar timer.
        /// </summary>
        private void doSetupConnectionsTitle()
        {
            string connectionTitle, radarTitle;

            IWrapiAdapter adapter = getSelectedAdapter();

            // Without a selected adapter the titles prompt for one, and the link test and radar
            // animation are turned off.
            if (null == adapter)
            {
                connectionTitle = "Connection - please select an adapter in settings dialog";
                radarTitle = "Radar - please select an adapter in settings dialog";
                this.barButtonLinkTest.Enabled = false;

                timerRadar.Stop();
                timerRadar.Enabled = false;

                pictureEditRadar.Invalidate();
            }
            else
            {
                this.barButtonLinkTest.Enabled = true;
                // For example a description "Wireless Adapter" with driver "1.2" gives "Connection
                // - Wireless Adapter - 1.2"; an empty driver version leaves only the description.
                string formatted = adapter.Description;
                if (!string.IsNullOrEmpty(adapter.DriverVersion))
                {
                    formatted = formatted + " - " + adapter.DriverVersion;
                }
                connectionTitle = "Connection - " + formatted;
                radarTitle = "Radar - " + formatted;

                timerRadar.Start();
                timerRadar.Enabled = true;

                pictureEditRadar.Invalidate();
            }

            // Outside a radar-only layout the radar title stays plain, so the adapter name appears
            // only once, in the Connection group.
            if (!this.showRadarOnly)
            {
                radarTitle = "Radar";
            }

            // Titles are assigned only when they differ, avoiding a relayout of the layout control
            // on every poll.
            if (0 != layoutControlGroupRadar.Text.CompareTo(radarTitle))
            {
                layoutControlGroupRadar.Text = radarTitle;
            }

            if (0 != layoutControlGroupMonitor.Text.CompareTo(connectionTitle))
            {
                layoutControlGroupMonitor.Text = connectionTitle;
            }
        }

        #endregion

        #region (re)Layout

        /// <summary>
        /// Plays a shrink animation on the radar picture; the radar layout is loaded only when the
        /// effect reports completion.
        /// </summary>
        private void barButtonItemRadar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ControlEffects.ShrinkEffect effect = new ControlEffects.ShrinkEffect();
            effect.TargetControl = this.pictureEditRadar;
            effect.SideControl = this.layoutControl1;
            effect.CompleteAction += new ControlEffects.EffectCompleteAction(RadarShrinked);
            effect.PerformAction();
        }

        /// <summary>
        /// Unhooks and disposes the effect before loading the layout, so each click's effect is
        /// released once it has finished.
        /// </summary>
        private void RadarShrinked(ControlEffects.ShrinkEffect effect)
        {
            effect.CompleteAction -= new ControlEffects.EffectCompleteAction(RadarShrinked);
            effect.Dispose();
            restoreLayout(this.layoutControl1, "layout_radar");
        }

        private void barButtonItemSignalHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            restoreLayout(this.layoutControl1, "layout_history_only");
        }

        private void barButtonItemHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            restoreLayout(this.layoutControl1, "layout_history");
        }

        private void barButtonItemDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            restoreLayout(this.layoutControl1, "layout_details");
        }

        private void barButtonItemShowAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            restoreLayout(this.layoutControl1, "layout_show_all");
        }
        
        private void barButtonItemCustomizeLayout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.layoutControl1.ShowCustomizationForm();
        }
        
        /// <summary>
        /// Loads a named layout from the Layouts folder and falls back to DefaultLayouts. When both
        /// files are missing the current layout stays as it is; the group titles are refreshed in
        /// every case.
        /// </summary>
        private void restoreLayout(LayoutControl control, string name)
        {
            // Decided before loading, so the titles match even when neither file exists; for
            // example "layout_radar" sets it and "layout_history" clears it.
            this.showRadarOnly = name.Contains("radar");

            try
            {
                string fileName = this.makeLayoutFilename(name);
                control.RestoreLayoutFromXml(fileName);
                // Only a layout read from the Layouts folder becomes the remembered layout name; a
                // default-layout fallback leaves the setting unchanged.
                this.settingsForm.LayoutName = name;
            }
            catch (System.IO.FileNotFoundException)
            {
                try
                {
                    string fileName = this.makeDefaultLayoutFilename(name);
                    control.RestoreLayoutFromXml(fileName);
                    doSetupConnectionsTitle(this, null);
                }
                catch (System.IO.FileNotFoundException) { }
            }

            doSetupConnectionsTitle();
        }

        private string makeLayoutFilename(string baseFileName)
        {
            return makeLayoutFileName(baseFileName, "Layouts");
        }

        private string makeDefaultLayoutFilename(string baseFileName)
        {
            return makeLayoutFileName(baseFileName, "DefaultLayouts");
        }

        /// <summary>
        /// For example base "layout_details" with prefix "Layouts" gives "&lt;assembly
        /// dir&gt;\Layouts\layout_details.xml".
        /// </summary>
        private string makeLayoutFileName(string baseFileName, string prefix)
        {
            string path = getAssemblyPath();
            return string.Format("{0}\\{1}\\{2}.xml", path, prefix, baseFileName);
        }

        #endregion

        #region Glossary

        /// <summary>
        /// Shows the glossary HTML in a modal window and disposes the form once the dialog closes.
        /// </summary>
        private void barButtonGlossary_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GlossaryForm form = new GlossaryForm();
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;

            // Appends the file name directly, relying on getAssemblyPath ending with a separator.
            String filename = getAssemblyPath() + "Glosarry.htm";
            form.URL = filename;
            form.Text = "Glossary";
            form.EnableScrollBars(true);
            form.ShowDialog(this);            
            form.Dispose();
        }
        #endregion
        #region Speed test

        /// <summary>
        /// Opens the speed-test page by handing the address to the shell's default handler.
        /// </summary>
        private void barButtonSpeedTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.speedtest.net");
        }  

        /// <summary>
        /// Same approach as the speed test, for the quality-test page.
        /// </summary>
        private void barButtonQualityTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.pingtest.net");
        }

        #endregion

        #region Adapter details        

        private void barButtonLinkTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            startLinkTest();
        }

        /// <summary>
        /// Owner-draws every cell except the Graph check column: it picks the colours from the
        /// connection and locate state and, for the Signal column, adds a bar image after the text.
        /// </summary>
        private void gridViewNetworks_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The check column is left to its own editor so the checkbox stays clickable and
            // drawn.
            if (0 == e.Column.Name.CompareTo("colCharted"))
            {
                return;
            }

            Rectangle b = e.Bounds;
            
            DevExpress.Utils.AppearanceObjectEx a = e.Column.AppearanceCell;
            
            // The incoming clip is saved and restored in finally, so other cells are not drawn
            // with this cell's clip.
            Region saveRegion = e.Graphics.Clip;
            
            using (Region clipped = new Region(b))
            {
                e.Graphics.Clip = clipped;
                try
                {
                    // The connected network keeps orange on dark blue.
                    Brush backBrush = Brushes.Orange;
                    Brush foreBrush = Brushes.DarkBlue;

                    NetworkItem item = getNetworkItem(e.RowHandle);
                    // Other rows alternate by row handle parity: even handles are white with
                    // dark-blue text, odd handles are dark blue with white text.
                    if (!item.Connected)
                    {
                        //do stripping
                        if (0 == (e.RowHandle % 2))
                        {
                            backBrush = Brushes.White;
                            foreBrush = Brushes.DarkBlue;
                        }
                        else
                        {
                            foreBrush = Brushes.White;
                            backBrush = Brushes.DarkBlue;
                        }
                    }

                    // A located network overrides both schemes with yellow.
                    if (item.LocatedNetwork)
                    {
                        backBrush = Brushes.Yellow;
                        foreBrush = Brushes.DarkBlue;
                    }

                    e.Graphics.FillRectangle(backBrush, b);

                    if (0 == e.Column.Name.CompareTo("colRssi"))
                    {
                        string text = e.CellValue.ToString();
                        if (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent)
                        {
                            // In percent mode the number comes from the item's RSSI, not from the
                            // cell value; for example -70 dBm is shown as "60".
                            text = getRssiPercent(item.Rssi);
                        }

                        e.Graphics.DrawString(text, a.Font, foreBrush, b.Left, b.Top + 1);

                        // Example: a cell at (0,0) sized 100x20 shrinks to (11,3) sized 78x14, and
                        // text 30 px wide then shifts it right by 15 to (26,3), so the bar starts
                        // beside the text.
                        cellBounds.Location = b.Location;
                        cellBounds.Size = b.Size;
                        cellBounds.Inflate(-11, -3);
                        cellBounds.Offset(TextRenderer.MeasureText(text, a.Font).Width / 2, 0);

                        int value = Convert.ToInt32(e.CellValue);
                        // The bar is drawn from the clamped percentage and the raw dBm value of
                        // the item.
                        getRenderer().RenderRssiImage(e.Graphics, getRssiDoublePercent(item.Rssi), item.Rssi, cellBounds, false);
                    }
                    else
                    {
                        e.Graphics.DrawString(e.CellValue.ToString(), a.Font, foreBrush, b.Left, b.Top + 1);
                    }
                    
                    // Handled stops the grid from drawing its default text over the custom
                    // drawing.
                    e.Handled = true;
                }
                finally
                {
                    e.Graphics.Clip = saveRegion;
                }
            }
        }

        /// <summary>
        /// Maps dBm to 0–100 linearly after clamping to [-100, -50]; public and static so other
        /// classes can share the scale.
        /// </summary>
        public static double getRssiDoublePercent(int rssi)
        {
            if (rssi > -50)
            {
                rssi = -50;
            }
            if (rssi < -100)
            {
                rssi = -100;
            }
            // For example -75 gives 50, -40 clamps to -50 and gives 100, and -110 clamps to -100
            // and gives 0.
            return 2 * rssi + 200;
        }

        /// <summary>
        /// Returns only the number; UpdateAdapterDetails adds the "%" sign where needed.
        /// </summary>
        private String getRssiPercent(int rssi)
        {
            return getRssiDoublePercent(rssi).ToString();
        }

        /// <summary>
        /// Draws the normal indicator for data rows (non-negative handles) and then a lock icon
        /// that shows whether the network is encrypted.
        /// </summary>
        private void gridViewNetworks_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (0 <= e.RowHandle)
            {
                e.Painter.DrawObject(e.Info);
                Rectangle a = e.Bounds;
                
                NetworkItem item = getNetworkItem(e.RowHandle);
                Image img = getNetworkSecurityIcon(item);

                // The icon is right-aligned in the indicator, inset 1 px and drawn 2 px smaller
                // than its image.
                int x = a.Right - img.Width - 1;
                int y = a.Top;

                e.Graphics.DrawImage(img, x + 1, y + 1, img.Width - 2, img.Height - 2);
                e.Handled = true;
            }
        }
        #endregion        

        #region Update adapter details

        /// <summary>
        /// Fills the Wireless and Addresses labels from the adapter at the given index and its
        /// connected network. It is normally reached through doUpdateAdapterDetails, posted on the
        /// UI thread after each poll.
        /// </summary>
        private void UpdateAdapterDetails(Int32 adapterIdx)
        {
            doSetupConnectionsTitle();

            WrapiAdapterList list = NetworkItems.getBuilder().AdapterList;
            // A missing list or an out-of-range index, for example -1 when nothing is selected,
            // shows N/A everywhere.
            if ((null == list) || (0 > adapterIdx) || (adapterIdx >= list.AdapterCount))
            {
                setupAdapterNotAvaillable();
                return;
            }

            WrapiAdapter adapter = list.GetAt(adapterIdx) as WrapiAdapter;
            IWrapiNetwork network = adapter.ConnectedNetwork;
            // Clearing lastLabelBSSID means the vendor name is decoded again on the next
            // connection.
            if (null == network)
            {
                lastLabelBSSID = "";
                setupAdapterNotAvaillable();
            }
            else
            {
                adapterConnected = true;
                this.simpleButtonLinkTest.Enabled = true;

                // For example RSSI -62 shows as "-62 dBm", or in percent mode as "76%".
                string rssiText = (this.settingsForm.getDisplayUnitsType() == SettingsForm.NetworkSetupForm.SettingsObject.DisplayUnits.Percent ? getRssiPercent(network.RSSI) + "%" : network.RSSI.ToString() + " dBm");
                this.setLabelText(labelSignalValue, rssiText);

                // DO AFTER UPDATE OF RSSI !!!
                if (0 != lastLabelBSSID.CompareTo(network.MacAddress))
                {
                    // The vendor name is decoded only when the network MAC differs from the last
                    // one seen, so an unchanged connection is not decoded on every poll.
                    lastLabelBSSID = network.MacAddress;

                    StringBuilder formatVendor = new StringBuilder();
                    Wrapi.VendorDecode(@adapter.BSSID, formatVendor);
                    this.setLabelText(this.labelBSSIDValue, formatVendor.ToString());
                }

                this.setLabelText(this.labelNetworkModeValue, network.NetworkMode);

                // A null or empty SSID is shown as a non-broadcast network.
                if ((null != network.SSID) && (0 < network.SSID.Length))
                {
                    this.setLabelText(this.labelSSIDValue, network.SSID);
                }
                else
                {
                    setLabelText(labelSSIDValue, "<Non Broadcasted>");
                }

                this.setLabelText(labelChannelValue, NetworkItems.getNetworkChannel(network));
                this.setLabelText(labelMacAddressValue, makeAddressText(adapter.MacAddress));
                setLabelText(labelIPValue, makeAddressText(adapter.IPAddress));
                setLabelText(labelGWValue, makeAddressText(adapter.GatewayAddress));
                setLabelText(labelDNSValue, makeAddressText(adapter.DNSAddress));
            }

            // The external-IP thread is started on the first update only and then runs until
            // closing.
            if (null == getMyIPThread)
            {
                getMyIPThread = new Thread(new ThreadStart(getWhatsMyIPAddressProc));
                getMyIPThread.Start();
            }

            // Opens the grid group that matches this adapter.
            expandAdapterGroup(adapterIdx);
            System.GC.Collect();
        }

        /// <summary>
        /// Null, blank and "NA" addresses all become "N/A"; other values come back trimmed.
        /// </summary>
        private string makeAddressText(string address)
        {
            if ((null == address) || (0 == address.Trim().Length) || (0 == "NA".CompareTo(address)))
            {
                return NotAvaillable;
            }
            return address.Trim();
        }

        /// <summary>
        /// Assigns only on change, so auto-sized labels are not re-measured and repainted on every
        /// poll.
        /// </summary>
        private void setLabelText(Label label, string text)
        {
            if (label.Text.CompareTo(text) != 0)
            {
                label.Text = text;          
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from the background IP thread.
        /// </summary>
        private void doSetWhatIsMyIPAddress(string address)
        {
            if (labelWhatIsMyIPValue.Text.CompareTo(address) != 0)
            {
                labelWhatIsMyIPValue.Text = address;
            }
        }

        /// <summary>
        /// Background loop: once per poll period it fetches the external address when connected and
        /// unknown, or clears it when disconnected, and sends any change to the label.
        /// </summary>
        private void getWhatsMyIPAddressProc()
        {
            setWhatIsMyIPAddressHandler = doSetWhatIsMyIPAddress;

            do
            {
                bool needUpdate = false;

                if (adapterConnected && string.IsNullOrEmpty(externalIP))
                {
                    externalIP = getWhatsMyIPAddress();
                    setWhatIsMyIPAddressHandlerParams[0] = externalIP;
                    needUpdate = true;
                }
                else if (!adapterConnected && !string.IsNullOrEmpty(externalIP))
                {
                    externalIP = string.Empty;
                    setWhatIsMyIPAddressHandlerParams[0] = NotAvaillable;
                    needUpdate = true;
                }

                if (needUpdate)
                {
                    // Invoke blocks this thread until the UI thread has applied the text.
                    this.Invoke(setWhatIsMyIPAddressHandler, setWhatIsMyIPAddressHandlerParams);
                }

                // The poll setting is read on each pass, so a changed interval also changes this
                // period.
                Thread.Sleep(this.settingsForm.getPollTimeoutSeconds() * 1000);
            }
            while (!shallClose);
        }

        /// <summary>
        /// Acts only when the grid is grouped by exactly one column, the adapter name, which the
        /// designer sets as its grouping.
        /// </summary>
        private void expandAdapterGroup(Int32 adapterIdx)
        {
            if ((1 != this.gridViewNetworks.GroupCount) || !this.gridViewNetworks.GroupedColumns.Contains(this.colAdapterName))
            {
                return;
            }

            // Group rows use negative handles starting at -1, so adapter index 0 maps to -1 and
            // index 2 to -3; this relies on the groups being in the same order as the adapter
            // indexes.
            this.gridViewNetworks.SetRowExpanded(-(1 + adapterIdx), true, true);
        }

        /// <summary>
        /// Resets every wireless and address label; the external-IP label is left to the background
        /// thread, which sees adapterConnected false and clears it.
        /// </summary>
        private void setupAdapterNotAvaillable()
        {
            this.adapterConnected = false;

            setLabelText(labelMacAddressValue, NotAvaillable);

            setLabelText(labelBSSIDValue, NotAvaillable);
            setLabelText(labelChannelValue, NotAvaillable);
            setLabelText(labelSignalValue, NotAvaillable);
            setLabelText(labelSSIDValue, NotAvaillable);

            setLabelText(labelIPValue, NotAvaillable);
            setLabelText(labelGWValue, NotAvaillable);
            setLabelText(labelDNSValue, NotAvaillable);

            setLabelText(labelNetworkModeValue, NotAvaillable);

            this.simpleButtonLinkTest.Enabled = false;
        }

        /// <summary>
        /// Converts a view row handle to a list index, because sorting and grouping make handles
        /// differ from positions in Items.
        /// </summary>
        private NetworkItem getNetworkItem(int rowHandle)
        {
            int idx = this.gridViewNetworks.GetDataSourceRowIndex(rowHandle);
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            return items.Items[idx];
        }

        /// <summary>
        /// The open icon is used when encryption is "None" or authentication is "Shared"; anything
        /// else gets the locked icon.
        /// </summary>
        private Image getNetworkSecurityIcon(NetworkItem item)
        {
            if (0 == "None".CompareTo(item.DefaultEncryption) || (0 == "Shared".CompareTo(item.DefaultAuth)))
            {
                return Resources.decrypted32;
            }
            return Resources.encrypted32;
        }
        
        /// <summary>
        /// Signal colour bands: -70 and above green, -80 to -71 yellow, -90 to -81 orange, below
        /// -90 red; for example -85 gives orange.
        /// </summary>
        private Brush GetSignalBrush(int RSSI)
        {
            if (RSSI >= -70)
            {
                return Brushes.Green;
            }

            if (RSSI >= -80)
            {
                return Brushes.Yellow;
            }

            if (RSSI >= -90)
            {
                return Brushes.Orange;
            }

            return Brushes.Red;
        }
        
        #endregion

        #region NorviviaLogo

        /// <summary>
        /// Places the logo 50 px from the ribbon's right edge and 40 px down; for example a 1019 px
        /// ribbon and a 120 px image give x = 849.
        /// </summary>
        private void relocateNorviviaLogo()
        {
            this.norviviaLinkedArea.Location = new System.Drawing.Point(this.ribbon.Width - this.norviviaLinkedArea.AreaImage.Width - 50, 40);
        }

        /// <summary>
        /// Only the logo's bounds are repainted, not the whole ribbon.
        /// </summary>
        private void ribbon_Resize(object sender, EventArgs e)
        {
            this.relocateNorviviaLogo();
            this.ribbon.Invalidate(this.norviviaLinkedArea.ImageBounds);
        }

        #endregion

        #region Renderer & related

        /// <summary>
        /// Cuts the assembly file path at the last occurrence of the assembly name, leaving its
        /// directory with a trailing separator; for example "...\App\WifiMonitor.exe" with name
        /// "WifiMonitor" gives "...\App\". Any exception falls back to the application base
        /// directory.
        /// </summary>
        private string getAssemblyPath()
        {
            try
            {
                string aspath = Assembly.GetCallingAssembly().Location;
                string assemblyName = Assembly.GetCallingAssembly().GetName().Name;
                return aspath.Remove(aspath.LastIndexOf(assemblyName));
            }
            catch (Exception)
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// Creates the renderer lazily with the percent background and starts the radar timer;
        /// ApplySettings then swaps in the background that matches the units.
        /// </summary>
        private SvgRenderer getRenderer()
        {
            if (null == renderer)
            {

                renderer = new SvgRenderer(this.SvgFileNamePercent);
                timerRadar.Enabled = true;
                timerRadar.Start();
            }
            return renderer;
        }

        /// <summary>
        /// Exceptions during painting are logged and swallowed so the paint cycle continues.
        /// </summary>
        private void pictureEditRadar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                pictureEditRadar_doPaint(sender, e);

            }
            catch (Exception ex)
            {
                NetworkItems.LogLine("Exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Draws in layers: the background, then the selected adapter's networks when any wireless
        /// adapter exists, then the beam when the radar timer is running.
        /// </summary>
        private void pictureEditRadar_doPaint(object sender, PaintEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            SvgRenderer renderer = getRenderer();

            Rectangle r = pictureEditRadar.Bounds;
            int width = r.Width;
            int height = r.Height;
            renderer.render(e.Graphics, width, height);

            int numNetworks = NetworkItems.getBuilder().GetNumWireless();
            if (0 < numNetworks)
            {
                int idx = this.settingsForm.getSelectedAdapterIndex();                
                IWrapiAdapter adapter = NetworkItems.getBuilder().GetAdapter(idx);

                // set state for coloring for connected adplater
                WrapiAdapter madapter = adapter as WrapiAdapter;
                // The adapter carries the locate state so RenderNetwork can colour the located
                // network.
                madapter.State = locationState;

                renderer.RenderNetwork(e.Graphics, adapter, width, height);
            }

            // The beam type chosen in settings decides between the rotating line at angle and the
            // ring at sonarRadius; for None nothing is drawn.
            if (timerRadar.Enabled)
            {
                if (RadarBeamType.Radar == radarType)
                {
                    renderer.render_radarBeam(e.Graphics, width, height, angle);
                }
                else if (RadarBeamType.Sonar == radarType)
                {
                    renderer.render_sonarBeam(e.Graphics, width, height, sonarRadius);
                }
            }

            e.Graphics.Flush();
        }

        /// <summary>
        /// The renderer is told the new size before the form is invalidated, so the next paint uses
        /// the resized drawing.
        /// </summary>
        private void pictureEditRadar_ClientSizeChanged(object sender, EventArgs e)
        {
            SvgRenderer renderer = getRenderer();
            Rectangle r = pictureEditRadar.Bounds;
            int width = r.Width;
            int height = r.Height;
            renderer.handle_resize(width, height);
            this.Invalidate();
        }

        /// <summary>
        /// Counts down by 5 and wraps below 0 back to 360: 360, 355 … 5, 0, 360, which is 73 frames
        /// per sweep, about 14.6 s at the 200 ms tick.
        /// </summary>
        private int getNextRadarAngle(int crtAngle)
        {
            crtAngle -= 5;
            if (crtAngle < 0)
            {
                crtAngle = 360;
            }
            return crtAngle;
        }

        /// <summary>
        /// Grows by 3 while the radius is 70 or less and by 4 above that, and resets at 94 or more;
        /// for example 0, 3 … 69, 72, 76 … 92, then 96 becomes 0.
        /// </summary>
        private int getNextSonarRadius(int radius)
        {
            if (radius > 70)
            {
                radius += 4;
            }
            else
            {
                radius += 3;
            }

            if (94 <= radius)
            {
                radius = 0;
            }
            return radius;
        }
        #endregion

        #region Timers handling

        /// <summary>
        /// Advances the animation, then sets Enabled again so the timer keeps running.
        /// </summary>
        private void timerRadar_Tick(object sender, EventArgs e)
        {
            doRadarUpdate();
            timerRadar.Enabled = true;
        }

        /// <summary>
        /// Does nothing until the renderer exists; otherwise it moves the angle and radius forward
        /// one step and repaints the radar.
        /// </summary>
        private void doRadarUpdate()
        {
            if (null == renderer)
            {
                return;
            }

            angle = getNextRadarAngle(angle);
            sonarRadius = getNextSonarRadius(sonarRadius);
            pictureEditRadar.Invalidate();
        }


        private void pollTimer_Tick(object sender, EventArgs e)
        {
            
            doPollRefresh();
        }

        /// <summary>
        /// Posts UpdateAdapterDetails to the form's message queue instead of running it inline.
        /// </summary>
        private void doUpdateAdapterDetails(Int32 adapteridx)
        {
            if (null == updateAdapterDetailHandler)
            {
                updateAdapterDetailHandler = new UpdateAdapterDetailHandler(UpdateAdapterDetails);
            }

            updateAdapterDetailHandlerParams[0] = adapteridx;
            // BeginInvoke returns at once, so the labels update after the current handler
            // completes.
            this.BeginInvoke(updateAdapterDetailHandler, updateAdapterDetailHandlerParams);
        }

        /// <summary>
        /// One poll cycle: it refreshes the scan data, then the radar, grid and chart, then queues
        /// the label update and keeps the locate state and any open settings dialog current.
        /// </summary>
        private void doPollRefresh()
        {
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            // Passes the selected adapter index and the poll interval in seconds to the scan
            // refresh.
            items.Refresh(this.settingsForm.getSelectedAdapterIndex(), this.settingsForm.getPollTimeoutSeconds());

            getRenderer().InvalidateLayout();

            this.pictureEditRadar.Invalidate();

            this.networkItemsBindingSource.ResetBindings(false);
            this.rssiBindingSource.ResetBindings(false);
            // The chart data source is assigned again so it rebinds to the reset history.
            this.chartControl1.DataSource = this.rssiBindingSource;
            this.chartControl1.Invalidate();

            this.doUpdateAdapterDetails(this.settingsForm.getSelectedAdapterIndex());

            // With no rows there is nothing to locate or connect to, so the grid's context menu is
            // detached.
            if (0 == this.gridViewNetworks.RowCount)
            {
                this.gridControlNetworks.ContextMenuStrip = null;
            }
            else
            {
                this.gridControlNetworks.ContextMenuStrip = this.contextMenuStripNetworks;
            }

            // needed for locate mode
            if (locationState.IsLocateMode())
            {
                // In locate mode the state is given the freshly polled adapter.
                WrapiAdapter adapter = getSelectedAdapter() as WrapiAdapter;
                if (adapter != null)
                {
                    locationState.updateAdapter(adapter);
                }
            }

            // The settings dialog is modal, but this timer still fires during it, so its adapter
            // list is kept current here.
            if (this.settingsShown)
            {
                this.settingsForm.ReloadAdapters();
            }
        }
        #endregion

        #region Unload

        /// <summary>
        /// Leaves locate mode, stops both timers, disposes the scan data and ends the IP thread.
        /// </summary>
        private void RibbonFormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            DoExitLocateMode();

            this.timerRadar.Stop();
            this.timerRadar.Enabled = false;
            this.timerPoll.Stop();
            this.timerPoll.Enabled = false;
            
            // The item is read out before the binding source is cleared, so it can still be
            // disposed.
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            this.networkItemsBindingSource.Clear();
            items.Dispose();
            this.networkItemsBindingSource.Clear();

            //Ensure that external ip search thread is not running
            if (null != getMyIPThread)
            {
                // Sets the stop flag, yields briefly, then aborts the thread, which may be asleep
                // for a whole poll period.
                shallClose = true;
                Thread.Sleep(1);
                getMyIPThread.Abort();
            }
        }
        #endregion
        #region Connect to network

        /// <summary>
        /// Returns null when the stored index lies outside the current adapter list, for example -1
        /// or an index beyond a removed adapter.
        /// </summary>
        private IWrapiAdapter getSelectedAdapter()
        {
            Int32 selectedIndex = this.settingsForm.getSelectedAdapterIndex();
            WrapiAdapterList adapters = NetworkItems.getBuilder().AdapterList;
            if ((0 > selectedIndex) || (adapters.AdapterCount <= selectedIndex))
            {
                return null;
            }
            return adapters.GetAt(selectedIndex);
        }

        /// <summary>
        /// Handles the "Enable/Disable" button: asks a WifiOpsProxy to toggle the adapter's enabled
        /// state by its description.
        /// </summary>
        private void simpleButtonConnect_Click(object sender, EventArgs e)
        {

            IWrapiAdapter adapter = this.getSelectedAdapter();
            if (null != adapter)
            {
                // The name is only updated when an adapter is selected, so the previous name is
                // reused otherwise; it stays null if none was ever seen.
                lastDeviceName = adapter.Description;
            }

            WifiOpsProxy proxy = new WifiOpsProxy();

            proxy.toggleEnableState(lastDeviceName);

            // The proxy is shut down after each single call.
            proxy.shutdown();
        }

        /// <summary>
        /// Builds a WLAN profile XML document for an SSID; infrastructure chooses ESS, otherwise
        /// IBSS with an "-adhoc" suffix on the profile name.
        /// </summary>
        private string makeManualTempProfile(string ssid, bool infrastructure)
        {
            // The escaped SSID is used in the name elements so characters such as "&" or "<" keep
            // the XML well-formed.
            string escapedSsid = System.Security.SecurityElement.Escape(ssid);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">");
            sb.Append("\t<name>");
            if (infrastructure)
            {
                sb.Append(escapedSsid);
            }
            else
            {
                sb.Append(escapedSsid + "-adhoc");
            }
            sb.AppendLine("</name>");
            sb.AppendLine("\t<SSIDConfig>");
            sb.AppendLine("\t\t<SSID>");
            sb.Append("\t\t\t<hex>");
            // The hex element is built from the raw SSID, not the escaped one.
            sb.Append(hexString(ssid));
            sb.AppendLine("</hex>");
            sb.Append("\t\t\t<name>");
            sb.Append(escapedSsid);
            sb.AppendLine("</name>");
            sb.AppendLine("\t\t</SSID>");
            sb.AppendLine("\t</SSIDConfig>");
            if (infrastructure)
            {
                sb.AppendLine("\t<connectionType>ESS</connectionType>");
            }
            else
            {
                sb.AppendLine("\t<connectionType>IBSS</connectionType>");
            }
            sb.AppendLine("\t<connectionMode>auto</connectionMode>");
            sb.AppendLine("\t<autoSwitch>false</autoSwitch>");
            sb.AppendLine("\t<MSM>");
            sb.AppendLine("\t\t<security>");
            sb.AppendLine("\t\t\t<authEncryption>");
            sb.AppendLine("\t\t\t\t<authentication>WPAPSK</authentication>");
            sb.AppendLine("\t\t\t\t<encryption>TKIP</encryption>");
            sb.AppendLine("\t\t\t\t<useOneX>false</useOneX>");
            sb.AppendLine("\t\t\t</authEncryption>");
            sb.AppendLine("\t\t\t<sharedKey>");
            sb.AppendLine("\t\t\t\t<keyType>passPhrase</keyType>");
            sb.AppendLine("\t\t\t\t<protected>false</protected>");
            sb.AppendLine("\t\t\t\t<keyMaterial>TestTesTestTaest</keyMaterial>");
            sb.AppendLine("\t\t\t</sharedKey>");
            sb.AppendLine("\t\t</security>");
            sb.AppendLine("\t</MSM>");
            sb.AppendLine("</WLANProfile>");
            return sb.ToString();
        }

        /// <summary>
        /// Appends each character's code as uppercase hex with no padding; for example "Net" gives
        /// "4E6574".
        /// </summary>
        private string hexString(string ssid)
        {
            StringBuilder res = new StringBuilder();
            foreach (char c in ssid.ToCharArray())
            {
                Byte b = Convert.ToByte(c);
                res.Append(b.ToString("X"));
            }
            return res.ToString();
        }

        /// <summary>
        /// Handles the "Connect/Disconnect" button by asking the proxy to show the network list for
        /// the selected adapter; nothing happens when none is selected.
        /// </summary>
        private void simpleButtonDisable_Click(object sender, EventArgs e)
        {
            IWrapiAdapter adapter = this.getSelectedAdapter();
            if (null == adapter)
            {
                return;
            }

            WifiOpsProxy proxy = new WifiOpsProxy();
            proxy.showWifiNetworks(adapter.Description);
            proxy.shutdown();
        }

        #endregion

        #region Link test handling

        /// <summary>
        /// Called from the link-test dialog with each result line; Invoke marshals it onto the UI
        /// thread and waits for it.
        /// </summary>
        public void stepLinkTest(string value)
        {
            linkTestCompletedHandler handler = new linkTestCompletedHandler(doStepLinkTest);
            object[] handlerParams = new object[] { value };
            this.Invoke(handler, handlerParams);
        }

        /// <summary>
        /// A null value is how doStepLinkTest recognises a cancellation.
        /// </summary>
        public void linkTestCanceled()
        {
            linkTestCompletedHandler handler = new linkTestCompletedHandler(doStepLinkTest);
            object[] handlerParams = new object[] { null };
            this.Invoke(handler, handlerParams);
        }

       

        /// <summary>
        /// Stores the message painted by ribbonStatusBar_Paint and advances the progress bar one
        /// step per result.
        /// </summary>
        private void doStepLinkTest(string value)
        {
            if (null == value)
            {
                this.linkTestMessage = "Connection Test canceled";
                // A cancel shows the bar as full.
                progressBarControlLinkTest.Position = progressBarControlLinkTest.Properties.Maximum;
            }
            else
            {
                this.linkTestMessage = value;
                progressBarControlLinkTest.PerformStep();

                // Any result containing "Failed" turns the status text red until the next test
                // resets it to navy.
                if (value.Contains("Failed"))
                {
                    this.ribbonStatusBar.ForeColor = Color.Red;
                }
            }

            this.ribbonStatusBar.Invalidate();
        }


        /// <summary>
        /// Text drawn in the status bar; null draws nothing.
        /// </summary>
        string linkTestMessage = null;
        private void simpleButtonLinkTest_Click(object sender, EventArgs e)
        {
            startLinkTest();
        }

        /// <summary>
        /// Disables both link-test buttons, shows the progress bar, runs the modal test dialog with
        /// the adapter's DNS and gateway addresses, and then restores everything once it closes.
        /// </summary>
        private void startLinkTest()
        {
            this.ribbonStatusBar.ForeColor = Color.Navy;
            this.simpleButtonLinkTest.Enabled = false;
            barButtonLinkTest.Enabled = false;
            progressBarControlLinkTest.Position = 0;
            progressBarControlLinkTest.Enabled = true;
            progressBarControlLinkTest.Visible = true;
            progressBarControlLinkTest.Properties.Minimum = 0;
            // Range 0–5 with step 1, so five results fill the bar.
            progressBarControlLinkTest.Properties.Maximum = 5;
            progressBarControlLinkTest.Properties.Step = 1;

            this.linkTestMessage = "Start Connection test";

            string dns = null;
            string gw = null;

            WrapiAdapter adapter = getSelectedAdapter() as WrapiAdapter;
            if (null != adapter)
            {
                dns = adapter.DNSAddress;
                gw = adapter.GatewayAddress;
            }            
            // Without a selected adapter the dialog receives null DNS and gateway addresses.
            LinkTestDialog dlg = new LinkTestDialog(this, dns, gw);
            dlg.ShowDialog(this);

            this.ribbonStatusBar.Invalidate();
            this.simpleButtonLinkTest.Enabled = true;
            barButtonLinkTest.Enabled = true;
            progressBarControlLinkTest.Enabled = false;
            progressBarControlLinkTest.Visible = false;
            this.linkTestMessage = null;

            this.ribbonStatusBar.Invalidate();
        }
        #endregion

        #region locate (incl ContextMenu handling)

        /// <summary>
        /// Prepares the context menu on right-click: it sets the captions and Tags of both menu
        /// items from the clicked network, and the menu then opens through the grid's
        /// ContextMenuStrip.
        /// </summary>
        private void gridViewNetworks_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                return;
            }

            GridHitInfo hitTest = this.gridViewNetworks.CalcHitInfo(e.Location);
            if (!hitTest.InRowCell)
            {
                return;
            }

            // Negative handles are group rows, which have no NetworkItem.
            if (0 > hitTest.RowHandle)
            {
                return;
            }

            NetworkItem item = this.getNetworkItem(hitTest.RowHandle);
            if (null == item)
            {
                return;
            }

            if (item.Connected)
            {
                this.connectToolStripMenuItem.Text = "Disconnect from " + item.Ssid;
            }
            else
            {
                this.connectToolStripMenuItem.Text = "Connect to " + item.Ssid;
            }
            // The clicked item is carried in Tag to the click handlers.
            this.connectToolStripMenuItem.Tag = item;

            if (!item.LocatedNetwork)
            {
                // Hidden networks with a blank SSID are offered by BSSID instead.
                if (0 < item.Ssid.Trim().Length)
                {
                    this.locateToolStripMenuItem.Text = "Locate " + item.Ssid;
                }
                else
                {
                    this.locateToolStripMenuItem.Text = "Locate " + item.Bssid;
                }
            }
            else
            {
                this.locateToolStripMenuItem.Text = "Exit Locate";
            }
            this.locateToolStripMenuItem.Tag = item;

        }

        /// <summary>
        /// Toggles locate mode for the tagged network: entering it resets the history and focuses
        /// the scan on that network, while clicking a network that is already located leaves the
        /// mode.
        /// </summary>
        private void locateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NetworkItem item = this.locateToolStripMenuItem.Tag as NetworkItem;
            if (null == item)
            {
                return;
            }

            WrapiAdapter adapter = getSelectedAdapter() as WrapiAdapter;
            if (null == adapter)
            {
                return;
            }

            if (!item.LocatedNetwork)
            {
                // Any earlier located network is released first, so only one is located at a time.
                locationState.ExitLocateMode();
                NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;

                // set the adapter state for coloring 
                adapter.State = locationState;

                Boolean enableTone = this.settingsForm.getEnableLocateSound();
                // The locate sound setting is read when locating starts.
                locationState.SetLocateMode(adapter, item.Ssid, item.Bssid, enableTone);
                items.LocateBSSID = item.Bssid;
                items.LocateSSID = item.Ssid;
                // History is cleared so the chart shows only samples from the located network.
                items.ResetHistory();
                items.Refresh(this.settingsForm.getSelectedAdapterIndex(), this.settingsForm.getPollTimeoutSeconds());
                this.networkItemsBindingSource.ResetBindings(false);
                this.chartControl1.Invalidate();
                this.gridControlNetworks.Invalidate();
                this.simpleButtonExitLocateMode.Visible = true;
                addExitLocateModeButton();
            }
            else
            {
                DoExitLocateMode();
            }
            // Both branches end with an immediate poll and radar step so the change shows at once.
            this.doPollRefresh();
            this.doRadarUpdate();
        }

        /// <summary>
        /// Adds the ribbon link only when addCount is 0 and raises it to 1; together with the
        /// removal this keeps at most one link in the group.
        /// </summary>
        private void addExitLocateModeButton()
        {
            if (addCount == 0)
            {
                ribbonPageGroupSetup.ItemLinks.Add(barButtonItemExitLocate);
                addCount++;
            }
        }

        /// <summary>
        /// Removes the link only when it is present and sets addCount back to 0.
        /// </summary>
        private void removeExitLocateModeButton()
        {
            if (addCount != 0)
            {
                ribbonPageGroupSetup.ItemLinks.Remove(barButtonItemExitLocate);
                addCount = 0;
            }
        }

        /// <summary>
        /// Returns at once when locate mode is off; otherwise it clears the locate fields, history
        /// and graph selection and hides both Exit Locate controls.
        /// </summary>
        private void DoExitLocateMode()
        {
            if (!locationState.IsLocateMode())
            {
                return;
            }
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            locationState.ExitLocateMode();
            items.LocateBSSID = null;
            items.LocateSSID = null;
            items.ResetHistory();
            items.Refresh(this.settingsForm.getSelectedAdapterIndex(), this.settingsForm.getPollTimeoutSeconds());
            this.networkItemsBindingSource.ResetBindings(false);
            this.chartControl1.Invalidate();
            this.gridControlNetworks.Invalidate();
            this.simpleButtonExitLocateMode.Visible = false;
            removeExitLocateModeButton();

            resetCharting();
        }

        /// <summary>
        /// Connects to or disconnects from the tagged network; the poll timer is paused meanwhile
        /// so no refresh runs halfway through.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NetworkItem item = this.connectToolStripMenuItem.Tag as NetworkItem;
            if (null == item)
            {
                return;
            }

            IWrapiAdapter adapter = this.getSelectedAdapter();
            if (null == adapter)
            {
                return;
            }

            this.timerPoll.Enabled = false;
            this.timerPoll.Stop();

            // Any current connection is dropped first, for both disconnect and connect.
            if (null != adapter.ConnectedNetwork)
            {
                adapter.Disconnect();
            }

            // The disconnect case is recognised from the caption set by gridViewNetworks_MouseUp.
            if (this.connectToolStripMenuItem.Text.StartsWith("Disconnect"))
            {
                this.timerPoll.Enabled = true;
                this.doPollRefresh();
                return;
            }

            // Connect option, so if needed create temp profile
            // not needed on XP
            if (!NetworkItems.getBuilder().UsingXP())
            {
                //On Vista or greater OS, profile is needed to handle connection
                try
                {
                    // On systems other than XP a temporary infrastructure profile is built and
                    // used to connect.
                    string tempProfile = makeManualTempProfile(item.Ssid, true);
                    adapter.ProfileConnect(this.Handle, tempProfile, item.Ssid);
                }
                catch (Exception)
                {
                    // Any exception from connecting is only reported; polling resumes either way.
                    MessageBox.Show("Connection to " + item.Ssid + "may be failed.\r\nIn case connection is not showing up,\r\nplease try again with different settings.", "Info");
                }
            }
            this.timerPoll.Enabled = true;
            this.doPollRefresh();
        }



        /// <summary>
        /// Paints the group panel: the light-blue background, then either a no-adapters message or
        /// the SSID and BSSID totals, plus the locate hint at the top right. Exceptions are
        /// swallowed so a failed paint does not break the grid.
        /// </summary>
        private void gridViewNetworks_CustomDrawGroupPanel(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            try
            {
                SizeF dragHeaderSize = e.Graphics.MeasureString(DragHeaderText,
                    this.gridControlNetworks.Font);

                // Custom text starts 5 px after the width of the standard drag-header text.
                float x = dragHeaderSize.Width + 5.0F;
                e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
                NetworkItems items = null;
                if ((null != this.networkItemsBindingSource) && (0 < this.networkItemsBindingSource.Count))
                {
                    items = this.networkItemsBindingSource[0] as NetworkItems;
                }

                // The red message sits 10 px above the panel's bottom edge.
                if ((null == items) || (0 == items.Adapters.Count))
                {
                    SizeF size = e.Graphics.MeasureString(NoAdaptersMessage,
                        this.gridControlNetworks.Font);
                    RectangleF ra = new RectangleF(x,
                        e.Bounds.Bottom - size.Height - 10,
                        size.Width, size.Height);

                    e.Graphics.DrawString(NoAdaptersMessage,
                        this.gridControlNetworks.Font,
                        Brushes.Red, ra);
                    e.Handled = true;
                    return;
                }

                // render totals
                string s = string.Format("Total SSIDs: {0}\nTotal BSSIDs: {1}",
                    items.UniqueSsidCount, items.UniqueBssidCount);


                

                SizeF size0 = e.Graphics.MeasureString(s,
                    boldGridControlNetworksFont);
                RectangleF ra0 = new RectangleF(x,
                    e.Bounds.Bottom - size0.Height - 5,
                    size0.Width, size0.Height);
                e.Graphics.DrawString(s, boldGridControlNetworksFont,
                    Brushes.DarkBlue, ra0);

                // render help
                size0 = e.Graphics.MeasureString(LocateHelperText,
                    this.gridControlNetworks.Font);
                // The hint is right-aligned to the panel's top edge.
                ra0 = new RectangleF(e.Bounds.Right - size0.Width,
                    e.Bounds.Top, size0.Width, size0.Height);


                e.Graphics.DrawString(LocateHelperText,
                    this.gridControlNetworks.Font,
                    Brushes.DarkBlue, ra0);
                e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Network history charting

        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the Charted flag of the item in the focused row whenever the graph checkbox is
        /// edited.
        /// </summary>
        private void repositoryItemCheckEdit1_Modified(object sender, EventArgs e)
        {
            NetworkItem item = getNetworkItem(gridViewNetworks.FocusedRowHandle);
            if (null != item)
            {
                item.Charted = !item.Charted;
            }
        }

        /// <summary>
        /// Clears the graph selection for every network and repaints the grid checkboxes;
        /// double-clicks on the grid or chart and the chart menu all route here.
        /// </summary>
        private void resetCharting()
        {
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            items.clearChartingSetup();
            this.gridControlNetworks.Invalidate();
        }

        /// <summary>
        /// Marks every network for charting and repaints the grid so the checkboxes update.
        /// </summary>
        private void selectAllNetworksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            items.addAllNetworks();
            this.gridControlNetworks.Invalidate();
        }

        private void gridControlNetworks_DoubleClick(object sender, EventArgs e)
        {
            resetCharting();
        }

        private void toolStripMenuResetChart_Click(object sender, EventArgs e)
        {
            resetCharting();
        }

        private void chartControl1_DoubleClick(object sender, EventArgs e)
        {
            resetCharting();
        }
        #endregion

        #region Refresh

        /// <summary>
        /// Toggles between pausing and resuming both timers, using the poll timer's state as the
        /// switch, and swaps the caption between Stop and Start to match.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (timerPoll.Enabled)
            {
                timerRadar.Enabled = false;
                timerPoll.Enabled = false;
                timerRadar.Stop();
                timerPoll.Stop();
                this.barButtonItem1.Caption = "Start";
            } else
            {
                timerPoll.Enabled = true;
                timerRadar.Enabled = true;
                this.barButtonItem1.Caption = "Stop";
                timerRadar.Start();
                timerPoll.Start();
            }

        }

        /// <summary>
        /// One poll cycle and one radar step on demand, without waiting for the timers.
        /// </summary>
        private void barButtonRefreshNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            doPollRefresh();
            doRadarUpdate();
        }
        
        /// <summary>
        /// Returns the first line of the lookup service's reply, trimmed, as the external address;
        /// any failure or empty reply gives an empty string.
        /// </summary>
        private string getWhatsMyIPAddress()
        {
            IPHostEntry result = Dns.GetHostEntry(Dns.GetHostName());

            // The first local address is written to the console only.
            System.Console.Write(result.AddressList[0].ToString());

            string host = string.Empty;
            try
            {
                HttpWebRequest request = WebRequest.Create(myIpAddressURL) as HttpWebRequest;
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                using (TextReader reader = new StreamReader(response.GetResponseStream()))
                {
                    host = reader.ReadLine();
                }
            }
            catch (Exception)
            {
            }

            // ReadLine gives null for an empty body, which is returned as empty.
            if (null == host)
            {
                return string.Empty;
            }
            return host.Trim();
        }
        /// <summary>
        /// Service queried for the external address; its first response line is taken as the
        /// address.
        /// </summary>
        private string myIpAddressURL = "http://whatismyip.org/";


        #endregion
        #region Help

        /// <summary>
        /// Shows About.html in the same HTML window as the glossary, without scroll bars.
        /// </summary>
        private void barButtonAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GlossaryForm form = new GlossaryForm();
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;

            String filename = getAssemblyPath() + "About.html";
            form.URL = filename;
            form.Text = "About Norvivia Wi-Fi Inspector";
            form.EnableScrollBars(false);
            form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// Opens the PDF guide in the install directory with the shell's default handler.
        /// </summary>
        private void barButtonUserGuide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start(Path.Combine(this.getAssemblyPath(), "xirruswifiinspectorguide.pdf"));
        } 
        #endregion

        /// <summary>
        /// Custom comparison for columns whose SortMode is Custom: the connected network sorts
        /// ahead of the others, and the Channel column compares numerically.
        /// </summary>
        private void gridViewNetworks_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            NetworkItems items = this.networkItemsBindingSource[0] as NetworkItems;
            NetworkItem item1 = items.Items[e.ListSourceRowIndex1];
            NetworkItem item2 = items.Items[e.ListSourceRowIndex2];

            // For example connected vs. not connected gives -1 ascending and 1 descending; other
            // pairs fall through to the column rules.
            if (item1.Connected != item2.Connected)
            {
                e.Result = item1.Connected ? -1 : 1;
                if (e.SortOrder == DevExpress.Data.ColumnSortOrder.Descending)
                {
                    e.Result = -e.Result;
                }
                e.Handled = true;
                return;
            }

            try
            { 
                // Compares the number before the first comma, so "11" vs "6,10" compares 11 with 6
                // rather than as text; a value that cannot be parsed leaves the default order.
                if (e.Column.Name == "colChannel")
                {

                    e.Result = System.Collections.Comparer.DefaultInvariant.Compare(
                        Convert.ToInt32(item1.Channel.Split(',')[0]),
                        Convert.ToInt32(item2.Channel.Split(',')[0]));
                    e.Handled = true;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaves locate mode, then polls and steps the radar at once, just like the ribbon button
        /// below.
        /// </summary>
        private void simpleButtonExitLocateMode_Click(object sender, EventArgs e)
        {
            DoExitLocateMode();
            doPollRefresh();
            doRadarUpdate();
        }

        private void barButtonItemExitLocate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoExitLocateMode();
            doPollRefresh();
            doRadarUpdate();
        }

        /// <summary>
        /// Draws the link-test message at (4,4) in the status bar's current colour; nothing is
        /// drawn while it is null.
        /// </summary>
        private void ribbonStatusBar_Paint(object sender, PaintEventArgs e)
        {
            String msg = linkTestMessage;
            if (null != msg)
            {
                using (Brush brush = new SolidBrush(this.ribbonStatusBar.ForeColor))
                {
                    e.Graphics.DrawString(msg, this.ribbonStatusBar.Font, brush, 4, 4);
                }
            }
        }

        /// <summary>
        /// Saves the current layout as last_layout.xml for the next Load and raises the stop flag
        /// for the IP thread before the form closes.
        /// </summary>
        private void RibbonFormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string path = getAssemblyPath() + "\\Layouts\\last_layout.xml";
            this.layoutControl1.SaveLayoutToXml(path);
            e.Cancel = false;
            shallClose = true;
            Thread.Sleep(1);                  
        }

        /// <summary>
        /// Writes the network list as UTF-8 CSV through NetworkItems.csvExport to a chosen file;
        /// cancelling the dialog writes nothing.
        /// </summary>
        private void barButtonItemExportNetwork_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.FileName = "wifi_network_export.csv";
            saveFileDialog1.Title = "Select csv file to export networks ";
            if (System.Windows.Forms.DialogResult.OK != saveFileDialog1.ShowDialog())
            {
                saveFileDialog1.Dispose();
                return;
            }

            // FileMode.Create overwrites an existing file of the same name.
            using (System.IO.Stream myStream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter writer = new StreamWriter(myStream, Encoding.UTF8))
                {
                    NetworkItems.csvExport(writer);
                    writer.Close();
                }
                myStream.Close();
            }

            saveFileDialog1.Dispose();
        }

    }
}
