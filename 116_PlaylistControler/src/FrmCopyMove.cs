/*
 * A dialog that collects a playlist name, an optional destination ID typed into a "00/00" mask,
 * and a destination storage from a list, then reports whether the user chose copy or move. On
 * load, the list is filled with an offline entry plus the network storages that pass a set of
 * type, state and mode filters, and a parallel list of serial numbers keeps the same indexes so
 * SelectedStorage can map a selection back. The Copy and Move handlers validate the ID through
 * CheckPlaylistNum and GetLsmPlaylistNum and return OK only when it passes. Callers read the
 * properties after the dialog closes; FormClosing turns any other close into Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LorviDor;
using System.Data.SqlClient;
using IpdDataObject;
using TORVOLINMessageBox;
using RenlaNix;
using JalreDor;
using JallaDex;
using IpdConnection;
using CIpRemoteDb;
using CIpRemoteCom;
using ErrorManager;
using TorvoLinReturnCode.General;
using LorviDor.IpdMaskedColumn;
using IpdMaskedColumn = LorviDor.IpdMaskedColumn;

namespace PlaylistControler
{
    public class FrmCopyMove : IpdForm
    {
        /// <summary>
        /// Log category passed to every exception log call and to the remote database object.
        /// </summary>
        private static int m_LogType = 38;
        /// <summary>
        /// Kept in step with lbXtList.Items: each Add to one is paired with an Add to the other, so
        /// a list index is also an index here.
        /// </summary>
        private List<int> m_serialNum = new List<int>();
        private bool m_copy = false;
        private bool m_move = false;
        /// <summary>
        /// Stays -1 when no ID is typed or its first two digits are blank; 0 means
        /// GetLsmPlaylistNum rejected the number.
        /// </summary>
        private int m_lsmPlNum = -1;
        /// <summary>
        /// Left at -1 unless the ID has non-blank serial digits in positions 2–3.
        /// </summary>
        private int m_lsmSerialNum = -1;
      
        public int SelectedStorage
        {
            get
            {
                if (lbXtList.SelectedIndex != -1)
                {
                    // Index 0 is the offline entry, so selecting it yields Int32.MaxValue rather
                    // than a real serial number.
                    return Int32.Parse(m_serialNum[lbXtList.SelectedIndex].ToString());
                }

                return -1;
            }
        }

        public string PlName
        {
            get { return tbPlName.Text.Trim(); }
        }

        public bool Copy
        {
            get { return m_copy; }
        }

        public bool Move
        {
            get { return m_move; }
        }

        public int LsmPlNum
        {
            get { return m_lsmPlNum; }
        }

        /// <summary>
        /// Both flags false: name and ID boxes stay editable and Move stays enabled.
        /// </summary>
        public FrmCopyMove(string _plName)
            : this(_plName, false, false)
        {
        }

        public int LsmSerialNum
        {
            get
            {

                return m_lsmSerialNum;
            }
            set
            {
                m_lsmSerialNum = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because ChangeLanguage and ChangeColors write to the
        /// controls it creates.
        /// </summary>
        public FrmCopyMove(string _plName, bool _disableNameLsmId, bool _disableMove)
        {
            try
            {
                InitializeComponent();

                ChangeLanguage();
                ChangeColors();

                // When name and ID are disabled, the passed name is not copied into the box.
                if (!_disableNameLsmId)
                {
                    tbPlName.Text = _plName.Trim();
                }

                tbPlName.Enabled = !_disableNameLsmId;
                txtLsmID.Enabled = !_disableNameLsmId;

                if (_disableMove)
                {
                    btnMove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failure here leaves a partly set up form
                // without telling the caller.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Public fonction
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPY_MOVE_WINDOW");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_LBL_NAME");
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEST_LSMID");
                label3.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_XT");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
                btnCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("COPY");
                btnMove.Text = JallaDex.JallaDex.RsxMgr.GetString("MOVE");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Private methods
        private void FrmCopyMove_Load(object sender, EventArgs e)
        {
            try
            {
                lbXtList.Items.Clear();

                // A sentinel serial is paired with the offline entry so both lists start with the
                // same item at index 0.
                m_serialNum.Add(Int32.MaxValue);
                lbXtList.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPY_MOVE_OFFLINE"));

                IEnumerable<Storage> lstStorage = SdtiNetworkClient.Instance.getLsmRecords(-1);

                foreach (Storage s in lstStorage)
                {
                    // Only storages passing all five tests are offered as destinations; any other
                    // record is skipped without being added to either list.
                    if (
                            s.Type.Value == CIPRemoteConstants.StorageType.VTR &&
                            s.State.Value == CIPRemoteConstants.StorageState.LinkedForPlayAndArchive &&
                            s.TypeMachine.Value != CIPRemoteConstants.TypeMachine.XFileTransfer &&
                            s.Mode.Value == CIPRemoteConstants.Mode.VTR &&
                            s.AccessOnlyViaSDTI.Value != 1
                            
                        ) 
                    {
                        m_serialNum.Add(s.SerialNumber.Value);
                        // Display text is the user number and name joined by an underscore, e.g. 3
                        // and "XT1" give "3_XT1".
                        lbXtList.Items.Add(s.NumUser.ToString() + "_" + s.Name.Value);
                    }
                }

                lbXtList.Tag = m_serialNum;
                // Preselects the offline entry, so SelectedStorage is never -1 after a successful
                // load.
                lbXtList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// An empty ID skips all validation and the dialog closes with OK; otherwise
        /// CheckPlaylistNum returning true means an error was reported.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            bool ok = true;

            try
            {
                if (txtLsmID.Text != "")
                {
                    if (CheckPlaylistNum() == true)
                    {
                        ok = false;
                    }
                    else
                    {
                        // Repeats the parse CheckPlaylistNum already did. For an ID whose text
                        // reads "1234" this gives 12, or -1 when the first two characters are
                        // blank.
                        m_lsmPlNum = GetLsmPlaylistNum();
                        if (m_lsmPlNum == 0)
                        {
                            ok = false;
                        }
                    }

                    // Convert.ToByte parses the two decimal characters, so "1234" gives byte 34,
                    // which GetLsmSerialNum turns into the stored serial.
                    if (txtLsmID.Text.Length >= 4 && txtLsmID.Text.Substring(2, 2).Trim() != "")
                    {
                        string lsmSerialNum = txtLsmID.Text.Substring(2, 2);
                        m_lsmSerialNum = CPlaylistControler.GetLsmSerialNum(Convert.ToByte(lsmSerialNum));
                    }

                }

                if (ok == true)
                {
                    DialogResult = DialogResult.OK;
                    // The flag must be set before the form closes, or FormClosing would change the
                    // result to Cancel.
                    m_copy = true;
                }
                else
                {
                    // DialogResult.None keeps a modal form open so the user can correct the ID.
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same validation as btnCopy_Click; the only difference is that it sets m_move on success.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            bool ok = true;
            try
            {
                if (txtLsmID.Text != "")
                {
                    if (CheckPlaylistNum() == true)
                    {
                        ok = false;
                    }
                    else
                    {
                        m_lsmPlNum = GetLsmPlaylistNum();
                        if (m_lsmPlNum == 0)
                        {
                            ok = false;
                        }
                    }

                    if (txtLsmID.Text.Length >= 4 && txtLsmID.Text.Substring(2, 2).Trim() != "")
                    {
                        string lsmSerialNum = txtLsmID.Text.Substring(2, 2);
                        m_lsmSerialNum = CPlaylistControler.GetLsmSerialNum(Convert.ToByte(lsmSerialNum));
                    }

                }
                if (ok == true)
                {
                    DialogResult = DialogResult.OK;
                    m_move = true;                
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer gives this button DialogResult.OK, so Cancel is set explicitly
                // here.
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void FrmCopyMove_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close from the title bar or Escape, with neither button accepted, is reported
                // as Cancel.
                if (m_move == false && m_copy == false)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns -1 when the ID is empty, blank in its first two characters, or unparsable (the
        /// exception is logged). Returns the number when it lies between 10 and 99. Otherwise it
        /// returns 0 after showing an error, clearing the mask and moving focus back to the ID box;
        /// for example "05" parses to 5 and gives 0.
        /// </summary>
        public int GetLsmPlaylistNum()
        {
            int lsmID = -1;
            try 
            {
                if (txtLsmID.Text != "")
                {
                    string _lsmID = txtLsmID.Text.Substring(0, 2);

                    if (_lsmID.Trim() != "")
                    {
                        lsmID = Int32.Parse(_lsmID);

                        if (lsmID < 10 || lsmID > 99)
                        {
                            ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INCORRECT_LSMID"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtLsmID.Text = "  /  ";
                            this.ActiveControl = txtLsmID;
                            lsmID = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                
            }
            return lsmID;
        }

        /// <summary>
        /// Returns true when the ID is unusable, in two stages. First, when serial digits are
        /// present, the serial must answer a Playlist application query. Then, when playlist digits
        /// are present, the number must be in range and must not already be used by a valid
        /// PlaylistItem row for that serial. Exceptions in the outer block are logged and leave
        /// hasError unchanged.
        /// </summary>
        private bool CheckPlaylistNum()
        {
            bool hasError = false;
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            SqlDataReader _dReader = null;
            // Stays 0 when the ID has no serial digits, so the later count query then uses serial
            // 0.
            uint iSerialNumber = 0;
            try
            {
                if (txtLsmID.Text.Length >= 4 && txtLsmID.Text.Substring(2, 2).Trim() != "")
                {
                    string serialNumber = txtLsmID.Text.Substring(2, 2);
                    iSerialNumber = (uint)CPlaylistControler.GetLsmSerialNum(Convert.ToByte(serialNumber));


                    using (CAVSP.CAVSP ap = new CAVSP.CAVSP())
                    {
                        try 
                        {
                            // A null reply or a thrown exception both register the same "no serial
                            // connection" error for the displayed serial.
                            if (ap.GetInfoApplication(iSerialNumber, (byte)CIPRemoteConstants.Application.Playlist) == null)
                            {
                                CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LSMWITHNOSERIALCONNECTION", CPlaylistControler.GetDisplayLsmSerialNum((int)iSerialNumber));
                                hasError = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LSMWITHNOSERIALCONNECTION", CPlaylistControler.GetDisplayLsmSerialNum((int)iSerialNumber));
                            hasError = true;
                        }
                    }
                }

                // Skipped when the serial check already failed, so only one error is raised per
                // attempt.
                if (!hasError &&  txtLsmID.Text != "" && txtLsmID.Text.Substring(0, 2).Trim() != "")
                {
                    int lsmPlaylistNum = GetLsmPlaylistNum();

                    if (lsmPlaylistNum == 0)
                    {
                        hasError = true;
                    }
                    else
                    {
                        object myObject = null;

                        remoteDB = new CIpRemoteDb.CIpRemoteDb("txtLsmID_Leave", m_LogType);
                        string strRequest = "Select count(*) from PlaylistItem where LsmSerialNum = @1 AND LsmPlaylistNum = @2 and SQLStatus = @3";

                        // Only an OK return code with an int count above zero counts as a
                        // duplicate; any other reply lets the number through.
                        if (remoteDB.Scalar(ref myObject, strRequest, iSerialNumber, lsmPlaylistNum, (byte)CIPRemoteConstants.SQLStatus.STATUS_VALID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK && myObject != DBNull.Value && myObject != null && myObject is int && (int)myObject > 0)
                        {
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LSMIDALREADYEXISTS", lsmPlaylistNum.ToString());
                            // Clearing the mask forces the user to retype the ID before trying
                            // again.
                            txtLsmID.Text = "  /  ";
                            hasError = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_dReader != null)
                    {
                        _dReader.Close();
                        _dReader = null;
                    }

                    if (remoteDB != null)
                    {
                        // The remote database object is destroyed whether the query succeeded,
                        // found a duplicate, or threw.
                        remoteDB.Destroy();
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return hasError;
        }
        #endregion

        #region Component
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three buttons are given DialogResult.OK here; the click handlers override it with
        /// OK, None or Cancel. The "00/00" mask with ExcludePromptAndLiterals is what the handlers'
        /// position-based slicing of txtLsmID.Text relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbPlName = new LorviDor.IpdTextBox.IpdTextBox();
            this.txtLsmID = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbXtList = new System.Windows.Forms.ListBox();
            this.btnCopy = new LorviDor.IpdButton();
            this.btnMove = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnMove);
            this.pnlControls.Controls.Add(this.btnCopy);
            this.pnlControls.Controls.Add(this.lbXtList);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.txtLsmID);
            this.pnlControls.Controls.Add(this.tbPlName);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(283, 392);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // tbPlName
            // 
            this.tbPlName.Location = new System.Drawing.Point(51, 18);
            this.tbPlName.Name = "tbPlName";
            this.tbPlName.Size = new System.Drawing.Size(223, 20);
            this.tbPlName.TabIndex = 1;
            this.tbPlName.MaxLength = 64;
            // 
            // txtLsmID
            // 
            this.txtLsmID.AccessibleDescription = "MaskedEdit TextBox";
            this.txtLsmID.AccessibleName = "MaskedEditBox";
            this.txtLsmID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.txtLsmID.Culture = new System.Globalization.CultureInfo("");
            this.txtLsmID.EditingControlDataGridView = null;
            this.txtLsmID.EditingControlFormattedValue = "";
            this.txtLsmID.EditingControlRowIndex = 0;
            this.txtLsmID.EditingControlValueChanged = true;
            this.txtLsmID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtLsmID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLsmID.Location = new System.Drawing.Point(135, 54);
            this.txtLsmID.Mask = "00/00";
            this.txtLsmID.maskType = IpdMaskedColumn.MaskedTextBoxColumn.MaskType.PlaylistID;
            this.txtLsmID.Name = "txtLsmID";
            this.txtLsmID.Size = new System.Drawing.Size(139, 20);
            this.txtLsmID.TabIndex = 2;
            this.txtLsmID.TabStop = false;
            this.txtLsmID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLsmID.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtLsmID.VideoFormat = (byte)0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Destination LSM ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Please select the destination XT";
            // 
            // lbXtList
            // 
            this.lbXtList.FormattingEnabled = true;
            this.lbXtList.Location = new System.Drawing.Point(10, 113);
            this.lbXtList.Name = "lbXtList";
            this.lbXtList.Size = new System.Drawing.Size(256, 225);
            this.lbXtList.TabIndex = 5;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.AutoCheck = false;
            this.btnCopy.AutoPaintButton = true;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCopy.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCopy.Checked = false;
            this.btnCopy.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledColorForeColor;
            this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCopy.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplaySurround;
            this.btnCopy.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCopy.EnabledColorTo = System.Drawing.Color.White;
            this.btnCopy.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCopy.ForeColorButton = System.Drawing.Color.Black;
            this.btnCopy.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCopy.IndexImageChecked = -1;
            this.btnCopy.IndexImageDisable = -1;
            this.btnCopy.IndexImageEnable = -1;
            this.btnCopy.IndexImageMouseHover = -1;
            this.btnCopy.LinkSurroundToAutoCheck = false;
            this.btnCopy.Location = new System.Drawing.Point(10, 353);
            this.btnCopy.MyImageList = null;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NextControlToFocus = null;
            this.btnCopy.PreviousControlToFocus = null;
            this.btnCopy.RadiusButton = 2F;
            this.btnCopy.ResizeSurroundedButton = 4;
            this.btnCopy.ShowFocus = true;
            this.btnCopy.Size = new System.Drawing.Size(60, 20);
            this.btnCopy.SpaceSeparator = false;
            this.btnCopy.Surround = false;
            this.btnCopy.SurroundAllow = false;
            this.btnCopy.SurroundColor = System.Drawing.Color.Empty;
            this.btnCopy.SurroundType = LorviDor.IpdButton.enumSurroundType.ToLeft;
            this.btnCopy.TabIndex = 6;
            this.btnCopy.TabStop = false;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextAjust = LorviDor.IpdButton.enumTextAjust.ONLY_REDUCE_FONT;
            this.btnCopy.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCopy.TextButton = "Copy";
            this.btnCopy.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnMove
            // 
            this.btnMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMove.AutoCheck = false;
            this.btnMove.AutoPaintButton = true;
            this.btnMove.BackColor = System.Drawing.Color.Transparent;
            this.btnMove.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMove.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMove.Checked = false;
            this.btnMove.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledColorForeColor;
            this.btnMove.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMove.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplaySurround;
            this.btnMove.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMove.EnabledColorTo = System.Drawing.Color.White;
            this.btnMove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnMove.ForeColorButton = System.Drawing.Color.Black;
            this.btnMove.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnMove.IndexImageChecked = -1;
            this.btnMove.IndexImageDisable = -1;
            this.btnMove.IndexImageEnable = -1;
            this.btnMove.IndexImageMouseHover = -1;
            this.btnMove.LinkSurroundToAutoCheck = false;
            this.btnMove.Location = new System.Drawing.Point(109, 353);
            this.btnMove.MyImageList = null;
            this.btnMove.Name = "btnMove";
            this.btnMove.NextControlToFocus = null;
            this.btnMove.PreviousControlToFocus = null;
            this.btnMove.RadiusButton = 2F;
            this.btnMove.ResizeSurroundedButton = 4;
            this.btnMove.ShowFocus = true;
            this.btnMove.Size = new System.Drawing.Size(60, 20);
            this.btnMove.SpaceSeparator = false;
            this.btnMove.Surround = false;
            this.btnMove.SurroundAllow = false;
            this.btnMove.SurroundColor = System.Drawing.Color.Empty;
            this.btnMove.SurroundType = LorviDor.IpdButton.enumSurroundType.ToLeft;
            this.btnMove.TabIndex = 7;
            this.btnMove.TabStop = false;
            this.btnMove.Text = "Move";
            this.btnMove.TextAjust = LorviDor.IpdButton.enumTextAjust.ONLY_REDUCE_FONT;
            this.btnMove.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnMove.TextButton = "Move";
            this.btnMove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledColorForeColor;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplaySurround;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(206, 353);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ToLeft;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.ONLY_REDUCE_FONT;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCopyMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 415);
            this.Name = "FrmCopyMove";
            this.Text = "FrmCopyMove";
            this.Load += new System.EventHandler(this.FrmCopyMove_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyMove_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label label1;
        private LorviDor.IpdTextBox.IpdTextBox tbPlName;
        private IpdButton btnCancel;
        private IpdButton btnMove;
        private IpdButton btnCopy;
        private ListBox lbXtList;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Its Text is sliced by position: characters 0–1 hold the playlist number and 2–3 the
        /// serial digits.
        /// </summary>
        private MaskedTextBoxEditingControl txtLsmID;
        #endregion
    }
}
