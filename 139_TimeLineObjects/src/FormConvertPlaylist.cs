/*
 * Runs a dialog that gathers the settings for putting a playlist online as a timeline: name, var
 * ID, destination storage, LSM/ID text, audio configuration, timecode track, destination bins and
 * whether the original playlist is kept. The constructors store the caller's values, and Load
 * fills the storage list, audio-configuration labels and send-to tree from them. Picking a storage
 * in the list, or typing a number into tbLsmID, keeps the two in step and turns the OK button on
 * or off. btnOK_Click copies the control state back into the fields, where the caller reads it
 * through the public properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using JallaDex;
using RenlaNix;

using CIpRemoteDb;

using IpdConnection;
using IpdDataObject;

using CLog = Log.CLog;

using LorviDor;

using UserManager;

using JalreDor;
using LorviDor.IpdMaskedColumn;
using IPClipManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    /// <summary>
    /// Main interface use when the user want to make a playlist online
    /// </summary>
    public partial class FormConvertPlaylist : IpdForm
    {
        #region Properties

        /// <summary>
        /// Filled in Load in the same order as listBox1's entries, so a list index is also an index
        /// into this list; SelectedStorage and listBox1_SelectedIndexChanged depend on that match.
        /// </summary>
        private List<Storage> m_storages = new List<Storage>();

        /// <summary>
        /// get the SelectedStorage
        /// </summary>
        public Storage SelectedStorage
        {
            get
            {
                // A SelectedIndex of -1 (no selection) gives null rather than an out-of-range
                // lookup.
                if (listBox1.SelectedIndex >= 0)
                    return m_storages[listBox1.SelectedIndex];
                else
                    return null;
            }
        }

        /// <summary>
        /// Created in InitTree and placed inside gbSendTo at run time; btnOK_Click reads its
        /// SelectedItems to build SelectedBins.
        /// </summary>
        private IPClipManager.SendToList sendToList;

        /// <summary>
        /// Storage number the playlist currently lives on; used to pre-select the storage, pre-fill
        /// tbLsmID, filter the list and query the audio type.
        /// </summary>
        private byte m_numUser;

        /// <summary>
        /// Set by InitConfigurations from the database when the query succeeds, otherwise kept as
        /// is (0 by default); the value 4 selects the CONFIG_4REC_ labels and results, any other
        /// value the CONFIG_8REC_ ones.
        /// </summary>
        private byte m_AudioType;

        /// <summary>
        /// get or set the audio type of the destination storage
        /// </summary>
        public byte AudioType
        {
            get { return m_AudioType; }
            set { m_AudioType = value; }
        }

        /// <summary>
        /// Written only in btnOK_Click from the checked radio button together with m_AudioType.
        /// </summary>
        private TimeLineConstants.AudioConfiguration m_audioConfiguration;

        /// <summary>
        /// get or set the Audio configuration
        /// </summary>
        public TimeLineConstants.AudioConfiguration AudioConfiguration
        {
            get
            {
                return m_audioConfiguration;
            }
            set
            {
                m_audioConfiguration = value;
            }
        }

        private string m_TimelineName;

        /// <summary>
        /// get or set the name of the Playlist
        /// </summary>
        public string TimelineName
        {
            get{return m_TimelineName;}
            set{m_TimelineName = value;}
        }

        private string m_VarID;

        /// <summary>
        /// get or set the variable ID of the Timeline
        /// </summary>
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }

        /// <summary>
        /// Filled in btnOK_Click from the first two characters of tbLsmID, and only when they are
        /// not blank; otherwise it keeps its earlier value.
        /// </summary>
        private byte m_LsmID;

        /// <summary>
        /// get or set the LsmId of the Storage whish all content will be copied
        /// </summary>
        public byte LsmID
        {
            get { return m_LsmID; }
            set { m_LsmID = value; }
        }

        /// <summary>
        /// Inverse of cbDeleteOriginal once OK is clicked: a checked box gives false.
        /// </summary>
        private bool m_keepOriginal;

        /// <summary>
        /// get or set If you want to keep the original Playlist
        /// </summary>
        public bool KeepOriginal
        {
            get { return m_keepOriginal; }
            set { m_keepOriginal = value; }
        }

        /// <summary>
        /// Rebuilt on OK from the tree's selected items; remains null if OK was never processed.
        /// </summary>
        private List<int> m_selectedBins;

        /// <summary>
        /// get or set the list of the dest Bins
        /// </summary>
        public List<int> SelectedBins
        {
            get { return m_selectedBins; }
            set { m_selectedBins = value; }
        }


        /// <summary>
        /// Copied from the timecode control on OK.
        /// </summary>
        private TimeCode m_TcTrack;

        /// <summary>
        /// get or set the Timecode
        /// </summary>
        public TimeCode TcTrack
        {
            get { return m_TcTrack; }
            set { m_TcTrack = value; }
        }

        /// <summary>
        /// When true, Load disables the storage list after pre-selecting, so the user cannot change
        /// the destination storage through the list.
        /// </summary>
        private bool m_lockList;

        /// <summary>
        /// When true, InitConfigurations disables one more radio button: rbConfig3 if m_AudioType
        /// is 4, otherwise rbConfig4.
        /// </summary>
        private bool m_E2AMode;

        /// <summary>
        /// Passed to the rights check in Load; stays 0 when a constructor without the playlist ID
        /// is used.
        /// </summary>
        private int m_PlaylistID;

        /// <summary>
        /// Each longer constructor chains to the next shorter one and then stores its extra
        /// argument, so the four-argument constructor always runs first and builds the controls.
        /// </summary>
        public FormConvertPlaylist(byte _numUser, string _name, string _varID, bool _keepOriginal, bool _lockList, bool _E2AMode, int _playlistID)
            : this(_numUser, _name, _varID, _keepOriginal, _lockList, _E2AMode)
        {
            m_PlaylistID = _playlistID;
        }
        public FormConvertPlaylist(byte _numUser, string _name, string _varID, bool _keepOriginal, bool _lockList, bool _E2AMode)
            : this(_numUser, _name, _varID, _keepOriginal, _lockList)
        {
            m_E2AMode = _E2AMode;
        }
        public FormConvertPlaylist(byte _numUser, string _name, string _varID, bool _keepOriginal, bool _lockList)
            : this(_numUser, _name, _varID, _keepOriginal)
        {
            m_lockList = _lockList;
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor of this object
        /// </summary>
        /// <param name="_numUser">number of the storage the current playlist is saved on</param>
        /// <param name="_name">name of the playlist</param>
        /// <param name="_varID">variable ID of the timeline</param>
        /// <param name="_keepOriginal">if we have to keep the original playlist</param>
        public FormConvertPlaylist(byte _numUser, string _name,string _varID, bool _keepOriginal)
        {
            // Controls must exist before colours and texts are applied; the radio labels set here
            // are later replaced by InitConfigurations during Load.
            InitializeComponent();

            ChangeColors();
            ChangeLanguage();
            
            // The var ID is shown but not editable, so btnOK_Click reads back the value passed in
            // (trimmed).
            tbVarID.ReadOnly = true;
            tbVarID.Enabled = false;

            m_TimelineName = _name;

            m_numUser = _numUser;

            m_VarID = _varID;

            m_keepOriginal = _keepOriginal;

            tcTimeline.Value.TOD.Value.SetIRQ(0);
        }

        #endregion Constructor

        #region Load

        /// <summary>
        /// called when the form is loaded
        /// </summary>
        /// <param name="sender">form</param>
        /// <param name="e">form load params</param>
        private void FormSelectXT_Load(object sender, EventArgs e)
        {
            try
            {
                // OK starts disabled; it gets enabled once a storage is selected and the name is
                // not blank, which can already happen inside the loop below when the current
                // storage is pre-selected.
                btOK.Enabled = false;

                // The name is set before the list is filled because the selection handler checks
                // tbName.Text to decide whether OK is enabled.
                tbName.Text = m_TimelineName.Trim();
                tbVarID.Text = m_VarID.Trim();

                // Without the CONVERT_PLAYLIST right the box is unchecked and disabled, so the
                // original is kept; with the right, it starts checked only when the caller did not
                // ask to keep the original.
                if (m_keepOriginal || !UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.CONVERT_PLAYLIST,m_PlaylistID))
                {
                    cbDeleteOriginal.Checked = false;
                    if (!UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.CONVERT_PLAYLIST, m_PlaylistID))
                        cbDeleteOriginal.Enabled = false;

                }
                else
                    cbDeleteOriginal.Checked = true;

                // A storage number of 0 leaves tbLsmID empty.
                if (m_numUser != 0)
                {
                    // The storage number goes into the last two characters after two spaces: 5
                    // gives "  05", 12 gives "  12"; the first two characters stay blank.
                    if (m_numUser < 10)
                        tbLsmID.Text = "  0" + m_numUser.ToString();
                    else
                        tbLsmID.Text = "  " + m_numUser.ToString();
                }

                listBox1.Items.Clear();

                // A new list is assigned so entries from a previous Load cannot shift the index
                // alignment with listBox1.
                m_storages = new List<Storage>();

                
                // charger toutes les cartes LSM
                foreach (Storage storage in SdtiNetworkClient.Instance.getAllLsmRecords(-1))
                {
                    // A storage is listed only if it is a SOURCE, operational, not an archive
                    // machine, not SDTI-only, in PLAYOUT mode, and either has a non-zero
                    // NumMachineSDTI or is the current storage itself.
                    if (storage.Type.Value != CIPRemoteConstants.StorageType.SOURCE)
                        continue;
                    if (storage.State.Value != CIPRemoteConstants.StorageState.OPERATIONNAL)
                        continue;
                    if (storage.TypeMachine.Value == RenlaNix.CIPRemoteConstants.TypeMachine.ARCHIVE_MACHINE)
                        continue;
                    if (storage.AccessOnlyViaSDTI.Value != 0)
                        continue;
                    if (storage.Mode.Value != RenlaNix.CIPRemoteConstants.Mode.PLAYOUT)
                        continue;
                    if (storage.NumMachineSDTI.Value == 0 && storage.NumUser != m_numUser)
                        continue;

                    // Added to m_storages before the list entry so that the SelectedIndexChanged
                    // raised by the selection just below finds the storage at the same index.
                    m_storages.Add(storage);
                    // Entry text is the storage number padded to two digits, an underscore and the
                    // name, e.g. storage 7 named "A" gives "07_A"; the tbLsmID handlers match on
                    // those first two characters.
                    int iNewIndex = listBox1.Items.Add(storage.NumUser.Value.ToString("00") + "_" + storage.Name.Value);
                    // Selecting the current storage raises listBox1_SelectedIndexChanged, which
                    // rewrites tbLsmID and may enable OK.
                    if (m_numUser == storage.NumUser.Value)
                    {
                        listBox1.SelectedIndex = iNewIndex;
                    }
                }
                listBox1.Tag = m_storages;
                if (m_lockList)
                    listBox1.Enabled = false;
                // Runs after ChangeLanguage (called in the constructor), so its audio labels
                // replace the generic "Configuration" texts.
                InitConfigurations();
                InitTree();
                tbName.Select();

			}
			catch (Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
			}
        }

        /// <summary>
        /// make a request to have the current storage
        /// </summary>
        private void InitConfigurations()
        {
            // The query uses m_numUser, the original storage, not the storage later picked in the
            // list.
            using (IpdConnection.IpdConnection con = new IpdConnection.IpdConnection("FormConvertPlaylis -  InitConfigurations", m_LogType))
            {
                try
                {
                    string sSql = "Select AudioType from Storage where NumUser = @1 and State = @2";

                    object result = null;
                    // m_AudioType changes only when Scalar returns OK and a value; on failure or
                    // no row it keeps its previous value.
                    if (con.pIpRemoteDb.Scalar(ref result, sSql, new object[] { m_numUser, RenlaNix.CIPRemoteConstants.StorageState.OPERATIONNAL }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && result != null)
                        m_AudioType = Convert.ToByte(result);


                    if (m_AudioType == 4)
                    {
                        rbConfig1.Text = "1 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACK")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 4 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        rbConfig2.Text = "2 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 2 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        rbConfig3.Text = "4 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 1 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNEL");

                        rbConfig4.Text = "4 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 2 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        // rbConfig4 is always disabled when m_AudioType is 4.
                        rbConfig4.Enabled = false;
                        if(m_E2AMode)
                            rbConfig3.Enabled = false;
                    }
                    else
                    {
                        rbConfig1.Text = "1 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACK")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 8 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        rbConfig2.Text = "2 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 4 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        rbConfig3.Text = "2 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " (6 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS") + " "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AND") + " 2 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS") + ")";

                        rbConfig4.Text = "4 " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_AUDIOTRACKS")
                                        + " " + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_OF") + " 2 "
                                        + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CREATETL_MONOCHANNELS");

                        if (m_E2AMode)
                            rbConfig4.Enabled = false;
                    }
                    // rbConfig2 is the default choice in both cases, including when the query
                    // failed.
                    rbConfig2.Checked = true;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// draw tree of Sendto
        /// </summary>
        private void InitTree()
        {
            try
            {
                // The tree is built only at run time; in the designer sendToList stays null.
                if (!base.DesignMode)
                {
                    sendToList = new IPClipManager.SendToList();
                    // Only bins are displayed, matching btnOK_Click, which keeps only Bin items.
                    sendToList.DisplayArchive = false;
                    sendToList.DisplayBin = true;
                    sendToList.DisplayNearline = false;
                    sendToList.DisplayPlaylist = false;
                    sendToList.DisplayTarget = false;
                    sendToList.DisplayXT = false;
                    sendToList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
                    sendToList.ImageIndex = 0;
                    sendToList.Indent = 15;
                    sendToList.Location = new System.Drawing.Point(6, 19);
                    sendToList.Scrollable = true;
                    sendToList.Name = "sendToList";
                    sendToList.Dock = System.Windows.Forms.DockStyle.Fill;
                    // With AutoRefresh off, the contents come only from the explicit RefreshList
                    // call below.
                    sendToList.AutoRefresh = false;

                    sendToList.BackColor = System.Drawing.Color.DarkGray;
                    gbSendTo.Controls.Add(sendToList);

                    TreeNode node = new TreeNode(JallaDex.JallaDex.RessourceManager.GetString("VTR_DEFAULT_ARCHIVE"), 5, 5);
                    TreeNode node2 = new TreeNode(JallaDex.JallaDex.RessourceManager.GetString("SCHEDULER_BIN"));

                    node.ImageIndex = 5;
                    node.Name = "";
                    node.SelectedImageIndex = 5;
                    node.Text = JallaDex.JallaDex.RessourceManager.GetString("VTR_DEFAULT_ARCHIVE");
                    node2.ImageIndex = 0;
                    node2.Name = "";
                    node2.Text = JallaDex.JallaDex.RessourceManager.GetString("SCHEDULER_BIN");
                    sendToList.Nodes.AddRange(new TreeNode[] { node, node2 });
                    sendToList.SelectedImageIndex = 0;
                    // Starts with an empty selection, so SelectedBins is empty unless the user
                    // picks bins.
                    sendToList.SelectedItems = new SendToList.TreeItem[0];
                    sendToList.Size = new System.Drawing.Size(173, 160);
                    sendToList.TabIndex = 0;
                    
                    // Fills the tree after the placeholder nodes are added; the tree is then shown
                    // collapsed.
                    sendToList.RefreshList(true);
                    sendToList.CollapseAll();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Load

        #region Methodes

        /// <summary>
        /// set the graphic properties of all the controls
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Applies the shared colour scheme to the whole form; failures are logged and the
                // form keeps its designer colours.
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// update the language properties
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Both Text and TextButton are set because the IpdButton properties are kept apart
                // in the designer code as well.
                btOK.Text = btOK.TextButton = JallaDex.JallaDex.RessourceManager.GetString("OK");
                btCancel.Text = btCancel.TextButton = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");

                label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_TLNAME") + " :";
                label3.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_DESTLSMID") + " :";
                
                gbSendTo.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_SENDTO");
                
                groupBox2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_CONFIG");
                // These labels are temporary: InitConfigurations overwrites all four during Load.
                rbConfig4.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_CONFIG") + "4";
                rbConfig3.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_CONFIG") + "3";
                rbConfig2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_CONFIG") + "2";
                rbConfig1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_CONFIG") + "1";

                label4.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_TCTRACK") + " :";

                this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_MAKEONLINE");


                lblVarID.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_TLVARID") + " :";

                cbDeleteOriginal.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMCONVPL_DELETE_ORIGINAL_PL");

                lbSelXT.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_SELXT_LABEL");

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Events
        
		/// <summary>
		/// called when the user click on the OK button
		/// </summary>
		/// <param name="sender">button</param>
		/// <param name="e">click params</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
            try
            {
                try
                {
                    // Name and var ID are copied trimmed, so surrounding spaces never reach the
                    // caller.
                    m_TimelineName = tbName.Text.Trim();
                    m_VarID = tbVarID.Text.Trim();

                    if (cbDeleteOriginal.Checked)
                        m_keepOriginal = false;
                    else
                        m_keepOriginal = true;

                    // Only the first two characters are read here. With the Load value "  05" they
                    // are blank and m_LsmID is left unchanged; with "0312" it becomes 3. A text
                    // shorter than two characters throws, is logged, and the form still closes.
                    if (tbLsmID.Text.Substring(0, 2).Trim() != "")
                        m_LsmID = Convert.ToByte(tbLsmID.Text.Substring(0, 2));
                    
                    // Set before the bins and audio settings are read; if a later step throws, the
                    // result is still OK and those fields keep earlier values.
                    this.DialogResult = DialogResult.OK;

                    m_selectedBins = new List<int>();
                    foreach (SendToList.TreeItem item in sendToList.SelectedItems)
                    {
                        // Only real bin items count; an ID of -1 is skipped.
                        if (item.ID != -1 && item.Type == SendToList.TreeItemType.Bin)
                            m_selectedBins.Add(item.ID);
                    }

                    // Selection by checked button and audio type. Example: rbConfig3 with
                    // m_AudioType 4 gives CONFIG_4REC_4_TRACK_1_MONO, with any other value
                    // CONFIG_8REC_2_TRACK_62_MONO. The final else also covers the case where no
                    // button is checked.
                    if (rbConfig1.Checked)
                        if (m_AudioType == 4)
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_4REC_1_TRACK_4_MONO;
                        else
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_8REC_1_TRACK_8_MONO;
                    else if (rbConfig2.Checked)
                        if (m_AudioType == 4)
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_4REC_2_TRACK_2_MONO;
                        else
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO;
                    else if (rbConfig3.Checked)
                        if (m_AudioType == 4)
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_1_MONO;
                        else
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_62_MONO;
                    else
                        if (m_AudioType == 4)
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_2_MONO;
                        else
                            m_audioConfiguration = TimeLineConstants.AudioConfiguration.CONFIG_8REC_4_TRACK_2_MONO;

                    // The track timecode is taken from the TOD part of the control value.
                    m_TcTrack = tcTimeline.Value.TOD.Value;

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                // Outside the inner try, so the dialog closes even when reading the controls
                // failed.
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// called when the user click on the Cancel button
		/// </summary>
		/// <param name="sender">button</param>
		/// <param name="e">click params</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
            try
            {
                // The result is set explicitly before closing, which gives the caller Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// called when the form is closing
        /// </summary>
        /// <param name="sender">form</param>
        /// <param name="e">form closing params</param>
        private void FormSelectXT_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// called when the user change the name 
        /// </summary>
        /// <param name="sender">textbox</param>
        /// <param name="e">params</param>
        private void tbName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // OK follows the name alone here, so a non-blank name enables it even when no
                // storage is selected.
                if (tbName.Text != null && tbName.Text.Trim().Length > 0 )
                    btOK.Enabled = true;
                else
                    btOK.Enabled = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// called when the user change the selection int the LSM ID listbox
        /// </summary>
        /// <param name="sender">listbox</param>
        /// <param name="e">params</param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OK needs both a selected storage and a non-blank name; otherwise it is disabled.
                if (listBox1.SelectedItem != null && tbName.Text != null && tbName.Text.Trim().Length > 0)
                {
                    btOK.Enabled = true;
                    // Index lookup relies on m_storages and listBox1 having been filled in the
                    // same order.
                    Storage stor = m_storages[listBox1.SelectedIndex];
                    // Only the last two characters are replaced with the selected storage number;
                    // the first two are kept. Example: "0305" with storage 12 selected becomes
                    // "0312", an empty text becomes "  12", and a one-character "3" becomes "3
                    // 12".
                    if (tbLsmID.Text != "")
                    {
                        if (tbLsmID.Text.Length == 1)
                            tbLsmID.Text = tbLsmID.Text.Substring(0,1) + " " + stor.NumUser.Value.ToString("00");
                        else
                            tbLsmID.Text = tbLsmID.Text.Substring(0, 2) + stor.NumUser.Value.ToString("00");
                    }
                    else
                        tbLsmID.Text = "  " + stor.NumUser.Value.ToString("00");
                }
                else
                    btOK.Enabled = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// called when the user presses Return in the LSMID textbox
        /// </summary>
        /// <param name="sender">textbox</param>
        /// <param name="e">params</param>
        private void tbLsmID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Characters 2–3 hold the storage number. With more than three characters and
                    // a non-blank number the list is searched; otherwise the selection is cleared
                    // and OK disabled.
                    if (tbLsmID.Text.Length > 3 && tbLsmID.Text.Substring(2, 2).Trim() != "")
                    {
                        // The result is not kept; non-digit characters throw here, the catch logs
                        // the exception and the list is left as it was.
                        Convert.ToByte(tbLsmID.Text.Substring(2, 2));
                        if (listBox1.Items != null)
                        {
                            int cnt = 0;
                            foreach (string strLSM in listBox1.Items)
                            {
                                // Compares against the two-digit prefix of each entry, e.g. "12"
                                // matches "12_Name"; if nothing matches, the selection is left as
                                // it was.
                                if (strLSM.Substring(0, 2) == tbLsmID.Text.Substring(2, 2))
                                {
                                    listBox1.SelectedIndex = cnt;
                                    break;
                                }
                                cnt++;
                            }
                        }
                        else
                            btOK.Enabled = false;
                    }
                    else
                    {
                        // Clearing the selection also raises SelectedIndexChanged, which disables
                        // OK as well.
                        listBox1.SelectedIndex = -1;
                        btOK.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// called when the LSMID textbox lose the focus
        /// </summary>
        /// <param name="sender">textbox</param>
        /// <param name="e">params</param>
        private void tbLsmID_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same matching as on Return in tbLsmID_KeyUp, applied whenever focus leaves the
                // box, so typed numbers take effect without pressing Return.
                if (tbLsmID.Text.Length > 3 && tbLsmID.Text.Substring(2, 2).Trim() != "")
                {
                    Convert.ToByte(tbLsmID.Text.Substring(2, 2));
                    if (listBox1.Items != null)
                    {
                        int cnt = 0;
                        foreach (string strLSM in listBox1.Items)
                        {
                            if (strLSM.Substring(0, 2) == tbLsmID.Text.Substring(2, 2))
                            {
                                listBox1.SelectedIndex = cnt;
                                break;
                            }
                            cnt++;
                        }
                    }
                    else
                        btOK.Enabled = false;
                }
                else
                {
                    listBox1.SelectedIndex = -1;
                    btOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Redraws the whole form each time it becomes the active window.
        /// </summary>
        private void FormConvertPlaylist_Activated(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion Events

        /// <summary>
        /// Log category passed to every CLog call in this form.
        /// </summary>
        private static int m_LogType = 89;

    }
}
