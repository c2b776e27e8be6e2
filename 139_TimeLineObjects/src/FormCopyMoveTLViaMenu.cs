/*
 * Runs a dialog that picks where a timeline is copied or moved: a destination storage from a
 * filtered list, a copy type, a name, a two-part destination LSM/ID and target bins. The
 * constructor stores the caller's values, Load fills the storage list and its parallel m_storages
 * list and then calls InitTree to build the bin tree, and the handlers keep the Copy and Move
 * buttons enabled only while a storage is selected and, outside multi-selection, a non-blank name
 * is typed. On Copy or Move, beforeClose copies the control state into fields that the caller
 * reads through the public properties after the form closes, telling copy from move by Yes or No.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using LorviDor;
using IpdMaskedColumn = LorviDor.IpdMaskedColumn;
using System.Drawing;
using IPClipManager;
using CLog = Log.CLog;
using IpdTextBox = LorviDor.IpdTextBox;

namespace TimeLineObjects
{
    /// <summary>
    /// Form used to copy or move a timeline to another XT.
    /// </summary>
    public partial class FormCopyMoveTLViaMenu : IpdForm
    {
        /// <summary>
        /// Category value passed with every exception this form logs.
        /// </summary>
        private static int m_LogType = 89;
        /// <summary>
        /// Bin tree built in code by InitTree rather than by the designer; beforeClose reads its
        /// SelectedItems.
        /// </summary>
        private SendToList sendToList;
        private IpdTextBox.IpdTextBox tbName;
        private IpdButton btCopy;
        private IpdButton btCancel;
        private Label label1;
        private RadioButton rbCopyShort;
        private RadioButton rbCopyLong;
        private GroupBox groupBox1;

        /// <summary>
        /// Serial number of the storage that Load preselects; -1 keeps both action buttons disabled
        /// in the constructor.
        /// </summary>
        private int m_serialNumber;
        private byte m_numUser;
        /// <summary>
        /// Set only by beforeClose from the radio buttons, so it holds the caller's value until
        /// Copy or Move is pressed.
        /// </summary>
        private FormCopyMoveTL.copyMoveType m_copyType;
        private Label label2;
        private string m_TimelineName;
        /// <summary>
        /// Relies on m_storages and listBox1 being filled together in Load, so a list index is also
        /// a storage index.
        /// </summary>
        public Storage SelectedStorage
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, which gives null here.
                if (listBox1.SelectedIndex >= 0)
                    return m_storages[listBox1.SelectedIndex];
                else
                    return null;
            }
        }
        public FormCopyMoveTL.copyMoveType CopyType
        {
            get { return m_copyType; }
            set { m_copyType = value; }
        }

        public string TimelineName
        {
            get { return m_TimelineName; }
            set { m_TimelineName = value; }
        }

        private int m_LsmID;
        /// <summary>
        /// Filled by beforeClose from the first two characters of tbLsmID; it keeps its old value
        /// when those are blank.
        /// </summary>
        public int LsmID
        {
            get { return m_LsmID; }
            set { m_LsmID = value; }
        }

        private RadioButton rbEDLOnly;

        private List<int> m_selectedBins;
        /// <summary>
        /// Rebuilt by beforeClose with the IDs of the bin items checked in the tree; it stays unset
        /// if beforeClose fails before that step.
        /// </summary>
        public List<int> SelectedBins
        {
            get { return m_selectedBins; }
            set { m_selectedBins = value; }
        }

        /// <summary>
        /// Left at 0 unless the timeline serial is positive; Load uses it to decide which storages
        /// are listed.
        /// </summary>
        private short m_NumMachineSDTI;
        private int m_TimelineSerialNum;
        private Label label3;
        private IpdMaskedColumn.MaskedTextBoxEditingControl tbLsmID;
        private IpdButton btnMove;

        /// <summary>
        /// True when the constructor gets a zero timeline serial and an empty name; it disables the
        /// name and ID boxes and drops the name check from the button rule.
        /// </summary>
        private bool m_MultiSel;

        /// <summary>
        /// Bin that InitTree marks in the tree when it is positive.
        /// </summary>
        private int m_BinID;


        /// <summary>
        /// Parallel to listBox1.Items: entry i is the storage shown as item i.
        /// </summary>
        private List<Storage> m_storages = new List<Storage>();

        /// <summary>
        /// Constructor 
        /// </summary>
        public FormCopyMoveTLViaMenu(int _serialNumber, byte _numUser, string _name, int _timelineSerialNum, int _binID)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Any failure from here on is logged and the dialog still opens with whatever state
            // was set before it.
            try
            {
                ChangeColors();
                ChangeLanguage();

                // EDL-only is the default copy type; beforeClose maps the radio buttons back to
                // m_copyType.
                rbEDLOnly.Checked = true;
                rbCopyShort.Checked = false;
                rbCopyLong.Checked = false;

                this.m_serialNumber = _serialNumber;
                m_BinID = _binID;

                // An empty name together with a zero serial means several timelines are handled at
                // once, so no single name or ID applies.
                if (_timelineSerialNum == 0 && _name.Length == 0)
                    m_MultiSel = true;


                m_TimelineSerialNum = _timelineSerialNum;
                // The SDTI machine number is looked up only for a real timeline serial; see the
                // filter in FormSelectXT_Load.
                if (m_TimelineSerialNum > 0)
                    m_NumMachineSDTI = TimeLineDBManager.TimeLineDBMgr.getNumMachineSDTI(m_TimelineSerialNum);
                if (_name != null)
                {
                    // Trimmed and cut to 64 characters to match tbName's MaxLength, so a
                    // 70-character name keeps its first 64.
                    m_TimelineName = _name.Trim();
                    if (m_TimelineName.Length > 64)
                        m_TimelineName = m_TimelineName.Substring(0, 64);
                }
                else
                    m_TimelineName = "";

                m_numUser = _numUser;
                SelectLsmInList(_numUser);
                // Both action buttons start enabled only with a serial number other than -1 and
                // non-blank name text; the handlers below re-evaluate this rule later.
                if (_serialNumber != -1 && tbName.Text != null && tbName.Text.Trim().Length > 0)
                {
                    btCopy.Enabled = true;
                    btnMove.Enabled = true;
                }
                else
                {
                    btCopy.Enabled = false;
                    btnMove.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method used to change the colors.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Method used to change the displayed language.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Localized captions replace the designer text; IpdButton needs both Text and
                // TextButton set, and labels get " :" appended.
                Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_COPY_MOVE_WINDOW");
                this.btCopy.Text = JallaDex.JallaDex.RessourceManager.GetString("COPY");
                this.btCopy.TextButton = JallaDex.JallaDex.RessourceManager.GetString("COPY");
                this.btnMove.Text = JallaDex.JallaDex.RessourceManager.GetString("MOVE");
                this.btnMove.TextButton = JallaDex.JallaDex.RessourceManager.GetString("MOVE");
                this.btCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
                this.btCancel.TextButton = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
                this.rbCopyShort.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_EDLSHORT");
                this.rbCopyLong.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_EDLLONG");
                this.groupBox1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_COPYTYPE");
                this.rbEDLOnly.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_EDLONLY");
                label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_TLNAME") + " :";
                label3.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_DESTLSMID") + " :";
                label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_SENDTO") + " :";
                lbSelXT.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMSELECTXT_SELXT_LABEL");

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method called to load the form.
        /// </summary>
        /// <param name="sender">The object that sent the message</param>
        /// <param name="e">The parameters of the message</param>
        private void FormSelectXT_Load(object sender, EventArgs e)
        {
            try
            {


                // In multi-selection there is no single name or ID to edit, so both boxes are
                // locked.
                if (m_MultiSel)
                {
                    tbName.Enabled = false;
                    tbLsmID.Enabled = false;
                }
                // The name is set before the list is filled so that the preselection below, which
                // raises listBox1_SelectedIndexChanged, sees a non-blank name and enables the
                // buttons.
                tbName.Text = m_TimelineName.Trim();
                // The ID box is written as two blank LSM characters followed by the two-digit user
                // number, e.g. 7 gives "  07" and 12 gives "  12"; the handlers read characters
                // 0-1 as LSM and 2-3 as ID.
                if (m_numUser != 0)
                {
                    if (m_numUser < 10)
                        tbLsmID.Text = "  0" + m_numUser.ToString();
                    else
                        tbLsmID.Text = "  " + m_numUser.ToString();
                }

                // List all the available LSM
                listBox1.Items.Clear();
                // Recreated on each load so it stays aligned with the cleared list box.
                m_storages = new List<Storage>();
                int index = 0;
                int selectIndex = -1;
                bool addXt;
                foreach (Storage storage in JalreDor.SdtiNetworkClient.Instance.getAllLsmRecords(-1))
                {

                    // A storage is considered only when it is an online logical storage manager
                    // that is not FPTS, is not reachable only via SDTI and is in network
                    // configuration mode.
                    if (storage.Type.Value == RenlaNix.CIPRemoteConstants.StorageType.LogicalStorageManager
                        && storage.State.Value == RenlaNix.CIPRemoteConstants.StorageState.Online
                        && storage.TypeMachine.Value != RenlaNix.CIPRemoteConstants.TypeMachine.FPTS
                         && storage.AccessOnlyViaSDTI.Value == 0 && storage.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NetworkConfiguration)
                    {
                        // Multi-selection lists every qualifying storage; a timeline with no SDTI
                        // machine number lists only the storage whose serial equals the timeline
                        // serial; otherwise any storage with a nonzero SDTI machine number is
                        // listed.
                        addXt = false;
                        if (m_MultiSel)
                            addXt = true;
                        else if (m_NumMachineSDTI == 0)
                        {
                            if (storage.SerialNumber.Value == m_TimelineSerialNum)
                                addXt = true;
                        }
                        else
                        {
                            if (storage.NumMachineSDTI.Value != 0)
                                addXt = true;
                        }

                        if (addXt)
                        {
                            m_storages.Add(storage);
                            listBox1.Items.Add(storage.NumUser.Value.ToString("00") + "_" + storage.Name.Value);

                            // Select the revelant XT
                            if (m_serialNumber == storage.SerialNumber.Value)
                            {
                                listBox1.SelectedIndex = index;
                                selectIndex = index;
                            }

                            index++;

                        }
                    }
                }

                // A preselected destination cannot be changed by clicking the list, though
                // tbLsmID_Leave and tbLsmID_KeyUp can still set SelectedIndex programmatically.
                if (selectIndex != -1)
                    listBox1.Enabled = false;
                
                listBox1.Tag = m_storages;

                // Init tree
                InitTree();

                // Focus to the name textbox
                tbName.Select();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Method used to Init the display of the bin treeview.
        /// </summary>
        private void InitTree()
        {
			try
			{
				// The tree is built only at run time, so the designer never creates or refreshes
				// it.
				if (!this.DesignMode)
				{
					// Only bins are shown; archive, nearline, playlist, target and XT nodes are
					// hidden.
					sendToList = new SendToList();
					sendToList.DisplayArchive = false;
					sendToList.DisplayBin = true;
					sendToList.DisplayNearline = false;
					sendToList.DisplayPlaylist = false;
					sendToList.DisplayTarget = false;
					sendToList.DisplayXT = false;
					sendToList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
					sendToList.ImageIndex = 0;
					sendToList.Indent = 5;
					sendToList.Location = new System.Drawing.Point(10, 260);
					sendToList.Scrollable = true;
					sendToList.Name = "sendToList";
					sendToList.AutoRefresh = false;
					sendToList.BackColor = Color.DarkGray;
					pnlControls.Controls.Add(sendToList);
					sendToList.SelectedImageIndex = 0;
					sendToList.SelectedItems = new SendToList.TreeItem[0];
					sendToList.Size = new System.Drawing.Size(173, 160);
					sendToList.TabIndex = 0;
					sendToList.RefreshList();
					// CheckBinInTree marks the matching bin and its intermediate parents; here the
					// top node becomes Checked if it is itself the bin (no children) or
					// Indeterminate if the bin lies below it.
					if (m_BinID > 0)
					{
						for (int i = 0; i < sendToList.Nodes.Count; i++)
						{
							if (CheckBinInTree((IpdTreeNode)sendToList.Nodes[i]))
							{
								if (sendToList.Nodes[i].Nodes.Count == 0)
								{

									((IpdTreeNode)sendToList.Nodes[i]).CheckState = CheckState.Checked;
								}
								else
								{
									((IpdTreeNode)sendToList.Nodes[i]).CheckState = CheckState.Indeterminate;
								}
							}
						}

					}
					// Collapsing after marking leaves the check states in place but hides the
					// expanded path.
					sendToList.CollapseAll();



				}

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

        }

        /// <summary>
        /// Check timeline Bin selection.
        /// </summary>
        /// <param name="_treeNode"></param>
        private bool CheckBinInTree(IpdTreeNode _treeNode)
        {
            // Returns true when m_BinID is found at or below _treeNode, marking the bin Checked
            // and every node between it and _treeNode Indeterminate; _treeNode itself is left for
            // the caller.
            bool found = false;

			try
			{
				IpdTreeNode bnNode = null;
				SendToList.TreeItem item = null;
				// Nodes with children or without a Tag are searched through their children; a leaf
				// with a Tag is tested directly.
				if (_treeNode.Nodes.Count != 0 || _treeNode.Tag == null)
				{
					// The loop stops at the first match, so only one path is marked even if the ID
					// appears twice.
					for (int i = 0; !found && _treeNode != null && i < _treeNode.Nodes.Count; i++)
					{
						bnNode = (IpdTreeNode)_treeNode.Nodes[i];
						item = (SendToList.TreeItem)bnNode.Tag;
						if (item.ID == m_BinID)
						{
							bnNode.CheckState = System.Windows.Forms.CheckState.Checked;
							found = true;
						}
						else if (bnNode.Nodes != null)
						{
							// Example: root A holds B, which holds bin 42 with m_BinID 42; the
							// recursive call on B checks bin 42, B becomes Indeterminate here, and
							// InitTree marks A Indeterminate.
							if (CheckBinInTree(bnNode))
							{
								bnNode.CheckState = System.Windows.Forms.CheckState.Indeterminate;
								found = true;
							}
						}
					}
				}
				else
				{

					// A leaf counts as a match only when it is a default item with the wanted ID,
					// and no check state is set at this level.
					item = (SendToList.TreeItem)_treeNode.Tag;
					if (item.IsDefault)
					{
						if (item.ID == m_BinID)
							found = true;
					}
				}

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}


            return found;
        }

        /// <summary>
        /// Method called when the ok button is pushed.
        /// </summary>
        /// <param name="sender">The object that sent the message</param>
        /// <param name="e">The parameters of the message</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Must run before closing so the properties hold the final choices when the caller
                // reads them.
                beforeClose();

                // Yes tells the caller to copy; btnMove_Click uses No for move and btnCancel_Click
                // uses Cancel.
                DialogResult = DialogResult.Yes;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                beforeClose();

                DialogResult = DialogResult.No;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void beforeClose()
        {
            try
            {
                // Neither EDL-only nor short checked falls back to COPY_LONG.
                if (rbEDLOnly.Checked)
                    m_copyType = FormCopyMoveTL.copyMoveType.EDL_ONLY;
                else if (rbCopyShort.Checked)
                    m_copyType = FormCopyMoveTL.copyMoveType.COPY_SHORT;
                else
                    m_copyType = FormCopyMoveTL.copyMoveType.COPY_LONG;

                if (!m_MultiSel)
                {
                    m_TimelineName = tbName.Text;
                    // Convert.ToByte throws on non-digit characters; the catch then logs it and
                    // the bin list is not rebuilt.
                    if (tbLsmID.Text.Substring(0, 2).Trim() != "")
                        m_LsmID = Convert.ToByte(tbLsmID.Text.Substring(0, 2));
                }

                // Get the checked bins
                m_selectedBins = new List<int>();
                // Only items with a real ID (not -1) of type Bin are kept, so other checked node
                // types are ignored.
                foreach (SendToList.TreeItem item in sendToList.SelectedItems)
                {
                    if (item.ID != -1)
                    {
                        if (item.Type == SendToList.TreeItemType.Bin)
                        {
                            // Save the bin in the list
                            m_selectedBins.Add(item.ID);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }


        }

        /// <summary>
        /// Method called when the cancel button is pushed.
        /// </summary>
        /// <param name="sender">The object that sent the message</param>
        /// <param name="e">The parameters of the message</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method called when the form is closing.   
        /// </summary>
        /// <param name="sender">The object that sent the message</param>
        /// <param name="e">The parameters of the message</param>
        private void FormSelectXT_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void cbWithClips_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In multi-selection only the list selection matters, because the name box is
                // disabled.
                if (m_MultiSel)
                {
                    if (listBox1.SelectedItem != null)
                    {
                        btCopy.Enabled = true;
                        btnMove.Enabled = true;
                    }
                    else
                    {
                        btCopy.Enabled = false;
                        btnMove.Enabled = false;
                    }



                }
                else
                {
                    // With a selection and a name, the ID part of tbLsmID follows the selected
                    // storage while the LSM part typed by the user is kept.
                    if (listBox1.SelectedItem != null && tbName.Text != null && tbName.Text.Trim().Length > 0)
                    {
                        btCopy.Enabled = true;
                        btnMove.Enabled = true;
                        Storage storage = m_storages[listBox1.SelectedIndex];

                        // Examples with user number 12: "0305" becomes "0312", "3" becomes "3 12",
                        // and empty text becomes "  12".
                        if (tbLsmID.Text != "")
                        {
                            if (tbLsmID.Text.Length == 1)
                                tbLsmID.Text = tbLsmID.Text.Substring(0, 1) + " " + storage.NumUser.Value.ToString("00");
                            else
                                tbLsmID.Text = tbLsmID.Text.Substring(0, 2) + storage.NumUser.Value.ToString("00");
                        }
                        else
                            tbLsmID.Text = "  " + storage.NumUser.Value.ToString("00");
                    }
                    else
                    {
                        btCopy.Enabled = false;
                        btnMove.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void tbName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Same enabling rule as the non-multi branch of listBox1_SelectedIndexChanged,
                // re-checked after each key in the name box.
                if (tbName.Text != null && tbName.Text.Trim().Length > 0 && listBox1.SelectedItem != null)
                {
                    btCopy.Enabled = true;
                    btnMove.Enabled = true;
                }
                else
                {
                    btCopy.Enabled = false;
                    btnMove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbLsmID_Leave(object sender, EventArgs e)
        {
            try
            {

                // At least four characters with a non-blank ID part are needed; e.g. "0512" looks
                // for a list item starting with "12".
                if (tbLsmID.Text.Length > 3 && tbLsmID.Text.Substring(2, 2).Trim() != "")
                {
                    // Called only to validate; non-digits throw and are logged, leaving the
                    // selection unchanged.
                    Convert.ToByte(tbLsmID.Text.Substring(2, 2));
                    if (listBox1.Items != null)
                    {
                        int i = 0;
                        foreach (string str in listBox1.Items)
                        {
                            // The first item whose two-digit prefix matches is selected, which
                            // raises listBox1_SelectedIndexChanged; with no match the current
                            // selection stays.
                            if (str.Substring(0, 2) == tbLsmID.Text.Substring(2, 2))
                            {
                                listBox1.SelectedIndex = i;
                                break;
                            }
                            i++;
                        }

                    }
                    else
                    {
                        btCopy.Enabled = false;
                        btnMove.Enabled = false;
                    }
                }
                else
                {
                    // A blank or short ID clears the selection and disables both actions.
                    listBox1.SelectedIndex = -1;
                    btCopy.Enabled = false;
                    btnMove.Enabled = false;
                }



            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbLsmID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                // Applies the same lookup as tbLsmID_Leave, but only when Enter is released.
                if (e.KeyCode == Keys.Enter)
                {
                    if (tbLsmID.Text.Length > 3 && tbLsmID.Text.Substring(2, 2).Trim() != "")
                    {
                        Convert.ToByte(tbLsmID.Text.Substring(2, 2));
                        if (listBox1.Items != null)
                        {
                            int i = 0;
                            foreach (string str in listBox1.Items)
                            {
                                if (str.Substring(0, 2) == tbLsmID.Text.Substring(2, 2))
                                {
                                    listBox1.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }

                        }
                        else
                        {
                            btCopy.Enabled = false;
                            btnMove.Enabled = false;
                        }
                    }
                    else
                    {
                        listBox1.SelectedIndex = -1;
                        btCopy.Enabled = false;
                        btnMove.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void SelectLsmInList(int _numUser)
        {
            try
            {
                if (listBox1.Items != null)
                {
                    int i = 0;
                    foreach (string str in listBox1.Items)
                    {
                        // Compares each item's two-character prefix with the plain decimal text of
                        // _numUser and selects the first match.
                        if (str.Substring(0, 2) == _numUser.ToString())
                        {
                            listBox1.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Method to refresh the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCopyMoveTLViaMenu_Activated(object sender, EventArgs e)
        {
            // Repaints the form and its children each time it is activated.
            this.Refresh();
        }
    }
}
