namespace WifiMonitor {
    
    
    public partial class RibbonFormMain : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonFormMain));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemRadar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCustomizeLayout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGlossary = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSpeedTest = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonQualityTest = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLinkTest = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRefreshNow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSignalHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUserGuide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExitLocate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportNetwork = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupLayout = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTests = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPolling = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSetup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControlAdapterDetails = new DevExpress.XtraEditors.PanelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSSIDValue = new System.Windows.Forms.Label();
            this.lblSSID = new System.Windows.Forms.Label();
            this.labelBSSID = new System.Windows.Forms.Label();
            this.labelBSSIDValue = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.labelNetworkModeValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelSignalValue = new System.Windows.Forms.Label();
            this.labelSignal = new System.Windows.Forms.Label();
            this.labelChannelValue = new System.Windows.Forms.Label();
            this.groupBoxAddresses = new System.Windows.Forms.GroupBox();
            this.labelMacAddress = new System.Windows.Forms.Label();
            this.labelMacAddressValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelGWValue = new System.Windows.Forms.Label();
            this.labelWhatIsMyIPValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDNSValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelIPValue = new System.Windows.Forms.Label();
            this.simpleButtonExitLocateMode = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLinkTest = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDisable = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonConnect = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditRadar = new DevExpress.XtraEditors.PictureEdit();
            this.gridControlNetworks = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStripNetworks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.locateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewNetworks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAdapterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSsid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRssi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetworkType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefaultEncryption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefaultAuth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorBssid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBssid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChannel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetworkMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCharted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.chartControl1 = new WifiMonitor.UserControls.XtraChartControl();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuResetChart = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllNetworksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupRadar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlRadar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMonitor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.rssiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.xtraGridBlending1 = new DevExpress.XtraGrid.Blending.XtraGridBlending();
            this.timerRadar = new System.Windows.Forms.Timer(this.components);
            this.timerPoll = new System.Windows.Forms.Timer(this.components);
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.ribbonPageGroupSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.progressBarControlLinkTest = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAdapterDetails)).BeginInit();
            this.panelControlAdapterDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxAddresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRadar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNetworks)).BeginInit();
            this.contextMenuStripNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNetworks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRadar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRadar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rssiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlLinkTest.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonKeyTip = "";
            this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbon.ApplicationIcon")));
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemRadar,
            this.barButtonItemHistory,
            this.barButtonItemDetails,
            this.barButtonItemCustomizeLayout,
            this.barButtonItemShowAll,
            this.barButtonSettings,
            this.barButtonGlossary,
            this.barButtonSpeedTest,
            this.barButtonQualityTest,
            this.barButtonLinkTest,
            this.barButtonRefreshNow,
            this.barButtonItem1,
            this.barButtonItemSignalHistory,
            this.barButtonAbout,
            this.barButtonUserGuide,
            this.barButtonItemExitLocate,
            this.barButtonItemExportNetwork});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 25;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageHome});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.ribbon.SelectedPage = this.ribbonPageHome;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1019, 148);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItemRadar
            // 
            this.barButtonItemRadar.Caption = "Radar";
            this.barButtonItemRadar.Id = 0;
            this.barButtonItemRadar.Name = "barButtonItemRadar";
            this.barButtonItemRadar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRadar_ItemClick);
            // 
            // barButtonItemHistory
            // 
            this.barButtonItemHistory.Caption = "History and Networks";
            this.barButtonItemHistory.Id = 1;
            this.barButtonItemHistory.Name = "barButtonItemHistory";
            this.barButtonItemHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHistory_ItemClick);
            // 
            // barButtonItemDetails
            // 
            this.barButtonItemDetails.Caption = "Networks";
            this.barButtonItemDetails.Id = 2;
            this.barButtonItemDetails.Name = "barButtonItemDetails";
            this.barButtonItemDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDetails_ItemClick);
            // 
            // barButtonItemCustomizeLayout
            // 
            this.barButtonItemCustomizeLayout.Caption = "Customize ...";
            this.barButtonItemCustomizeLayout.Id = 3;
            this.barButtonItemCustomizeLayout.Name = "barButtonItemCustomizeLayout";
            this.barButtonItemCustomizeLayout.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemCustomizeLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCustomizeLayout_ItemClick);
            // 
            // barButtonItemShowAll
            // 
            this.barButtonItemShowAll.Caption = "Show All";
            this.barButtonItemShowAll.Id = 4;
            this.barButtonItemShowAll.Name = "barButtonItemShowAll";
            this.barButtonItemShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowAll_ItemClick);
            // 
            // barButtonSettings
            // 
            this.barButtonSettings.Caption = "Settings";
            this.barButtonSettings.Id = 7;
            this.barButtonSettings.Name = "barButtonSettings";
            this.barButtonSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSettings_ItemClick);
            // 
            // barButtonGlossary
            // 
            this.barButtonGlossary.Caption = "Glossary";
            this.barButtonGlossary.Id = 11;
            this.barButtonGlossary.Name = "barButtonGlossary";
            this.barButtonGlossary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonGlossary_ItemClick);
            // 
            // barButtonSpeedTest
            // 
            this.barButtonSpeedTest.Caption = "Speed Test";
            this.barButtonSpeedTest.Id = 12;
            this.barButtonSpeedTest.Name = "barButtonSpeedTest";
            this.barButtonSpeedTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSpeedTest_ItemClick);
            // 
            // barButtonQualityTest
            // 
            this.barButtonQualityTest.Caption = "Quality Test";
            this.barButtonQualityTest.Id = 14;
            this.barButtonQualityTest.Name = "barButtonQualityTest";
            this.barButtonQualityTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonQualityTest_ItemClick);
            // 
            // barButtonLinkTest
            // 
            this.barButtonLinkTest.Caption = "Connection Test";
            this.barButtonLinkTest.Id = 13;
            this.barButtonLinkTest.Name = "barButtonLinkTest";
            this.barButtonLinkTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLinkTest_ItemClick);
            // 
            // barButtonRefreshNow
            // 
            this.barButtonRefreshNow.Caption = "Refresh Now";
            this.barButtonRefreshNow.Id = 15;
            this.barButtonRefreshNow.Name = "barButtonRefreshNow";
            this.barButtonRefreshNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRefreshNow_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Stop";
            this.barButtonItem1.Id = 16;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemSignalHistory
            // 
            this.barButtonItemSignalHistory.Caption = "History";
            this.barButtonItemSignalHistory.Id = 17;
            this.barButtonItemSignalHistory.Name = "barButtonItemSignalHistory";
            this.barButtonItemSignalHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSignalHistory_ItemClick);
            // 
            // barButtonAbout
            // 
            this.barButtonAbout.Caption = "About";
            this.barButtonAbout.Id = 18;
            this.barButtonAbout.Name = "barButtonAbout";
            this.barButtonAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAbout_ItemClick);
            // 
            // barButtonUserGuide
            // 
            this.barButtonUserGuide.Caption = "User\'s Guide";
            this.barButtonUserGuide.Id = 19;
            this.barButtonUserGuide.Name = "barButtonUserGuide";
            this.barButtonUserGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUserGuide_ItemClick);
            // 
            // barButtonItemExitLocate
            // 
            this.barButtonItemExitLocate.Caption = "Exit Locate";
            this.barButtonItemExitLocate.Id = 20;
            this.barButtonItemExitLocate.Name = "barButtonItemExitLocate";
            this.barButtonItemExitLocate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExitLocate_ItemClick);
            // 
            // barButtonItemExportNetwork
            // 
            this.barButtonItemExportNetwork.Caption = "Export Networks";
            this.barButtonItemExportNetwork.Id = 24;
            this.barButtonItemExportNetwork.Name = "barButtonItemExportNetwork";
            this.barButtonItemExportNetwork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportNetwork_ItemClick);
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupLayout,
            this.ribbonPageGroupTests,
            this.ribbonPageGroupPolling,
            this.ribbonPageGroupSetup,
            this.ribbonPageGroupHelp});
            this.ribbonPageHome.KeyTip = "";
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "Home";
            // 
            // ribbonPageGroupLayout
            // 
            this.ribbonPageGroupLayout.AllowTextClipping = false;
            this.ribbonPageGroupLayout.Glyph = ((System.Drawing.Image)(resources.GetObject("ribbonPageGroupLayout.Glyph")));
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemRadar);
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemHistory);
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemSignalHistory);
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemDetails);
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemCustomizeLayout);
            this.ribbonPageGroupLayout.ItemLinks.Add(this.barButtonItemShowAll);
            this.ribbonPageGroupLayout.KeyTip = "";
            this.ribbonPageGroupLayout.Name = "ribbonPageGroupLayout";
            this.ribbonPageGroupLayout.ShowCaptionButton = false;
            this.ribbonPageGroupLayout.Text = "Layout";
            // 
            // ribbonPageGroupTests
            // 
            this.ribbonPageGroupTests.ItemLinks.Add(this.barButtonSpeedTest);
            this.ribbonPageGroupTests.ItemLinks.Add(this.barButtonQualityTest);
            this.ribbonPageGroupTests.ItemLinks.Add(this.barButtonLinkTest);
            this.ribbonPageGroupTests.KeyTip = "";
            this.ribbonPageGroupTests.Name = "ribbonPageGroupTests";
            this.ribbonPageGroupTests.ShowCaptionButton = false;
            this.ribbonPageGroupTests.Text = "Tests";
            // 
            // ribbonPageGroupPolling
            // 
            this.ribbonPageGroupPolling.ItemLinks.Add(this.barButtonRefreshNow);
            this.ribbonPageGroupPolling.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroupPolling.KeyTip = "";
            this.ribbonPageGroupPolling.Name = "ribbonPageGroupPolling";
            this.ribbonPageGroupPolling.ShowCaptionButton = false;
            this.ribbonPageGroupPolling.Text = "Polling";
            // 
            // ribbonPageGroupSetup
            // 
            this.ribbonPageGroupSetup.AllowTextClipping = false;
            this.ribbonPageGroupSetup.ItemLinks.Add(this.barButtonSettings);
            this.ribbonPageGroupSetup.ItemLinks.Add(this.barButtonItemExitLocate);
            this.ribbonPageGroupSetup.ItemLinks.Add(this.barButtonItemExportNetwork);
            this.ribbonPageGroupSetup.KeyTip = "";
            this.ribbonPageGroupSetup.Name = "ribbonPageGroupSetup";
            this.ribbonPageGroupSetup.ShowCaptionButton = false;
            this.ribbonPageGroupSetup.Text = "Settings";
            // 
            // ribbonPageGroupHelp
            // 
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonUserGuide);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonGlossary);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonAbout);
            this.ribbonPageGroupHelp.KeyTip = "";
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.ShowCaptionButton = false;
            this.ribbonPageGroupHelp.Text = "Help";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 777);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1019, 23);
            this.ribbonStatusBar.Paint += new System.Windows.Forms.PaintEventHandler(this.ribbonStatusBar_Paint);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.layoutControl1);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 148);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(1019, 629);
            this.clientPanel.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.layoutControl1.Controls.Add(this.panelControlAdapterDetails);
            this.layoutControl1.Controls.Add(this.pictureEditRadar);
            this.layoutControl1.Controls.Add(this.gridControlNetworks);
            this.layoutControl1.Controls.Add(this.chartControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.ForeColor = System.Drawing.Color.Transparent;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.LookAndFeel.SkinName = "Blue";
            this.layoutControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1019, 629);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControlAdapterDetails
            // 
            this.panelControlAdapterDetails.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.panelControlAdapterDetails.Appearance.Options.UseForeColor = true;
            this.panelControlAdapterDetails.Controls.Add(this.groupBox1);
            this.panelControlAdapterDetails.Controls.Add(this.groupBoxAddresses);
            this.panelControlAdapterDetails.Controls.Add(this.simpleButtonExitLocateMode);
            this.panelControlAdapterDetails.Controls.Add(this.simpleButtonLinkTest);
            this.panelControlAdapterDetails.Controls.Add(this.simpleButtonDisable);
            this.panelControlAdapterDetails.Controls.Add(this.simpleButtonConnect);
            this.panelControlAdapterDetails.Location = new System.Drawing.Point(373, 28);
            this.panelControlAdapterDetails.LookAndFeel.SkinName = "Blue";
            this.panelControlAdapterDetails.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.panelControlAdapterDetails.Name = "panelControlAdapterDetails";
            this.panelControlAdapterDetails.Size = new System.Drawing.Size(637, 214);
            this.panelControlAdapterDetails.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSSIDValue);
            this.groupBox1.Controls.Add(this.lblSSID);
            this.groupBox1.Controls.Add(this.labelBSSID);
            this.groupBox1.Controls.Add(this.labelBSSIDValue);
            this.groupBox1.Controls.Add(this.labelChannel);
            this.groupBox1.Controls.Add(this.labelNetworkModeValue);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.labelSignalValue);
            this.groupBox1.Controls.Add(this.labelSignal);
            this.groupBox1.Controls.Add(this.labelChannelValue);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(5, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 138);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wireless";
            // 
            // labelSSIDValue
            // 
            this.labelSSIDValue.AutoSize = true;
            this.labelSSIDValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSSIDValue.ForeColor = System.Drawing.Color.Black;
            this.labelSSIDValue.Location = new System.Drawing.Point(62, 17);
            this.labelSSIDValue.Name = "labelSSIDValue";
            this.labelSSIDValue.Size = new System.Drawing.Size(21, 13);
            this.labelSSIDValue.TabIndex = 1;
            this.labelSSIDValue.Text = "NA";
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSSID.Location = new System.Drawing.Point(3, 17);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(37, 13);
            this.lblSSID.TabIndex = 0;
            this.lblSSID.Text = "SSID:";
            // 
            // labelBSSID
            // 
            this.labelBSSID.AutoSize = true;
            this.labelBSSID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBSSID.Location = new System.Drawing.Point(3, 41);
            this.labelBSSID.Name = "labelBSSID";
            this.labelBSSID.Size = new System.Drawing.Size(44, 13);
            this.labelBSSID.TabIndex = 2;
            this.labelBSSID.Text = "BSSID:";
            // 
            // labelBSSIDValue
            // 
            this.labelBSSIDValue.AutoSize = true;
            this.labelBSSIDValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelBSSIDValue.ForeColor = System.Drawing.Color.Black;
            this.labelBSSIDValue.Location = new System.Drawing.Point(62, 41);
            this.labelBSSIDValue.Name = "labelBSSIDValue";
            this.labelBSSIDValue.Size = new System.Drawing.Size(20, 13);
            this.labelBSSIDValue.TabIndex = 3;
            this.labelBSSIDValue.Text = "Na";
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelChannel.Location = new System.Drawing.Point(3, 64);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(55, 13);
            this.labelChannel.TabIndex = 2;
            this.labelChannel.Text = "Channel:";
            // 
            // labelNetworkModeValue
            // 
            this.labelNetworkModeValue.AutoSize = true;
            this.labelNetworkModeValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNetworkModeValue.ForeColor = System.Drawing.Color.Black;
            this.labelNetworkModeValue.Location = new System.Drawing.Point(62, 107);
            this.labelNetworkModeValue.Name = "labelNetworkModeValue";
            this.labelNetworkModeValue.Size = new System.Drawing.Size(21, 13);
            this.labelNetworkModeValue.TabIndex = 3;
            this.labelNetworkModeValue.Text = "NA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(3, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Mode:";
            // 
            // labelSignalValue
            // 
            this.labelSignalValue.AutoSize = true;
            this.labelSignalValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSignalValue.ForeColor = System.Drawing.Color.Black;
            this.labelSignalValue.Location = new System.Drawing.Point(62, 87);
            this.labelSignalValue.Name = "labelSignalValue";
            this.labelSignalValue.Size = new System.Drawing.Size(21, 13);
            this.labelSignalValue.TabIndex = 3;
            this.labelSignalValue.Text = "NA";
            // 
            // labelSignal
            // 
            this.labelSignal.AutoSize = true;
            this.labelSignal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSignal.Location = new System.Drawing.Point(3, 87);
            this.labelSignal.Name = "labelSignal";
            this.labelSignal.Size = new System.Drawing.Size(44, 13);
            this.labelSignal.TabIndex = 2;
            this.labelSignal.Text = "Signal:";
            // 
            // labelChannelValue
            // 
            this.labelChannelValue.AutoSize = true;
            this.labelChannelValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelChannelValue.ForeColor = System.Drawing.Color.Black;
            this.labelChannelValue.Location = new System.Drawing.Point(62, 64);
            this.labelChannelValue.Name = "labelChannelValue";
            this.labelChannelValue.Size = new System.Drawing.Size(21, 13);
            this.labelChannelValue.TabIndex = 3;
            this.labelChannelValue.Text = "NA";
            // 
            // groupBoxAddresses
            // 
            this.groupBoxAddresses.Controls.Add(this.labelMacAddress);
            this.groupBoxAddresses.Controls.Add(this.labelMacAddressValue);
            this.groupBoxAddresses.Controls.Add(this.label3);
            this.groupBoxAddresses.Controls.Add(this.labelGWValue);
            this.groupBoxAddresses.Controls.Add(this.labelWhatIsMyIPValue);
            this.groupBoxAddresses.Controls.Add(this.label2);
            this.groupBoxAddresses.Controls.Add(this.labelDNSValue);
            this.groupBoxAddresses.Controls.Add(this.label4);
            this.groupBoxAddresses.Controls.Add(this.label1);
            this.groupBoxAddresses.Controls.Add(this.labelIPValue);
            this.groupBoxAddresses.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxAddresses.Location = new System.Drawing.Point(194, 5);
            this.groupBoxAddresses.Name = "groupBoxAddresses";
            this.groupBoxAddresses.Size = new System.Drawing.Size(224, 139);
            this.groupBoxAddresses.TabIndex = 7;
            this.groupBoxAddresses.TabStop = false;
            this.groupBoxAddresses.Text = "Addresses";
            // 
            // labelMacAddress
            // 
            this.labelMacAddress.AutoSize = true;
            this.labelMacAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelMacAddress.Location = new System.Drawing.Point(21, 17);
            this.labelMacAddress.Name = "labelMacAddress";
            this.labelMacAddress.Size = new System.Drawing.Size(35, 13);
            this.labelMacAddress.TabIndex = 7;
            this.labelMacAddress.Text = "MAC:";
            // 
            // labelMacAddressValue
            // 
            this.labelMacAddressValue.AutoSize = true;
            this.labelMacAddressValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelMacAddressValue.ForeColor = System.Drawing.Color.Black;
            this.labelMacAddressValue.Location = new System.Drawing.Point(116, 17);
            this.labelMacAddressValue.Name = "labelMacAddressValue";
            this.labelMacAddressValue.Size = new System.Drawing.Size(21, 13);
            this.labelMacAddressValue.TabIndex = 8;
            this.labelMacAddressValue.Text = "NA";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(21, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Gateway:";
            // 
            // labelGWValue
            // 
            this.labelGWValue.AutoSize = true;
            this.labelGWValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelGWValue.ForeColor = System.Drawing.Color.Black;
            this.labelGWValue.Location = new System.Drawing.Point(116, 87);
            this.labelGWValue.Name = "labelGWValue";
            this.labelGWValue.Size = new System.Drawing.Size(21, 13);
            this.labelGWValue.TabIndex = 6;
            this.labelGWValue.Text = "NA";
            // 
            // labelWhatIsMyIPValue
            // 
            this.labelWhatIsMyIPValue.AutoSize = true;
            this.labelWhatIsMyIPValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelWhatIsMyIPValue.ForeColor = System.Drawing.Color.Black;
            this.labelWhatIsMyIPValue.Location = new System.Drawing.Point(116, 108);
            this.labelWhatIsMyIPValue.Name = "labelWhatIsMyIPValue";
            this.labelWhatIsMyIPValue.Size = new System.Drawing.Size(21, 13);
            this.labelWhatIsMyIPValue.TabIndex = 3;
            this.labelWhatIsMyIPValue.Text = "NA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(21, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "IP:";
            // 
            // labelDNSValue
            // 
            this.labelDNSValue.AutoSize = true;
            this.labelDNSValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelDNSValue.ForeColor = System.Drawing.Color.Black;
            this.labelDNSValue.Location = new System.Drawing.Point(116, 64);
            this.labelDNSValue.Name = "labelDNSValue";
            this.labelDNSValue.Size = new System.Drawing.Size(21, 13);
            this.labelDNSValue.TabIndex = 6;
            this.labelDNSValue.Text = "NA";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(21, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "External IP:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(21, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "DNS:";
            // 
            // labelIPValue
            // 
            this.labelIPValue.AutoSize = true;
            this.labelIPValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelIPValue.ForeColor = System.Drawing.Color.Black;
            this.labelIPValue.Location = new System.Drawing.Point(116, 41);
            this.labelIPValue.Name = "labelIPValue";
            this.labelIPValue.Size = new System.Drawing.Size(21, 13);
            this.labelIPValue.TabIndex = 6;
            this.labelIPValue.Text = "NA";
            // 
            // simpleButtonExitLocateMode
            // 
            this.simpleButtonExitLocateMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonExitLocateMode.Location = new System.Drawing.Point(517, 70);
            this.simpleButtonExitLocateMode.LookAndFeel.SkinName = "Blue";
            this.simpleButtonExitLocateMode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonExitLocateMode.Name = "simpleButtonExitLocateMode";
            this.simpleButtonExitLocateMode.Size = new System.Drawing.Size(115, 23);
            this.simpleButtonExitLocateMode.TabIndex = 4;
            this.simpleButtonExitLocateMode.Text = "Exit Locate";
            this.simpleButtonExitLocateMode.Visible = false;
            this.simpleButtonExitLocateMode.Click += new System.EventHandler(this.simpleButtonExitLocateMode_Click);
            // 
            // simpleButtonLinkTest
            // 
            this.simpleButtonLinkTest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonLinkTest.Location = new System.Drawing.Point(517, 113);
            this.simpleButtonLinkTest.LookAndFeel.SkinName = "Blue";
            this.simpleButtonLinkTest.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonLinkTest.Name = "simpleButtonLinkTest";
            this.simpleButtonLinkTest.Size = new System.Drawing.Size(115, 23);
            this.simpleButtonLinkTest.TabIndex = 4;
            this.simpleButtonLinkTest.Text = "Connection Test";
            this.simpleButtonLinkTest.Visible = false;
            this.simpleButtonLinkTest.Click += new System.EventHandler(this.simpleButtonLinkTest_Click);
            // 
            // simpleButtonDisable
            // 
            this.simpleButtonDisable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonDisable.Location = new System.Drawing.Point(517, 6);
            this.simpleButtonDisable.LookAndFeel.SkinName = "Blue";
            this.simpleButtonDisable.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonDisable.Name = "simpleButtonDisable";
            this.simpleButtonDisable.Size = new System.Drawing.Size(115, 23);
            this.simpleButtonDisable.TabIndex = 4;
            this.simpleButtonDisable.Text = "Connect/Disconnect";
            this.simpleButtonDisable.Click += new System.EventHandler(this.simpleButtonDisable_Click);
            // 
            // simpleButtonConnect
            // 
            this.simpleButtonConnect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonConnect.Location = new System.Drawing.Point(517, 35);
            this.simpleButtonConnect.LookAndFeel.SkinName = "Blue";
            this.simpleButtonConnect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonConnect.Name = "simpleButtonConnect";
            this.simpleButtonConnect.Size = new System.Drawing.Size(115, 23);
            this.simpleButtonConnect.TabIndex = 4;
            this.simpleButtonConnect.Text = "Enable/Disable";
            this.simpleButtonConnect.Click += new System.EventHandler(this.simpleButtonConnect_Click);
            // 
            // pictureEditRadar
            // 
            this.pictureEditRadar.Location = new System.Drawing.Point(10, 28);
            this.pictureEditRadar.Name = "pictureEditRadar";
            this.pictureEditRadar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditRadar.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditRadar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pictureEditRadar.Properties.ShowMenu = false;
            this.pictureEditRadar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditRadar.Size = new System.Drawing.Size(346, 214);
            this.pictureEditRadar.StyleController = this.layoutControl1;
            this.pictureEditRadar.TabIndex = 4;
            this.pictureEditRadar.ClientSizeChanged += new System.EventHandler(this.pictureEditRadar_ClientSizeChanged);
            this.pictureEditRadar.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureEditRadar_Paint);
            // 
            // gridControlNetworks
            // 
            this.gridControlNetworks.ContextMenuStrip = this.contextMenuStripNetworks;
            this.gridControlNetworks.DataMember = "Items";
            this.gridControlNetworks.DataSource = this.networkItemsBindingSource;
            this.gridControlNetworks.Location = new System.Drawing.Point(10, 277);
            this.gridControlNetworks.LookAndFeel.SkinName = "Blue";
            this.gridControlNetworks.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControlNetworks.MainView = this.gridViewNetworks;
            this.gridControlNetworks.Name = "gridControlNetworks";
            this.gridControlNetworks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControlNetworks.Size = new System.Drawing.Size(1000, 150);
            this.gridControlNetworks.TabIndex = 6;
            this.gridControlNetworks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNetworks});
            this.gridControlNetworks.DoubleClick += new System.EventHandler(this.gridControlNetworks_DoubleClick);
            // 
            // contextMenuStripNetworks
            // 
            this.contextMenuStripNetworks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.locateToolStripMenuItem,
            this.connectToolStripMenuItem});
            this.contextMenuStripNetworks.Name = "contextMenuStripNetworks";
            this.contextMenuStripNetworks.Size = new System.Drawing.Size(126, 48);
            // 
            // locateToolStripMenuItem
            // 
            this.locateToolStripMenuItem.Name = "locateToolStripMenuItem";
            this.locateToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.locateToolStripMenuItem.Text = "Locate";
            this.locateToolStripMenuItem.Click += new System.EventHandler(this.locateToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // networkItemsBindingSource
            // 
            this.networkItemsBindingSource.DataSource = typeof(NetworkItems);
            // 
            // gridViewNetworks
            // 
            this.gridViewNetworks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAdapterName,
            this.colSsid,
            this.colRssi,
            this.colNetworkType,
            this.colDefaultEncryption,
            this.colDefaultAuth,
            this.colVendorBssid,
            this.colBssid,
            this.colChannel,
            this.colFrequency,
            this.colNetworkMode,
            this.colCharted});
            this.gridViewNetworks.GridControl = this.gridControlNetworks;
            this.gridViewNetworks.GroupCount = 1;
            this.gridViewNetworks.Name = "gridViewNetworks";
            this.gridViewNetworks.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewNetworks.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAdapterName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewNetworks.CustomDrawGroupPanel += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewNetworks_CustomDrawGroupPanel);
            this.gridViewNetworks.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewNetworks_CustomDrawRowIndicator);
            this.gridViewNetworks.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewNetworks_CustomDrawCell);
            this.gridViewNetworks.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewNetworks_CustomColumnSort);
            this.gridViewNetworks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewNetworks_MouseUp);
            // 
            // colAdapterName
            // 
            this.colAdapterName.Caption = "Adapter Name";
            this.colAdapterName.CustomizationCaption = "Adapter Name";
            this.colAdapterName.FieldName = "AdapterName";
            this.colAdapterName.Name = "colAdapterName";
            this.colAdapterName.OptionsColumn.AllowEdit = false;
            // 
            // colSsid
            // 
            this.colSsid.Caption = "SSID";
            this.colSsid.CustomizationCaption = "SSID";
            this.colSsid.FieldName = "Ssid";
            this.colSsid.Name = "colSsid";
            this.colSsid.OptionsColumn.AllowEdit = false;
            this.colSsid.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colSsid.Visible = true;
            this.colSsid.VisibleIndex = 0;
            // 
            // colRssi
            // 
            this.colRssi.Caption = "Signal";
            this.colRssi.CustomizationCaption = "Signal";
            this.colRssi.FieldName = "Rssi";
            this.colRssi.Name = "colRssi";
            this.colRssi.OptionsColumn.AllowEdit = false;
            this.colRssi.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colRssi.Visible = true;
            this.colRssi.VisibleIndex = 1;
            // 
            // colNetworkType
            // 
            this.colNetworkType.Caption = "Network Type";
            this.colNetworkType.CustomizationCaption = "Network Type";
            this.colNetworkType.FieldName = "NetworkType";
            this.colNetworkType.Name = "colNetworkType";
            this.colNetworkType.OptionsColumn.AllowEdit = false;
            this.colNetworkType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colNetworkType.Visible = true;
            this.colNetworkType.VisibleIndex = 9;
            // 
            // colDefaultEncryption
            // 
            this.colDefaultEncryption.Caption = "Default Encryption";
            this.colDefaultEncryption.CustomizationCaption = "Default Encryption";
            this.colDefaultEncryption.FieldName = "DefaultEncryption";
            this.colDefaultEncryption.Name = "colDefaultEncryption";
            this.colDefaultEncryption.OptionsColumn.AllowEdit = false;
            this.colDefaultEncryption.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colDefaultEncryption.Visible = true;
            this.colDefaultEncryption.VisibleIndex = 3;
            // 
            // colDefaultAuth
            // 
            this.colDefaultAuth.Caption = "Default Auth";
            this.colDefaultAuth.CustomizationCaption = "Default Auth";
            this.colDefaultAuth.FieldName = "DefaultAuth";
            this.colDefaultAuth.Name = "colDefaultAuth";
            this.colDefaultAuth.OptionsColumn.AllowEdit = false;
            this.colDefaultAuth.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colDefaultAuth.Visible = true;
            this.colDefaultAuth.VisibleIndex = 4;
            // 
            // colVendorBssid
            // 
            this.colVendorBssid.Caption = "Vendor";
            this.colVendorBssid.CustomizationCaption = "Vendor";
            this.colVendorBssid.FieldName = "VendorBssid";
            this.colVendorBssid.Name = "colVendorBssid";
            this.colVendorBssid.OptionsColumn.AllowEdit = false;
            this.colVendorBssid.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colVendorBssid.Visible = true;
            this.colVendorBssid.VisibleIndex = 5;
            // 
            // colBssid
            // 
            this.colBssid.Caption = "BSSID";
            this.colBssid.CustomizationCaption = "BSSID";
            this.colBssid.FieldName = "Bssid";
            this.colBssid.Name = "colBssid";
            this.colBssid.OptionsColumn.AllowEdit = false;
            this.colBssid.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colBssid.Visible = true;
            this.colBssid.VisibleIndex = 6;
            // 
            // colChannel
            // 
            this.colChannel.Caption = "Channel";
            this.colChannel.CustomizationCaption = "Channel";
            this.colChannel.FieldName = "Channel";
            this.colChannel.Name = "colChannel";
            this.colChannel.OptionsColumn.AllowEdit = false;
            this.colChannel.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colChannel.Visible = true;
            this.colChannel.VisibleIndex = 7;
            // 
            // colFrequency
            // 
            this.colFrequency.Caption = "Frequency";
            this.colFrequency.CustomizationCaption = "Frequency";
            this.colFrequency.FieldName = "FrequencyS";
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.OptionsColumn.AllowEdit = false;
            this.colFrequency.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colFrequency.Visible = true;
            this.colFrequency.VisibleIndex = 8;
            // 
            // colNetworkMode
            // 
            this.colNetworkMode.Caption = "Network Mode";
            this.colNetworkMode.CustomizationCaption = "Network Mode";
            this.colNetworkMode.FieldName = "NetworkMode";
            this.colNetworkMode.Name = "colNetworkMode";
            this.colNetworkMode.OptionsColumn.AllowEdit = false;
            this.colNetworkMode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colNetworkMode.Visible = true;
            this.colNetworkMode.VisibleIndex = 2;
            // 
            // colCharted
            // 
            this.colCharted.Caption = "Graph";
            this.colCharted.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colCharted.CustomizationCaption = "Graph";
            this.colCharted.FieldName = "Charted";
            this.colCharted.Name = "colCharted";
            this.colCharted.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.colCharted.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colCharted.ToolTip = "Include in Rssi history chart";
            this.colCharted.Visible = true;
            this.colCharted.VisibleIndex = 10;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            this.repositoryItemCheckEdit1.Modified += new System.EventHandler(this.repositoryItemCheckEdit1_Modified);
            // 
            // chartControl1
            // 
            this.chartControl1.ContextMenuStrip = this.contextMenuStripChart;
            this.chartControl1.Location = new System.Drawing.Point(10, 462);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(1000, 158);
            this.chartControl1.TabIndex = 7;
            this.chartControl1.DoubleClick += new System.EventHandler(this.chartControl1_DoubleClick);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuResetChart,
            this.selectAllNetworksToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripNetworks";
            this.contextMenuStripChart.Size = new System.Drawing.Size(177, 48);
            // 
            // toolStripMenuResetChart
            // 
            this.toolStripMenuResetChart.Name = "toolStripMenuResetChart";
            this.toolStripMenuResetChart.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuResetChart.Text = "Reset Chart";
            this.toolStripMenuResetChart.Click += new System.EventHandler(this.toolStripMenuResetChart_Click);
            // 
            // selectAllNetworksToolStripMenuItem
            // 
            this.selectAllNetworksToolStripMenuItem.Name = "selectAllNetworksToolStripMenuItem";
            this.selectAllNetworksToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.selectAllNetworksToolStripMenuItem.Text = "Select All Networks";
            this.selectAllNetworksToolStripMenuItem.Click += new System.EventHandler(this.selectAllNetworksToolStripMenuItem_Click);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "layoutControlGroup1";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupDetails,
            this.layoutControlGroupRadar,
            this.layoutControlGroupMonitor,
            this.layoutControlGroupHistory});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1019, 629);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlGroupDetails
            // 
            this.layoutControlGroupDetails.CustomizationFormText = "Details";
            this.layoutControlGroupDetails.ExpandButtonVisible = true;
            this.layoutControlGroupDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroupDetails.Location = new System.Drawing.Point(0, 249);
            this.layoutControlGroupDetails.Name = "layoutControlGroupDetails";
            this.layoutControlGroupDetails.Size = new System.Drawing.Size(1017, 185);
            this.layoutControlGroupDetails.Text = "Networks";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlNetworks;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1011, 161);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupRadar
            // 
            this.layoutControlGroupRadar.AppearanceGroup.ForeColor = System.Drawing.Color.White;
            this.layoutControlGroupRadar.AppearanceGroup.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.layoutControlGroupRadar.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroupRadar.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.layoutControlGroupRadar.AppearanceItemCaption.BorderColor = System.Drawing.Color.Red;
            this.layoutControlGroupRadar.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.layoutControlGroupRadar.AppearanceItemCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.layoutControlGroupRadar.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlGroupRadar.AppearanceItemCaption.Options.UseBorderColor = true;
            this.layoutControlGroupRadar.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlGroupRadar.AppearanceTabPage.Header.BackColor = System.Drawing.Color.Lime;
            this.layoutControlGroupRadar.AppearanceTabPage.Header.ForeColor = System.Drawing.Color.Red;
            this.layoutControlGroupRadar.AppearanceTabPage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.layoutControlGroupRadar.AppearanceTabPage.Header.Options.UseBackColor = true;
            this.layoutControlGroupRadar.AppearanceTabPage.Header.Options.UseForeColor = true;
            this.layoutControlGroupRadar.AppearanceTabPage.HeaderActive.BackColor = System.Drawing.Color.Red;
            this.layoutControlGroupRadar.AppearanceTabPage.HeaderActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.layoutControlGroupRadar.AppearanceTabPage.HeaderActive.Options.UseBackColor = true;
            this.layoutControlGroupRadar.AppearanceTabPage.HeaderActive.Options.UseForeColor = true;
            this.layoutControlGroupRadar.AppearanceTabPage.PageClient.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.layoutControlGroupRadar.CustomizationFormText = "Radar";
            this.layoutControlGroupRadar.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutControlGroupRadar.ExpandButtonVisible = true;
            this.layoutControlGroupRadar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlRadar});
            this.layoutControlGroupRadar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRadar.Name = "layoutControlGroupRadar";
            this.layoutControlGroupRadar.Size = new System.Drawing.Size(363, 249);
            this.layoutControlGroupRadar.Text = "Radar";
            // 
            // layoutControlRadar
            // 
            this.layoutControlRadar.AppearanceItemCaption.BorderColor = System.Drawing.Color.Red;
            this.layoutControlRadar.AppearanceItemCaption.Options.UseBorderColor = true;
            this.layoutControlRadar.Control = this.pictureEditRadar;
            this.layoutControlRadar.CustomizationFormText = "Radar";
            this.layoutControlRadar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlRadar.Name = "layoutControlRadar";
            this.layoutControlRadar.Size = new System.Drawing.Size(357, 225);
            this.layoutControlRadar.Text = "layoutControlRadar";
            this.layoutControlRadar.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlRadar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlRadar.TextToControlDistance = 0;
            this.layoutControlRadar.TextVisible = false;
            // 
            // layoutControlGroupMonitor
            // 
            this.layoutControlGroupMonitor.CustomizationFormText = "Connection";
            this.layoutControlGroupMonitor.ExpandButtonVisible = true;
            this.layoutControlGroupMonitor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupMonitor.Location = new System.Drawing.Point(363, 0);
            this.layoutControlGroupMonitor.Name = "layoutControlGroupMonitor";
            this.layoutControlGroupMonitor.Size = new System.Drawing.Size(654, 249);
            this.layoutControlGroupMonitor.Text = "Connection";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControlAdapterDetails;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(648, 225);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupHistory
            // 
            this.layoutControlGroupHistory.CustomizationFormText = "History";
            this.layoutControlGroupHistory.ExpandButtonVisible = true;
            this.layoutControlGroupHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroupHistory.Location = new System.Drawing.Point(0, 434);
            this.layoutControlGroupHistory.Name = "layoutControlGroupHistory";
            this.layoutControlGroupHistory.Size = new System.Drawing.Size(1017, 193);
            this.layoutControlGroupHistory.Text = "History";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chartControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1011, 169);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // rssiBindingSource
            // 
            this.rssiBindingSource.DataMember = "RssiHistory";
            this.rssiBindingSource.DataSource = this.networkItemsBindingSource;
            // 
            // lookAndFeel
            // 
            this.lookAndFeel.LookAndFeel.SkinName = "Blue";
            this.lookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            // 
            // xtraGridBlending1
            // 
            this.xtraGridBlending1.GridControl = this.gridControlNetworks;
            // 
            // timerRadar
            // 
            this.timerRadar.Enabled = true;
            this.timerRadar.Interval = 30000;
            this.timerRadar.Tick += new System.EventHandler(this.timerRadar_Tick);
            // 
            // timerPoll
            // 
            this.timerPoll.Enabled = true;
            this.timerPoll.Interval = 60000;
            this.timerPoll.Tick += new System.EventHandler(this.pollTimer_Tick);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // ribbonPageGroupSettings
            // 
            this.ribbonPageGroupSettings.ItemLinks.Add(this.barButtonSettings);
            this.ribbonPageGroupSettings.KeyTip = "";
            this.ribbonPageGroupSettings.Name = "ribbonPageGroupSettings";
            this.ribbonPageGroupSettings.ShowCaptionButton = false;
            // 
            // progressBarControlLinkTest
            // 
            this.progressBarControlLinkTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControlLinkTest.Location = new System.Drawing.Point(425, 779);
            this.progressBarControlLinkTest.Name = "progressBarControlLinkTest";
            this.progressBarControlLinkTest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.progressBarControlLinkTest.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.progressBarControlLinkTest.Properties.ShowTitle = true;
            this.progressBarControlLinkTest.Size = new System.Drawing.Size(240, 18);
            this.progressBarControlLinkTest.TabIndex = 5;
            // 
            // RibbonFormMain
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 800);
            this.Controls.Add(this.progressBarControlLinkTest);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RibbonFormMain";
            this.Ribbon = this.ribbon;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Norvivia Wi-Fi Inspector";
            this.Load += new System.EventHandler(this.RibbonFormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RibbonFormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RibbonFormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAdapterDetails)).EndInit();
            this.panelControlAdapterDetails.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAddresses.ResumeLayout(false);
            this.groupBoxAddresses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRadar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNetworks)).EndInit();
            this.contextMenuStripNetworks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.networkItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNetworks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRadar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRadar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rssiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlLinkTest.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLayout;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.LookAndFeel.DefaultLookAndFeel lookAndFeel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRadar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHistory;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDetails;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCustomizeLayout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowAll;
        private DevExpress.XtraBars.BarButtonItem barButtonSettings;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PictureEdit pictureEditRadar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlRadar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRadar;
        private DevExpress.XtraEditors.PanelControl panelControlAdapterDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMonitor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDetails;
        private WifiMonitor.UserControls.XtraChartControl chartControl1;
        private DevExpress.XtraGrid.GridControl gridControlNetworks;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNetworks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Blending.XtraGridBlending xtraGridBlending1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.BindingSource networkItemsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAdapterName;
        private DevExpress.XtraGrid.Columns.GridColumn colSsid;
        private DevExpress.XtraGrid.Columns.GridColumn colRssi;
        private DevExpress.XtraGrid.Columns.GridColumn colBssid;
        private DevExpress.XtraGrid.Columns.GridColumn colVendorBssid;
        private DevExpress.XtraGrid.Columns.GridColumn colChannel;
        private DevExpress.XtraGrid.Columns.GridColumn colFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultAuth;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultEncryption;
        private DevExpress.XtraGrid.Columns.GridColumn colNetworkType;
        private DevExpress.XtraGrid.Columns.GridColumn colNetworkMode;

        private DevExpress.XtraBars.BarButtonItem barButtonGlossary;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonSpeedTest;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTests;
        private DevExpress.XtraBars.BarButtonItem barButtonLinkTest;
        private DevExpress.XtraBars.BarButtonItem barButtonQualityTest;
        private System.Windows.Forms.Timer timerRadar;
        private System.Windows.Forms.Timer timerPoll;
        private System.Windows.Forms.Label lblSSID;
        private System.Windows.Forms.Label labelSignalValue;
        private System.Windows.Forms.Label labelChannelValue;
        private System.Windows.Forms.Label labelSignal;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.Label labelBSSIDValue;
        private System.Windows.Forms.Label labelBSSID;
        private System.Windows.Forms.Label labelSSIDValue;
        private System.Diagnostics.EventLog eventLog1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLinkTest;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDisable;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConnect;
        private System.Windows.Forms.BindingSource rssiBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNetworks;
        private System.Windows.Forms.ToolStripMenuItem locateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.Label labelIPValue;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.Columns.GridColumn colCharted;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuResetChart;
        private System.Windows.Forms.Label labelDNSValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelGWValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxAddresses;
        private DevExpress.XtraBars.BarButtonItem barButtonRefreshNow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPolling;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSetup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSettings;
        private System.Windows.Forms.Label labelMacAddress;
        private System.Windows.Forms.Label labelMacAddressValue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSignalHistory;
        private System.Windows.Forms.Label labelWhatIsMyIPValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem selectAllNetworksToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonAbout;
        private DevExpress.XtraBars.BarButtonItem barButtonUserGuide;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExitLocateMode;
        private System.Windows.Forms.Label labelNetworkModeValue;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExitLocate;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlLinkTest;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportNetwork;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHistory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
