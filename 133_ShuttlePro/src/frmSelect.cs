/*
 * Shows a borderless, single-column list from which the user picks either a player channel or a
 * recorder channel. UpdatePlayerList or UpdateRecorderList clears the grid and fills it, keeping
 * the object behind each row in its Tag and preselecting the current one. GetSelectedPlayer and
 * GetSelectedTrain later read back the Tag of the selected row. SelectNext and SelectPrevious move
 * the selection with wrap-around by posting work through StaticMatrixFunction.DoBeginInvoke. The
 * constructor used decides whether ShuttlePro or RemoteB OCX players head the player list, and
 * every method logs and swallows its own exceptions.
 */
namespace ShuttlePro
{
using CLog = Log.CLog;
    using RenlaNix;
    using IpdDataObject;
    using LorviDor;
    using Log;
    using PlayerControler;
    using RemoteBInterface;
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSelect : Form
    {
        private IContainer components;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
        /// <summary>
        /// Log category passed with every exception this form logs.
        /// </summary>
        private int m_LogType = 0x31;
        /// <summary>
        /// Set only by the ShuttlePro constructor; when non-null, UpdatePlayerList lists ShuttlePro
        /// OCX players and matches the current channel by machine and player number.
        /// </summary>
        private CShuttlePro m_ShuttlePro;
        /// <summary>
        /// The only list on the form; each row's Tag holds a ShuttleProChannel or a CTrainInfo, and
        /// its single cell holds that object's ToString text.
        /// </summary>
        private IpdDataGridView datagridViewClipList;
        private DataGridViewTextBoxColumn NameCol;
        /// <summary>
        /// Set only by the RemoteB constructor, so the two constructors leave exactly one of this
        /// and m_ShuttlePro non-null.
        /// </summary>
        private RemoteBInterface.CRemoteB m_RemoteB;

        /// <summary>
        /// RemoteB mode: the player list shows RemoteB OCX players and skips ShuttlePro ones.
        /// </summary>
        public frmSelect(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, CRemoteB _RemoteB)
        {
            try
            {
                InitializeComponent();
                m_IpRemoteDb = _IpRemoteDb;
                m_ShuttlePro = null;
                m_RemoteB = _RemoteB;
                // Styling comes after InitializeComponent because NameCol is created there; a
                // failure is logged and leaves the form partly built.
                this.NameCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.NameCol.DefaultCellStyle.BackColor = Color.LightGray;
                this.NameCol.DefaultCellStyle.ForeColor = Color.DarkSlateGray;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// ShuttlePro mode, mirroring the other constructor with the two back-references swapped.
        /// </summary>
        public frmSelect(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, CShuttlePro _ShuttlePro)
        {
            try
            {
                InitializeComponent();
                m_IpRemoteDb = _IpRemoteDb;
                m_ShuttlePro = _ShuttlePro;
                m_RemoteB = null;
                this.NameCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.NameCol.DefaultCellStyle.BackColor = Color.LightGray;
                this.NameCol.DefaultCellStyle.ForeColor = Color.DarkSlateGray;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // The shared objects came from the caller, so only the references are dropped
                // here; they are not disposed.
                m_IpRemoteDb = null;
                m_ShuttlePro = null;
                m_RemoteB = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves the current cell one row down, wrapping from the last row to the first: with 4
        /// rows and row 3 selected it goes to row 0. Nothing happens unless exactly one row is
        /// selected, and setting CurrentCell selects the whole row because of FullRowSelect.
        /// </summary>
        private void I_SelectNext()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    if (this.datagridViewClipList.SelectedRows[0].Index < (this.datagridViewClipList.Rows.Count - 1))
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.SelectedRows[0].Index + 1].Cells[0];
                    }
                    else
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[0].Cells[0];
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Mirror of I_SelectNext: with 4 rows and row 0 selected it wraps to row 3.
        /// </summary>
        private void I_SelectPrevious()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    if (this.datagridViewClipList.SelectedRows[0].Index > 0)
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.SelectedRows[0].Index - 1].Cells[0];
                    }
                    else
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0];
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Read-only, single-select, full-row selection, no headers and no user-added rows, so the
        /// list holds only rows the Update methods add and at most one selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.datagridViewClipList = new LorviDor.IpdDataGridView(this.components);
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).BeginInit();
            base.SuspendLayout();
            // 
            // datagridViewClipList
            // 
            this.datagridViewClipList.AllowUserToAddRows = false;
            this.datagridViewClipList.AllowUserToDeleteRows = false;
            this.datagridViewClipList.AllowUserToResizeRows = false;
            this.datagridViewClipList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.datagridViewClipList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.datagridViewClipList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridViewClipList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridViewClipList.ColumnHeadersVisible = false;
            this.datagridViewClipList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol});
            this.datagridViewClipList.DisableScrollbar = false;
            this.datagridViewClipList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridViewClipList.Location = new System.Drawing.Point(0, 0);
            this.datagridViewClipList.MultiSelect = false;
            this.datagridViewClipList.Name = "datagridViewClipList";
            this.datagridViewClipList.NextControlToFocus = null;
            this.datagridViewClipList.PreviousControlToFocus = null;
            this.datagridViewClipList.RowHeadersVisible = false;
            this.datagridViewClipList.RowTemplate.ReadOnly = true;
            this.datagridViewClipList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridViewClipList.Size = new System.Drawing.Size(384, 402);
            this.datagridViewClipList.TabIndex = 3;
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Name";
            this.NameCol.Name = "NameCol";
            this.NameCol.ReadOnly = true;
            // 
            // frmSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 402);
            this.Controls.Add(this.datagridViewClipList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmTrainSelect";
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hands I_SelectNext to StaticMatrixFunction.DoBeginInvoke instead of calling it directly;
        /// errors while posting are logged here, errors inside I_SelectNext are logged there.
        /// </summary>
        public void SelectNext()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(I_SelectNext), new object[0]);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Same as SelectNext, but posts I_SelectPrevious.
        /// </summary>
        public void SelectPrevious()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(I_SelectPrevious), new object[0]);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Any key press closes the form.
        /// </summary>
        private void lstTrain_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Returns the selected row's ShuttleProChannel, or null when nothing is selected or the
        /// list was last filled by UpdateRecorderList, whose rows carry CTrainInfo tags.
        /// </summary>
        public ShuttleProChannel GetSelectedPlayer()
        {
            try
            {
                if ((this.datagridViewClipList.SelectedRows.Count == 1) && (this.datagridViewClipList.SelectedRows[0].Tag is ShuttleProChannel))
                {
                    return (ShuttleProChannel)this.datagridViewClipList.SelectedRows[0].Tag;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        /// <summary>
        /// Counterpart of GetSelectedPlayer for CTrainInfo rows; it returns null after
        /// UpdatePlayerList.
        /// </summary>
        public CTrainInfo GetSelectedTrain()
        {
            try
            {
                if ((this.datagridViewClipList.SelectedRows.Count == 1) && (this.datagridViewClipList.SelectedRows[0].Tag is CTrainInfo))
                {
                    return (CTrainInfo)this.datagridViewClipList.SelectedRows[0].Tag;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the list in a fixed order: the OCX players for the active mode, then every
        /// channel of every LSM, then a final NONE entry. For example, two OCX players and one LSM
        /// with three channels give rows 0–1, rows 2–4 and NONE at row 5.
        /// </summary>
        public void UpdatePlayerList(CLsmInfo[] _lsmInfos, uint _MyMachine, byte _MyPlayer)
        {
            SqlDataReader reader = null;
            try
            {
                this.datagridViewClipList.Rows.Clear();
                // Row to preselect; -1 means no match yet and is turned into row 0 at the end.
                int index = -1;
                if (m_ShuttlePro != null)
                {
                    foreach (ShuttleProCommand command in CPlayerControler.GetAllOcxPlayer())
                    {
                        ShuttleProChannel parent = new ShuttleProChannel(true) {
                            Name = { Value = command.PlayerName },
                            LsmSerialNumber = { Value = 0 },
                            RoutageMachineNum = { Value = (uint) 0 },
                            Num = { Value = (byte) 0 },
                            ShuttleProCommand = command
                        };
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = parent.ToString();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = parent;
                        // A match on this ShuttlePro's current OCX command outranks any channel
                        // match, since channel matches below apply only while index is still -1.
                        if (command == m_ShuttlePro.ShuttleProCommandOCX)
                        {
                            index = this.datagridViewClipList.Rows.Count - 1;
                        }
                    }
                }
                if (m_RemoteB != null)
                {
                    foreach (RemoteBCommand remoteBOcxCommand in CPlayerControler.GetAllOcxPlayerRemoteB())
                    {
                        ShuttleProChannel remoteBOcxChannel = new ShuttleProChannel(true) {
                            Name = { Value = remoteBOcxCommand.PlayerName },
                            LsmSerialNumber = { Value = 0 },
                            RoutageMachineNum = { Value = (uint) 0 },
                            Num = { Value = (byte) 0 },
                            RemoteBCommand = remoteBOcxCommand
                        };
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = remoteBOcxChannel.ToString();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = remoteBOcxChannel;
                        // Same rule for RemoteB: the current OCX command's row outranks channel
                        // rows.
                        if (remoteBOcxCommand == m_RemoteB.RemoteBCommandOCX)
                        {
                            index = this.datagridViewClipList.Rows.Count - 1;
                        }
                    }
                }
                foreach (CLsmInfo info in _lsmInfos)
                {
                    foreach (CChannelSummaryInfos infos in info.Channels)
                    {
                        // LSM channels carry no OCX command and take their serial and machine
                        // numbers from their LSM.
                        ShuttleProChannel xtChannel = new ShuttleProChannel(true) {
                            Name = { Value = infos.ChannelName },
                            LsmSerialNumber = { Value = info.LsmSerialNum },
                            RoutageMachineNum = { Value = info.RoutageMachineNum },
                            Num = { Value = infos.Num },
                            ShuttleProCommand = null
                        };
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = xtChannel.ToString();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = xtChannel;
                        // In RemoteB mode only the routing machine number is compared with the
                        // current channel's LsmSerialNumber, so the first channel on that machine
                        // wins; in ShuttlePro mode the channel number must also equal _MyPlayer.
                        if (m_RemoteB != null)
                        {
                            if ((xtChannel.RoutageMachineNum.Value == m_RemoteB.PlayerControler.CurrentChannelInfo.LsmSerialNumber) && (index == -1))
                            {
                                index = this.datagridViewClipList.Rows.Count - 1;
                            }
                        }
                        else if ((((m_ShuttlePro != null) && (xtChannel.RoutageMachineNum.Value == m_ShuttlePro.PlayerControler.CurrentChannelInfo.LsmSerialNumber)) && (xtChannel.Num.Value == _MyPlayer)) && (index == -1))
                        {
                            index = this.datagridViewClipList.Rows.Count - 1;
                        }
                    }
                }
                // The NONE entry has LsmSerialNumber -1 and always comes last, so from here on the
                // list is never empty.
                ShuttleProChannel noneChannel = new ShuttleProChannel(true);
                noneChannel.RoutageMachineNum.Value = 0;
                noneChannel.Num.Value = 0;
                noneChannel.Name.Value = "< " + JallaDex.JallaDex.RsxMgr.GetString("NONE") + " >";
                noneChannel.LsmSerialNumber.Value = -1;
                this.datagridViewClipList.Rows.Add();
                this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = noneChannel.ToString();
                this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = noneChannel;
                // With no OCX or channel match, index stays -1 and row 0, the first entry, becomes
                // current.
                if (this.datagridViewClipList.RowCount != 0)
                {
                    if (index == -1)
                    {
                        index = 0;
                    }
                    this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[index].Cells[0];
                }
            }
            catch (Exception exception)
            {
                // An exception stops the fill part way, leaving the rows added so far in the grid.
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the list with one CTrainInfo per LSM channel and preselects the one whose serial
        /// number and camera equal those of _MyTrain.
        /// </summary>
        public void UpdateRecorderList(CLsmInfo[] _lsmInfos, IDLSMEx _MyTrain)
        {
            SqlDataReader reader = null;
            try
            {
                this.datagridViewClipList.Rows.Clear();
                // Starts at 0, so with no match the first row is selected. If several rows match,
                // the last one wins because there is no first-match guard.
                int rowIndex = 0;
                foreach (CLsmInfo info in _lsmInfos)
                {
                    foreach (CChannelSummaryInfos infos in info.Channels)
                    {
                        CTrainInfo trainInfo = new CTrainInfo();
                        trainInfo.Name = infos.ChannelName;
                        trainInfo.SerialNum = info.LsmSerialNum;
                        // Only the first character of the channel's Camera is kept; an empty
                        // Camera throws, and the catch below logs it, leaving the rows added so
                        // far.
                        trainInfo.Camera = infos.Camera[0];
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = trainInfo.ToString();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = trainInfo;
                        if ((_MyTrain.LsmSerialNum == trainInfo.SerialNum) && (_MyTrain.Camera == trainInfo.Camera))
                        {
                            rowIndex = this.datagridViewClipList.Rows.Count - 1;
                        }
                    }
                }
                // With an empty _lsmInfos, or LSMs without channels, no row exists and nothing is
                // selected.
                if (this.datagridViewClipList.RowCount != 0)
                {
                    if (rowIndex == -1)
                    {
                        rowIndex = 0;
                    }
                    this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[rowIndex].Cells[0];
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
