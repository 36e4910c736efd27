/*
 * Edits and stores the monitor's settings: adapter, display units, RSSI method, sweep type, locate
 * sound and polling interval. Each setting is kept as a combo index in a SettingsData object and
 * saved as a string value under HKEY_CURRENT_USER in the key held by basePropKey, plus
 * "\Settings". LoadSettings reads the registry into SettingsData and then pushes the indices into
 * the combos. SaveSettings reads the combo indices back into SettingsData and writes them out. The
 * getters read SettingsData, not the combos, so they return the values from the last load or save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using sharpwrapi;

namespace WifiMonitor
{
    /// <summary>
    /// Summary description for Settings.
    /// </summary>
    public class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The value is read from the registry on first access, with "layout_show_all" as the
        /// default, and is cached. The setter writes to the registry at once instead of waiting for
        /// SaveSettings.
        /// </summary>
        internal string LayoutName
        {
            get {
                if (layoutName == null) {
                    layoutName = GetProperty("layoutName", "layout_show_all");
                }
                return layoutName;
            }
            set {
                layoutName = value;
                WriteProperty("layoutName", value);
            }
        }

        /// <summary>
        /// Null means the value has not been read from the registry yet.
        /// </summary>
        private string layoutName;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDisplayUnits;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRssiMethod;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRadarType;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLocateSound;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPollingInterval;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAdapter;
        private DevExpress.XtraEditors.LabelControl labelControlRSSIExplain;
        private DevExpress.XtraEditors.LabelControl labelControlDisplayUnits;

        /// <summary>
        /// Holds the last loaded or saved indices; a choice made in the combos reaches the getters
        /// only after SaveSettings.
        /// </summary>
        private SettingsData settingsData = new SettingsData();
        /// <summary>
        /// The path is relative to HKEY_CURRENT_USER, and "\Settings" is appended when values are
        /// read or written.
        /// </summary>
        private string basePropKey = @"Software\Norvivia\WifiInspector";

        /// <summary>
        /// Seconds for each polling combo index, in the same order as its seven items; index 4
        /// gives 5 seconds.
        /// </summary>
        static int[] pollTimeouts = { 1, 2, 3, 4, 5, 10, 30 };

        public SettingsForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Selects "Radar" instead of the designer's "None"; LoadSettings later replaces it
            // with the stored sweep type.
            comboBoxEditRadarType.SelectedIndex = 1; // default is Radar
        }

        #region ReloadAdapters

        private delegate void ReloadAdaptersHandler();	
        private ReloadAdaptersHandler reloadAdaptersHandler = null;
        /// <summary>
        /// Invoke runs the refresh on the thread that owns the form's handle, so this can be called
        /// from other threads. The delegate is created once and reused. Any exception, including
        /// Invoke failing when no window handle exists yet, is swallowed and the refresh is
        /// skipped.
        /// </summary>
        internal void ReloadAdapters() {
            if (reloadAdaptersHandler == null) {
                reloadAdaptersHandler = new ReloadAdaptersHandler(doReloadAdapters);
            }
            try {
                Invoke(reloadAdaptersHandler);
            }
            // we don't really care if the form is not visible, don't want  
            // the user to see any error boxes just because form is not visible
            catch (Exception) {}
        }

        /// <summary>
        /// Restores the selection by position, not by adapter name, after the list is rebuilt; no
        /// selection (-1) becomes 0.
        /// </summary>
        internal void doReloadAdapters() {
            int adapterIndex = comboBoxEditAdapter.SelectedIndex;
            if (adapterIndex < 0)
                adapterIndex = 0;
            reloadAdapterItems();
            comboBoxEditAdapter.SelectedIndex = adapterIndex;
        }

        #endregion ReloadAdapters

        /// <summary>
        /// The registry must be read first, because reloadAdapterItems uses the stored
        /// selectedAdapter. The RSSI handler is called directly so the explanation label is set
        /// without relying on the change event.
        /// </summary>
        internal void LoadSettings() {
            loadSettingsData();
            reloadAdapterItems();
            comboBoxEditAdapter.SelectedIndex = settingsData.selectedAdapter;
            comboBoxEditDisplayUnits.SelectedIndex = settingsData.displayUnits;
            comboBoxEditLocateSound.SelectedIndex = settingsData.locateSound;
            comboBoxEditRadarType.SelectedIndex = settingsData.sweepType;
            comboBoxEditRssiMethod.SelectedIndex = settingsData.rssiMethod;
            comboBoxEditRssiMethod_SelectedIndexChanged(comboBoxEditRssiMethod, EventArgs.Empty);
            comboBoxEditPollingInterval.SelectedIndex = settingsData.pollIntervalIndex;
        }
        /// <summary>
        /// The items are rebuilt only when the adapter list differs from the combo. BeginUpdate and
        /// EndUpdate wrap the batch of item changes. EditValue is set to the description at the
        /// stored adapter index.
        /// </summary>
        private void reloadAdapterItems() {
            WrapiAdapterList adapters = NetworkItems.getBuilder().AdapterList;
            if (adaptersChanged(adapters))
            {
                // 2005.12.02 changes to prevent drawing selections when there
                // is no selection ... ask don't know why it causes troubles but
                // it does ... trust me
                comboBoxEditAdapter.Properties.Items.BeginUpdate();
                comboBoxEditAdapter.Properties.Items.Clear();
                for (int i = 0; i < adapters.AdapterCount; ++i) {
                    IWrapiAdapter adap = adapters.GetAt(i);
                    comboBoxEditAdapter.Properties.Items.Add(adap.Description);
                    if (i == settingsData.selectedAdapter) {
                        comboBoxEditAdapter.EditValue = adap.Description;
                    }
                }
                comboBoxEditAdapter.Properties.Items.EndUpdate();
            }
        }
        /// <summary>
        /// A different count means the list changed; otherwise each description is compared with
        /// the combo item at the same position. Returns false only when every text and its order
        /// match.
        /// </summary>
        private bool adaptersChanged(WrapiAdapterList adapters) {
            // this doesn't seem clean - but if # of adapters_changed
            // very unlikely will have check the actual name ?
            if (adapters.AdapterCount != comboBoxEditAdapter.Properties.Items.Count) {
                return true;
            }
            for (int i = 0;i < adapters.AdapterCount; ++i) {
                IWrapiAdapter adap = adapters.GetAt(i);
                string adapDesc = adap.Description;
                if (adapDesc.CompareTo(comboBoxEditAdapter.Properties.Items[i]) !=0) {
                    return true;
                }
            }
            return false;
        }

        internal int getSelectedAdapterIndex() { return settingsData.selectedAdapter; }
        internal int getDisplayUnitsType() { return settingsData.displayUnits; }

        /// <summary>
        /// Maps the stored index in the same order as the combo items: 0 None, 1 Radar, 2 Sonar.
        /// Any other value throws ArgumentException.
        /// </summary>
        internal RadarBeamType getRadarType() {
            switch (settingsData.sweepType) {
                case 0: return RadarBeamType.None;
                case 1: return RadarBeamType.Radar;
                case 2: return RadarBeamType.Sonar;
                default:
                    throw new ArgumentException("incorrect selected index");
            }
        }
        /// <summary>
        /// For example, a stored index of 5 gives pollTimeouts[5], which is 10 seconds.
        /// </summary>
        internal int getPollTimeoutSeconds() {
            return pollTimeouts[settingsData.pollIntervalIndex];
        }


        /// <summary>
        /// Copies every combo index into settingsData and then writes all of them. LayoutName is
        /// not part of this; its setter stores it.
        /// </summary>
        internal void SaveSettings() {
            settingsData.selectedAdapter = comboBoxEditAdapter.SelectedIndex;
            settingsData.displayUnits = comboBoxEditDisplayUnits.SelectedIndex;
            settingsData.locateSound = comboBoxEditLocateSound.SelectedIndex;
            settingsData.sweepType = comboBoxEditRadarType.SelectedIndex;
            settingsData.rssiMethod = comboBoxEditRssiMethod.SelectedIndex;
            settingsData.pollIntervalIndex = comboBoxEditPollingInterval.SelectedIndex;
            saveSettingsData();
        }

        #region Form Visibility

        /// <summary>
        /// Centers the form on its owner when it is shown. For example, with the owner at X 100 and
        /// width 800, and this form 370 wide, x = 100 + (800 - 370) / 2 = 315.
        /// </summary>
        private void SettingsForm_VisibleChanged(object sender, System.EventArgs e)
        {
            if ( Visible && Owner != null ) {
                int x, y;
                System.Drawing.Point pt = Owner.Location;
                x = pt.X + (Owner.Width - this.Width)/2;
                y = Owner.Location.Y + (Owner.Height - this.Height) / 2;
                Location = new Point(x, y);
            }
        }

        #endregion Form Visibility

        #region Registry Stuff


        string BasePropKey
        {
            get
            {
                return basePropKey;
            }
            set
            {
                basePropKey = value;
            }
        }

        void WriteProperty(string name, string value)
        {
            // Registry.SetValue creates the key if it is missing and stores the text as a string
            // value.
            string keyName = string.Format(@"HKEY_CURRENT_USER\{0}\Settings", BasePropKey);
            Microsoft.Win32.Registry.SetValue(keyName, name, value);
        }

        string GetProperty(string name, string defaultValue)
        {
            string keyName = string.Format(@"HKEY_CURRENT_USER\{0}\Settings", BasePropKey);
            // Registry.GetValue returns null when the key itself is absent, and calling ToString
            // on null throws. The catch turns that case into defaultValue.
            object o = Microsoft.Win32.Registry.GetValue(keyName, name, defaultValue);
            try
            {
                return o.ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Integers are stored as text and parsed back by the int overload of GetProperty.
        /// </summary>
        void WriteProperty(string name, int value)
        {
            WriteProperty(name, value.ToString());
        }

        int GetProperty(string name, int defaultValue)
        {
            // Convert.ToInt32 throws on non-numeric or overflowing text, such as "abc", and the
            // catch returns the default instead.
            string s = GetProperty(name, defaultValue.ToString());
            try
            {
                return Convert.ToInt32(s);
            }
            catch
            {
                return defaultValue;
            }
        }

        #region settingdata stuff

        private void loadSettingsData()
        {
            // A version of 0 means no stored version yet. In that case display units are forced to
            // 1 ("dBm") and version 1 is written, so later loads read the stored DisplayUnits
            // value.
            int version = GetProperty("SettingsVersion", 0);

            if (version < 1)
            {
                settingsData.displayUnits = 1;
                WriteProperty("DisplayUnits", 1);
                version = 1;
                WriteProperty("SettingsVersion", version);
            }
            else
            {
                settingsData.displayUnits = GetProperty("DisplayUnits", 1);
            }
			
            // These defaults match the SettingsData constructor, except display units, whose
            // constructor default is 0.
            settingsData.selectedAdapter = GetProperty("SelectedAdapter", 0);
            settingsData.rssiMethod = GetProperty("RssiMethod", 1);
            settingsData.sweepType = GetProperty("SweepType", 1);
            settingsData.locateSound = GetProperty("LocateSound", 1);
            // The value name "PoolIntervalIndex" must match the one used in saveSettingsData;
            // renaming it in one place alone would stop stored intervals from loading.
            settingsData.pollIntervalIndex = GetProperty("PoolIntervalIndex", 4);
            // Reading the property forces the lazy getter to fetch the stored layout name now.
            layoutName = LayoutName;
        }
        private void saveSettingsData()
        {
            // Writing version 1 on every save makes the next load take the branch that reads
            // DisplayUnits.
            WriteProperty("SettingsVersion", 1);
            WriteProperty("SelectedAdapter", settingsData.selectedAdapter);
            WriteProperty("DisplayUnits", settingsData.displayUnits);
            WriteProperty("RssiMethod", settingsData.rssiMethod);
            WriteProperty("SweepType", settingsData.sweepType);
            WriteProperty("LocateSound", settingsData.locateSound);
            WriteProperty("PoolIntervalIndex", settingsData.pollIntervalIndex);
        }
        /// <summary>
        /// Index 0 is "Off"; any other index counts as on.
        /// </summary>
        internal bool getEnableLocateSound() {
            return settingsData.locateSound != 0;
        }

        #endregion
        #endregion Registry Stuff

        #region UI callouts

        /// <summary>
        /// Index 0 is "Classic". Any other index, including -1 for no selection, shows the text for
        /// the list of available networks.
        /// </summary>
        private void comboBoxEditRssiMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxEditRssiMethod.SelectedIndex == 0) {
                labelControlRSSIExplain.Text = "Classic RSSI from connection information";
            }
            else {
                labelControlRSSIExplain.Text = "RSSI from list of available networks";
            }
        }

        #endregion UI callouts

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The order of each combo's items defines what the stored indices mean. Reordering them
        /// changes how existing registry values and getRadarType are read.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditDisplayUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditRssiMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditRadarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditLocateSound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPollingInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAdapter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRSSIExplain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDisplayUnits = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRssiMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRadarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLocateSound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPollingInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAdapter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(61, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Display Units";
            // 
            // comboBoxEditDisplayUnits
            // 
            this.comboBoxEditDisplayUnits.EditValue = "Percent";
            this.comboBoxEditDisplayUnits.Location = new System.Drawing.Point(139, 54);
            this.comboBoxEditDisplayUnits.Name = "comboBoxEditDisplayUnits";
            this.comboBoxEditDisplayUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDisplayUnits.Properties.Items.AddRange(new object[] {
            "Percent",
            "dBm"});
            this.comboBoxEditDisplayUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDisplayUnits.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditDisplayUnits.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 98);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "RSSI Method";
            // 
            // comboBoxEditRssiMethod
            // 
            this.comboBoxEditRssiMethod.EditValue = "Classic";
            this.comboBoxEditRssiMethod.Location = new System.Drawing.Point(139, 96);
            this.comboBoxEditRssiMethod.Name = "comboBoxEditRssiMethod";
            this.comboBoxEditRssiMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRssiMethod.Properties.Items.AddRange(new object[] {
            "Classic",
            "Accurate"});
            this.comboBoxEditRssiMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRssiMethod.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditRssiMethod.TabIndex = 2;
            this.comboBoxEditRssiMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRssiMethod_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 141);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(59, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Sweep Type";
            // 
            // comboBoxEditRadarType
            // 
            this.comboBoxEditRadarType.EditValue = "None";
            this.comboBoxEditRadarType.Location = new System.Drawing.Point(139, 138);
            this.comboBoxEditRadarType.Name = "comboBoxEditRadarType";
            this.comboBoxEditRadarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRadarType.Properties.Items.AddRange(new object[] {
            "None",
            "Radar",
            "Sonar"});
            this.comboBoxEditRadarType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRadarType.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditRadarType.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 184);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Locate Sound";
            // 
            // comboBoxEditLocateSound
            // 
            this.comboBoxEditLocateSound.EditValue = "Off";
            this.comboBoxEditLocateSound.Location = new System.Drawing.Point(139, 180);
            this.comboBoxEditLocateSound.Name = "comboBoxEditLocateSound";
            this.comboBoxEditLocateSound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLocateSound.Properties.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxEditLocateSound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLocateSound.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditLocateSound.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 227);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(71, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Polling Interval";
            // 
            // comboBoxEditPollingInterval
            // 
            this.comboBoxEditPollingInterval.EditValue = " 5 seconds";
            this.comboBoxEditPollingInterval.Location = new System.Drawing.Point(139, 222);
            this.comboBoxEditPollingInterval.Name = "comboBoxEditPollingInterval";
            this.comboBoxEditPollingInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPollingInterval.Properties.Items.AddRange(new object[] {
            " 1 second",
            " 2 seconds",
            " 3 seconds",
            " 4 seconds",
            " 5 seconds",
            "10 seconds",
            "30 seconds"});
            this.comboBoxEditPollingInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPollingInterval.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditPollingInterval.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(168, 273);
            this.btnOk.LookAndFeel.SkinName = "Blue";
            this.btnOk.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 273);
            this.btnCancel.LookAndFeel.SkinName = "Blue";
            this.btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(13, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(83, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Selected Adapter";
            // 
            // comboBoxEditAdapter
            // 
            this.comboBoxEditAdapter.EditValue = " 5 seconds";
            this.comboBoxEditAdapter.Location = new System.Drawing.Point(139, 12);
            this.comboBoxEditAdapter.Name = "comboBoxEditAdapter";
            this.comboBoxEditAdapter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAdapter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAdapter.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEditAdapter.TabIndex = 2;
            // 
            // labelControlRSSIExplain
            // 
            this.labelControlRSSIExplain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControlRSSIExplain.Appearance.Options.UseFont = true;
            this.labelControlRSSIExplain.Location = new System.Drawing.Point(139, 119);
            this.labelControlRSSIExplain.Name = "labelControlRSSIExplain";
            this.labelControlRSSIExplain.Size = new System.Drawing.Size(100, 11);
            this.labelControlRSSIExplain.TabIndex = 4;
            this.labelControlRSSIExplain.Text = "labelControlRSSIExplain";
            // 
            // labelControlDisplayUnits
            // 
            this.labelControlDisplayUnits.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControlDisplayUnits.Appearance.Options.UseFont = true;
            this.labelControlDisplayUnits.Location = new System.Drawing.Point(139, 77);
            this.labelControlDisplayUnits.Name = "labelControlDisplayUnits";
            this.labelControlDisplayUnits.Size = new System.Drawing.Size(147, 11);
            this.labelControlDisplayUnits.TabIndex = 4;
            this.labelControlDisplayUnits.Text = "(0% = -100dBm 100% = -50 dBm)";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 318);
            this.Controls.Add(this.labelControlDisplayUnits);
            this.Controls.Add(this.labelControlRSSIExplain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.comboBoxEditAdapter);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.comboBoxEditPollingInterval);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.comboBoxEditLocateSound);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxEditRadarType);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEditRssiMethod);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEditDisplayUnits);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.VisibleChanged += new System.EventHandler(this.SettingsForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRssiMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRadarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLocateSound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPollingInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAdapter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Display Units combo indexes: "Percent" is 0, "dBm" 1.
        /// </summary>
        internal class NetworkSetupForm
        {
            internal class SettingsObject
            {
                internal class DisplayUnits
                {
                    internal const int Percent = 0;
                }
            }
        }
    }
    /// <summary>
    /// A plain holder for the combo indices. Each SettingsForm owns one, filled by loadSettingsData
    /// or SaveSettings.
    /// </summary>
    class SettingsData
    {
        public int selectedAdapter;
        public int displayUnits;
        public int rssiMethod;
        public int sweepType;
        public int locateSound;
        public int pollIntervalIndex;
        // 0 - None, 1 - Radar, 2 - Sonar

        internal SettingsData()
        {
			selectedAdapter = 0;
			displayUnits = 0;
			rssiMethod = 1;
			sweepType = 1;
			locateSound = 1;
			pollIntervalIndex = 4;// poll timeouts = { 1, 2, 3, 4, 5, 10, 30} - 4 means 5 sec
		}
    }

}
