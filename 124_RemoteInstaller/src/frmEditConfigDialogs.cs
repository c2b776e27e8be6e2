/*
 * Small modal dialogs for the configuration editor, each building its controls in code in its
 * constructor. Some expose properties that the caller sets before showing the dialog and reads
 * after it closes. Others are given a configuration object and write the edits back into it from a
 * FormClosing handler, only when DialogResult is OK. Cancelling or closing the window any other
 * way leaves the object as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using RenlaNix;

namespace Remote_Installer
{
    // Small dialogs of the configuration editor (frmEditConfig).

    /// <summary>Name and mode of a new SDTI network.</summary>
    public class frmNewNetworkStorage : Form
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox cbMode = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>
        /// Builds the mode list from the enum and selects the first entry, so NetworkMode has a
        /// value even if the user changes nothing.
        /// </summary>
        public frmNewNetworkStorage()
        {
            Text = "New network";
            Size = new Size(320, 130);
            // Enum.GetValues returns one element per member, so members that share an underlying
            // value give repeated values; the Contains check keeps one list entry per distinct
            // value.
            foreach (CIPRemoteConstants.Mode mode in Enum.GetValues(typeof(CIPRemoteConstants.Mode)))
                if (!cbMode.Items.Contains(mode))
                    cbMode.Items.Add(mode);
            // With DropDownList style the user cannot clear the selection, so once this runs
            // SelectedItem stays non-null for NetworkMode to unbox.
            cbMode.SelectedIndex = 0;
            Controls.Add(cbMode);
            Controls.Add(tbName);
            Controls.Add(OkCancel.Panel(this));
        }

        /// <summary>
        /// The name is trimmed when read, so "  Net A " comes back as "Net A"; the setter stores
        /// the text as given.
        /// </summary>
        public string NetworkName { get { return tbName.Text.Trim(); } set { tbName.Text = value; } }
        /// <summary>
        /// The unboxing cast holds only because every item in cbMode was added as a Mode value.
        /// </summary>
        public CIPRemoteConstants.Mode NetworkMode { get { return (CIPRemoteConstants.Mode)cbMode.SelectedItem; } }
    }

    /// <summary>The machines (addresses) of a nearline storage cluster and its SAN postfix.</summary>
    public class frmStorageCluster : Form
    {
        /// <summary>
        /// The cluster passed to the constructor is edited in place, and only when the dialog
        /// closes with OK.
        /// </summary>
        private readonly NearlineCluster m_Cluster;
        private readonly ListBox lbEntries = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox tbAddress = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbPostfix = new TextBox { Dock = DockStyle.Top };

        public frmStorageCluster(NearlineCluster _Cluster)
        {
            m_Cluster = _Cluster;
            Text = "Storage cluster";
            Size = new Size(320, 300);
            tbPostfix.Text = _Cluster.SanNearlinePostfix;
            // The list box holds the entry objects themselves and shows them through their
            // ToString, so they can be copied back unchanged on OK.
            foreach (NearlineClusterEntry entry in _Cluster.Entries)
                lbEntries.Items.Add(entry);
            Button bAdd = new Button { Text = "Add", Dock = DockStyle.Top };
            // Text that does not parse as an IP address is silently ignored. Duplicates are not
            // checked, so adding the same address twice gives two entries.
            bAdd.Click += delegate
            {
                IPAddress address;
                if (IPAddress.TryParse(tbAddress.Text.Trim(), out address))
                    lbEntries.Items.Add(new NearlineClusterEntry(address));
            };
            Button bRemove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
            // Removes only the selected entry and does nothing when none is selected.
            bRemove.Click += delegate { if (lbEntries.SelectedItem != null) lbEntries.Items.Remove(lbEntries.SelectedItem); };
            Controls.Add(lbEntries);
            Controls.Add(bAdd);
            Controls.Add(tbAddress);
            Controls.Add(new Label { Text = "Machine address", Dock = DockStyle.Top });
            Controls.Add(tbPostfix);
            Controls.Add(new Label { Text = "SAN postfix", Dock = DockStyle.Top });
            Controls.Add(bRemove);
            Controls.Add(OkCancel.Panel(this));
            // On OK the postfix is stored trimmed and the cluster's entry list is replaced
            // wholesale by the list box contents, in list order. Entries removed in the dialog
            // therefore disappear from the cluster.
            FormClosing += delegate
            {
                if (DialogResult != DialogResult.OK)
                    return;
                m_Cluster.SanNearlinePostfix = tbPostfix.Text.Trim();
                m_Cluster.Entries.Clear();
                foreach (NearlineClusterEntry entry in lbEntries.Items)
                    m_Cluster.Entries.Add(entry);
            };
        }

        /// <summary>
        /// Returns the same object given to the constructor, updated only if the dialog closed with
        /// OK.
        /// </summary>
        public NearlineCluster NearlineCluster { get { return m_Cluster; } }
    }

    /// <summary>Read and write rights of the user groups on a nearline storage.</summary>
    public class frmNearLineAccessRights : Form
    {
        private readonly ucAccessRights ucRights = new ucAccessRights { Dock = DockStyle.Fill };

        /// <summary>
        /// The user control does the editing; the dialog only hands it the rights object and calls
        /// Save on an OK close.
        /// </summary>
        public frmNearLineAccessRights(RemoteProtocol.NearLineAccessRights _Rights)
        {
            Text = "Access rights";
            Size = new Size(360, 300);
            ucRights.NearLineAccessRights = _Rights;
            Controls.Add(ucRights);
            Controls.Add(OkCancel.Panel(this));
            // Save runs only for OK, so cancelling discards whatever was changed in the control.
            FormClosing += delegate { if (DialogResult == DialogResult.OK) ucRights.Save(); };
        }
    }

    /// <summary>Advanced parameters of an FCP target: padding to IMX50, stereo/mono, audio bits.</summary>
    public class frmFCPAdvancedParam : Form
    {
        private readonly CheckBox cbPad = new CheckBox { Text = "Pad output to IMX50", Dock = DockStyle.Top };
        /// <summary>
        /// Maximum 255, with the default minimum of 0, keeps both values in byte range, so the
        /// (byte) casts in the properties below cannot overflow.
        /// </summary>
        private readonly NumericUpDown nudStereoMono = new NumericUpDown { Dock = DockStyle.Top, Maximum = 255 };
        private readonly NumericUpDown nudAudioBits = new NumericUpDown { Dock = DockStyle.Top, Maximum = 255 };

        public frmFCPAdvancedParam()
        {
            Text = "FCP advanced parameters";
            Size = new Size(300, 200);
            Controls.Add(nudAudioBits);
            Controls.Add(new Label { Text = "Audio bits", Dock = DockStyle.Top });
            Controls.Add(nudStereoMono);
            Controls.Add(new Label { Text = "Stereo / mono", Dock = DockStyle.Top });
            Controls.Add(cbPad);
            Controls.Add(OkCancel.Panel(this));
        }

        public bool PadOutputToIMX50 { get { return cbPad.Checked; } set { cbPad.Checked = value; } }
        /// <summary>
        /// Assigning a byte to the decimal Value needs no cast; reading narrows it back, and the
        /// range keeps that exact.
        /// </summary>
        public byte FCPStereoMono { get { return (byte)nudStereoMono.Value; } set { nudStereoMono.Value = value; } }
        public byte FCPAudioBitsNumber { get { return (byte)nudAudioBits.Value; } set { nudAudioBits.Value = value; } }
    }

    /// <summary>The targets of a group target, checked in ucTargetSelection.</summary>
    public class frmTargetGroup : Form
    {
        private readonly ucTargetSelection ucTargets;

        /// <summary>
        /// The initial selection is set before the dialog is shown, and the control writes it back
        /// via Save only when the dialog closes with OK.
        /// </summary>
        public frmTargetGroup(frmEditConfig _EditConfig, int[] _SelectedTargets)
        {
            Text = "Targets of the group";
            Size = new Size(420, 400);
            ucTargets = new ucTargetSelection(_EditConfig) { Dock = DockStyle.Fill };
            ucTargets.SetSelectedTargets(_SelectedTargets);
            Controls.Add(ucTargets);
            Controls.Add(OkCancel.Panel(this));
            FormClosing += delegate { if (DialogResult == DialogResult.OK) ucTargets.Save(); };
        }

        /// <summary>IDs of the targets checked.</summary>
        public int[] SelectedTargets { get { return ucTargets.SelectedTargets; } }
    }

    /// <summary>
    /// Serial settings of a remote panel or of a VTR: the advanced group (baud rate, data bits, stop bits,
    /// parity) and, for a VTR, the basic group (name and recorder channel).
    /// </summary>
    public class frmSerialCOMSettings : Form
    {
        /// <summary>
        /// This group holds name and recorder, which only the VTR constructor fills; for a remote
        /// panel it stays empty.
        /// </summary>
        public GroupBox gbBasicSettings = new GroupBox { Text = "Basic settings", Location = new Point(12, 6), Size = new Size(250, 130) };
        public GroupBox dbAdvancedSettings = new GroupBox { Text = "Advanced settings", Location = new Point(270, 6), Size = new Size(200, 130) };
        /// <summary>
        /// The button's DialogResult closes the modal dialog with OK, and AcceptButton makes Enter
        /// do the same. There is no cancel button, so closing the window is the only way out
        /// without OK.
        /// </summary>
        public Button button1 = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(200, 147) };
        private readonly TextBox tbName = new TextBox { Location = new Point(80, 25), Width = 150 };
        private readonly ComboBox cbRecorder = new ComboBox { Location = new Point(80, 60), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Rows sit at tops 20, 47, 74 and 101, 27 pixels apart; the loop in the constructor places
        /// each label 3 pixels below its combo's top.
        /// </summary>
        private readonly ComboBox cbBaudRate = NewCombo(20, "9600", "19200", "38400", "57600", "115200");
        private readonly ComboBox cbDataBits = NewCombo(47, "7", "8");
        /// <summary>
        /// Stop bits and parity are listed by enum name, so a stored setting must match a name
        /// exactly for ShowSettings to select it.
        /// </summary>
        private readonly ComboBox cbStopBits = NewCombo(74, Enum.GetNames(typeof(System.IO.Ports.StopBits)));
        private readonly ComboBox cbParity = NewCombo(101, Enum.GetNames(typeof(System.IO.Ports.Parity)));
        /// <summary>
        /// Only one of these two fields is set, depending on the constructor used, so the caller
        /// must read the getter matching that constructor; the other field stays null.
        /// </summary>
        private readonly RemoteProtocol.VtrEntryConfig m_VtrConfig;
        private readonly RemoteProtocol.RemoteConfig m_RemoteConfig;

        /// <summary>
        /// Builds the shared layout; both configuring constructors chain here with this() before
        /// filling in values.
        /// </summary>
        public frmSerialCOMSettings()
        {
            Text = "Serial settings";
            Size = new Size(490, 210);
            gbBasicSettings.Controls.Add(new Label { Text = "Name", Location = new Point(10, 28), AutoSize = true });
            gbBasicSettings.Controls.Add(tbName);
            gbBasicSettings.Controls.Add(new Label { Text = "Recorder", Location = new Point(10, 63), AutoSize = true });
            gbBasicSettings.Controls.Add(cbRecorder);
            string[] labels = { "Baud rate", "Data bits", "Stop bits", "Parity" };
            ComboBox[] combos = { cbBaudRate, cbDataBits, cbStopBits, cbParity };
            for (int i = 0; i < combos.Length; i++)
            {
                dbAdvancedSettings.Controls.Add(new Label { Text = labels[i], Location = new Point(10, combos[i].Top + 3), AutoSize = true });
                dbAdvancedSettings.Controls.Add(combos[i]);
            }
            Controls.Add(gbBasicSettings);
            Controls.Add(dbAdvancedSettings);
            Controls.Add(button1);
            AcceptButton = button1;
        }

        /// <summary>
        /// A remote panel has only the advanced settings; the basic group keeps empty controls.
        /// </summary>
        public frmSerialCOMSettings(RemoteProtocol.RemoteConfig _Config) : this()
        {
            m_RemoteConfig = _Config;
            ShowSettings(_Config.BaudRate, _Config.DataBits, _Config.StopBits, _Config.Parity);
        }

        /// <summary>A VTR's settings; they cannot be changed while the VTR engine runs (_ReadOnly).</summary>
        public frmSerialCOMSettings(RemoteProtocol.VtrEntryConfig _Config, RemoteProtocol.ChannelInformation[] _Recorders, bool _ReadOnly) : this()
        {
            m_VtrConfig = _Config;
            tbName.Text = _Config.Name;
            // The recorder is selected only if one matches both serial number and number. If none
            // matches nothing is selected, and if several match the last one wins.
            cbRecorder.Items.AddRange(_Recorders);
            foreach (RemoteProtocol.ChannelInformation recorder in _Recorders)
                if (recorder.SerialNum == _Config.RecorderSerialNumber && recorder.Num == _Config.RecorderNumber)
                    cbRecorder.SelectedItem = recorder;
            ShowSettings(_Config.BaudRate, _Config.DataBits, _Config.StopBits, _Config.Parity);
            // Read-only mode disables both groups, but button1 stays enabled so the dialog can
            // still be closed.
            gbBasicSettings.Enabled = dbAdvancedSettings.Enabled = !_ReadOnly;
        }

        /// <summary>
        /// Static because the field initializers call it, and a field initializer cannot use
        /// instance members.
        /// </summary>
        private static ComboBox NewCombo(int _Top, params string[] _Items)
        {
            ComboBox combo = new ComboBox { Location = new Point(80, _Top), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(_Items);
            return combo;
        }

        /// <summary>
        /// A value that is not in a combo's items, or is null, leaves that combo without a
        /// selection. The getters below then fall back to the stored value, so a baud rate of
        /// "4800" survives the dialog unchanged.
        /// </summary>
        private void ShowSettings(string _BaudRate, string _DataBits, string _StopBits, string _Parity)
        {
            cbBaudRate.SelectedItem = _BaudRate;
            cbDataBits.SelectedItem = _DataBits;
            cbStopBits.SelectedItem = _StopBits;
            cbParity.SelectedItem = _Parity;
        }

        /// <summary>
        /// Writes the controls into the config object given to the constructor and returns that
        /// same object, so every read updates it again. The recorder fields change only when a
        /// recorder is selected.
        /// </summary>
        public RemoteProtocol.VtrEntryConfig GetVTRConfig
        {
            get
            {
                m_VtrConfig.Name = tbName.Text.Trim();
                RemoteProtocol.ChannelInformation recorder = cbRecorder.SelectedItem as RemoteProtocol.ChannelInformation;
                if (recorder != null)
                {
                    m_VtrConfig.RecorderSerialNumber = recorder.SerialNum;
                    m_VtrConfig.RecorderNumber = recorder.Num;
                }
                m_VtrConfig.BaudRate = (string)cbBaudRate.SelectedItem ?? m_VtrConfig.BaudRate;
                m_VtrConfig.DataBits = (string)cbDataBits.SelectedItem ?? m_VtrConfig.DataBits;
                m_VtrConfig.StopBits = (string)cbStopBits.SelectedItem ?? m_VtrConfig.StopBits;
                m_VtrConfig.Parity = (string)cbParity.SelectedItem ?? m_VtrConfig.Parity;
                return m_VtrConfig;
            }
        }

        /// <summary>
        /// Same write-back as GetVTRConfig, limited to the four serial settings, with the same
        /// fallback for combos left without a selection.
        /// </summary>
        public RemoteProtocol.RemoteConfig GetRemoteConfig
        {
            get
            {
                m_RemoteConfig.BaudRate = (string)cbBaudRate.SelectedItem ?? m_RemoteConfig.BaudRate;
                m_RemoteConfig.DataBits = (string)cbDataBits.SelectedItem ?? m_RemoteConfig.DataBits;
                m_RemoteConfig.StopBits = (string)cbStopBits.SelectedItem ?? m_RemoteConfig.StopBits;
                m_RemoteConfig.Parity = (string)cbParity.SelectedItem ?? m_RemoteConfig.Parity;
                return m_RemoteConfig;
            }
        }
    }

    /// <summary>Name, description and encoder settings (XML) of a lo-res profile.</summary>
    public class frmNewProfileEncoder : Form
    {
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbDescription = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox tbXml = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };

        /// <summary>_Editable: the profile may be changed (otherwise it is only shown).</summary>
        public frmNewProfileEncoder(bool _Editable) : this(_Editable, -1) { }

        public frmNewProfileEncoder(bool _Editable, int _ProfileID)
        {
            Text = _ProfileID == -1 ? "New lo-res profile" : "Lo-res profile " + _ProfileID;
            Size = new Size(480, 420);
            // One flag sets all three boxes, so a shown profile can be read and scrolled but not
            // changed.
            tbName.ReadOnly = tbDescription.ReadOnly = tbXml.ReadOnly = !_Editable;
            Controls.Add(tbXml);
            Controls.Add(new Label { Text = "Encoder settings (XML)", Dock = DockStyle.Top });
            Controls.Add(tbDescription);
            Controls.Add(new Label { Text = "Description", Dock = DockStyle.Top });
            Controls.Add(tbName);
            Controls.Add(new Label { Text = "Name", Dock = DockStyle.Top });
            Controls.Add(OkCancel.Panel(this));
        }

        public string ProfileName { get { return tbName.Text.Trim(); } set { tbName.Text = value; } }
        public string ProfileDescr { get { return tbDescription.Text.Trim(); } set { tbDescription.Text = value; } }
        /// <summary>
        /// Unlike name and description, the XML is returned untrimmed, exactly as typed.
        /// </summary>
        public string ProfileXml { get { return tbXml.Text; } set { tbXml.Text = value; } }
    }

    /// <summary>Picks the lo-res profiles to delete or export; the profiles in use (_UsedProfiles) cannot be deleted.</summary>
    public class frmDelExpProfile : Form
    {
        /// <summary>
        /// CheckOnClick makes a single click toggle a profile's check box.
        /// </summary>
        private readonly CheckedListBox clbProfiles = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        /// <summary>
        /// An empty list of used profiles means no profile is held back, even in Delete mode.
        /// </summary>
        public frmDelExpProfile(frmEditConfig _EditConfig, frmEditConfig.ActionMode _Mode) : this(_EditConfig, _Mode, new System.Collections.ArrayList()) { }

        public frmDelExpProfile(frmEditConfig _EditConfig, frmEditConfig.ActionMode _Mode, System.Collections.ArrayList _UsedProfiles)
        {
            // The title uses the enum member's name, so Delete mode reads "Delete lo-res
            // profiles".
            Text = _Mode + " lo-res profiles";
            Size = new Size(320, 360);
            // Only Delete mode filters: a profile whose ID is in _UsedProfiles is not listed.
            // ArrayList.Contains compares with Equals, so the used IDs must be boxed as the same
            // type as profile.ID to match.
            foreach (LoResProfile profile in _EditConfig.LoResProfiles)
                if (_Mode != frmEditConfig.ActionMode.Delete || !_UsedProfiles.Contains(profile.ID))
                    clbProfiles.Items.Add(profile);
            Controls.Add(clbProfiles);
            Controls.Add(OkCancel.Panel(this));
        }

        /// <summary>IDs of the profiles checked.</summary>
        public List<int> ProfileIds
        {
            get
            {
                List<int> ids = new List<int>();
                // IDs come back in list order and are gathered anew from the current checks on
                // every read.
                foreach (LoResProfile profile in clbProfiles.CheckedItems)
                    ids.Add(profile.ID);
                return ids;
            }
        }
    }

    /// <summary>The characteristics of a scheduler job: a value per characteristic of its job type.</summary>
    public class frmEditJobCaract : Form
    {
        private readonly DataGridView gridCaracts = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        /// <summary>
        /// The job whose characteristics are shown; SaveCaracts changes its characteristics list in
        /// place.
        /// </summary>
        private Job m_Job;

        public frmEditJobCaract(bool _ReadOnly)
        {
            Text = "Job characteristics";
            Size = new Size(480, 320);
            gridCaracts.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Characteristic", ReadOnly = true, Width = 180 });
            // The first column always stays read-only; only the value column follows _ReadOnly.
            gridCaracts.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Value", ReadOnly = _ReadOnly, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Controls.Add(gridCaracts);
            Controls.Add(OkCancel.Panel(this));
            // The values are saved only on an OK close; cancelling leaves the job untouched.
            FormClosing += delegate { if (DialogResult == DialogResult.OK) SaveCaracts(); };
        }

        public System.ComponentModel.BindingList<JobType> JobTypes { get; set; }
        /// <summary>
        /// Optional: when null, SaveCaracts stores every value as plain text.
        /// </summary>
        internal FilterBindingList<EvnetroStudio> EvnetroStudios { get; set; }

        /// <summary>The job edited: one row per characteristic of its type, with the job's value if it has one.</summary>
        public Job Job
        {
            get { return m_Job; }
            set
            {
                m_Job = value;
                gridCaracts.Rows.Clear();
                // For each characteristic of the job type, the row shows the job's own value, else
                // the type default, else an empty string. A job value of 5 shows "5", and a
                // missing value with a null default shows "".
                foreach (JobTypeCaract typeCaract in value.Type.Caracts)
                {
                    JobCaract caract = value.Caracts.Find(c => c.Caract.ID == typeCaract.ID);
                    object shown = caract != null ? caract.Value : typeCaract.Default;
                    // Rows.Add returns the new row's index, which is used at once to set that
                    // row's Tag.
                    gridCaracts.Rows[gridCaracts.Rows.Add(typeCaract.Key, shown == null ? "" : shown.ToString())].Tag = typeCaract;
                }
            }
        }

        /// <summary>The values typed become the job's characteristics (a studio by its name, when one has that name).</summary>
        private void SaveCaracts()
        {
            // EndEdit commits a cell still being edited, so the text typed last is in
            // Cells[1].Value before the loop reads it.
            gridCaracts.EndEdit();
            foreach (DataGridViewRow row in gridCaracts.Rows)
            {
                JobTypeCaract typeCaract = (JobTypeCaract)row.Tag;
                // A cell left empty is saved as an empty string, not null.
                object value = (string)row.Cells[1].Value ?? "";
                // If a studio's name equals the text, the studio object is stored in place of the
                // string; if several share the name, the last one wins.
                if (EvnetroStudios != null)
                    foreach (EvnetroStudio studio in EvnetroStudios)
                        if (studio.Name == (string)value)
                            value = studio;
                // A characteristic the job lacks is created and marked Inserted. An existing one
                // whose value differs is updated and marked Modified only if it was Unmodified, so
                // an Inserted one keeps that status.
                JobCaract caract = m_Job.Caracts.Find(c => c.Caract.ID == typeCaract.ID);
                if (caract == null)
                {
                    caract = new JobCaract(m_Job.ID, typeCaract.ID, value) { Caract = typeCaract };
                    caract.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                    m_Job.Caracts.Add(caract);
                }
                else if (!object.Equals(caract.Value, value))
                {
                    caract.Value = value;
                    if (caract.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                        caract.Status = ObjectStatusInfo.ObjectStatus.Modified;
                }
            }
        }
    }

    /// <summary>
    /// The USB matrix of the routing: the logical number of each physical AVH port. It cannot be changed
    /// while a service that uses it runs.
    /// </summary>
    public class frmUsbMatrice : Form
    {
        private readonly DataGridView gridMatrix = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        /// <summary>
        /// Replaced by a new object on an OK close; the object passed to the setter is not written
        /// into.
        /// </summary>
        private RemoteProtocol.RoutageConfig m_RoutageConfig;

        public frmUsbMatrice(bool _ServicesRunning)
        {
            Text = "USB matrix";
            Size = new Size(300, 240);
            gridMatrix.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Physical port", ReadOnly = true });
            // While services run, the logical column is read-only, so the dialog only shows the
            // matrix.
            gridMatrix.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Logical port", ReadOnly = _ServicesRunning });
            Controls.Add(gridMatrix);
            Controls.Add(OkCancel.Panel(this));
            // Every row must hold a number from 0 to 255. A cell like "300" or an empty one
            // cancels the close and keeps the dialog open. Edits go into the object returned by
            // Clone, which replaces m_RoutageConfig only after every row parses.
            FormClosing += delegate (object s, FormClosingEventArgs e)
            {
                if (DialogResult != DialogResult.OK)
                    return;
                gridMatrix.EndEdit();
                RemoteProtocol.RoutageConfig edited = m_RoutageConfig.Clone();
                for (int i = 0; i < gridMatrix.Rows.Count; i++)
                {
                    byte logical;
                    if (!byte.TryParse(Convert.ToString(gridMatrix[1, i].Value), out logical))
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Row i maps to array index i because the setter added the rows in array
                    // order.
                    edited.MatricePhysicalToLogical[i] = logical;
                }
                m_RoutageConfig = edited;
            };
        }

        public RemoteProtocol.RoutageConfig RoutageConfig
        {
            get { return m_RoutageConfig; }
            // The physical port is shown 1-based, so array element 0 appears as port 1; each row
            // holds that element's logical number.
            set
            {
                m_RoutageConfig = value;
                gridMatrix.Rows.Clear();
                for (int i = 0; i < value.MatricePhysicalToLogical.Length; i++)
                    gridMatrix.Rows.Add(i + 1, value.MatricePhysicalToLogical[i]);
            }
        }
    }
}
