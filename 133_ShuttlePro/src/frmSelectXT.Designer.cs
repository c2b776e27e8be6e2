namespace ShuttlePro
{
    public class frmSelectXT: System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        #region Constructeurs

        public frmSelectXT(RemoteBInterface.CRemoteB _RemoteB)
        {
            try
            {
                InitializeComponent();
                m_RemoteB = _RemoteB;
                this.NameCol.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                this.NameCol.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                this.NameCol.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkSlateGray;
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Libération des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.datagridViewClipList = new LorviDor.IpdDataGridView(this.components);
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).BeginInit();
            this.SuspendLayout();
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
            this.datagridViewClipList.Size = new System.Drawing.Size(254, 402);
            this.datagridViewClipList.TabIndex = 2;
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Name";
            this.NameCol.Name = "NameCol";
            this.NameCol.ReadOnly = true;
            // 
            // frmSelectXT
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(254, 402);
            this.Controls.Add(this.datagridViewClipList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelectXT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmTrainSelect";
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion
        #endregion

        #region Methodes


        #region Selection
        public void UpdateXTList(RenlaNix.CLsmInfo[] _lsmInfos, uint _MyMachine, byte _MyPlayer)
        {
            System.Data.SqlClient.SqlDataReader lectrecord = null;
            try
            {
                this.datagridViewClipList.Rows.Clear();
                int newSelectedIndex = -1;
                ShuttleProChannel ichan;
                if (m_RemoteB != null)
                {
                    RemoteBInterface.RemoteBCommand[] cmdList = PlayerControler.CPlayerControler.GetAllOcxPlayerRemoteB().ToArray();
                    foreach (RemoteBInterface.RemoteBCommand rmb in cmdList)
                    { 
                        ichan = new ShuttleProChannel(true);
                        ichan.Name.Value = rmb.PlayerName;
                        ichan.LsmSerialNumber.Value = 0;
                        ichan.RoutageMachineNum.Value = 0;
                        ichan.Num.Value = 0;
                        ichan.RemoteBCommand = rmb;
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = ichan.ToString();
                        this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = ichan;
                        if ((object)rmb == (object)m_RemoteB.RemoteBCommandOCX)
                        {
                            newSelectedIndex = this.datagridViewClipList.Rows.Count - 1;
                        }
                    }
                }
                
                foreach(RenlaNix.CLsmInfo _lsmInfo in _lsmInfos)
                {
                    ichan = new ShuttleProChannel(true);
                    ichan.Name.Value = _lsmInfo.Name;
                    ichan.LsmSerialNumber.Value = _lsmInfo.LsmSerialNum;
                    ichan.RoutageMachineNum.Value = _lsmInfo.RoutageMachineNum;
                    ichan.RemoteBCommand = null;
                    this.datagridViewClipList.Rows.Add();
                    this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = ichan.ToString();
                    this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = ichan;
                    if (m_RemoteB != null && 
                        m_RemoteB.PlayerControler != null && m_RemoteB.PlayerControler.CurrentChannelInfo != null &&
                        m_RemoteB.PlayerControler.IsLinkedToPGM && ichan.RoutageMachineNum.Value == m_RemoteB.PlayerControler.CurrentChannelInfo.LsmSerialNumber &&
                        newSelectedIndex == -1)
                    {
                        newSelectedIndex = this.datagridViewClipList.Rows.Count - 1;
                    }
                }
                // finaly, we add one NONE:
                ichan = new ShuttleProChannel(true);
                ichan.RoutageMachineNum.Value = 0;
                ichan.Num.Value = 0;
                ichan.Name.Value = "< " + JallaDex.JallaDex.RsxMgr.GetString("NONE") + " >";
                ichan.LsmSerialNumber.Value = -1;
                
                this.datagridViewClipList.Rows.Add();
                this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0].Value = ichan.ToString();
                this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Tag = ichan;
                
                if (this.datagridViewClipList.RowCount != 0)
                {
                    if (newSelectedIndex == -1)
                        newSelectedIndex = 0;
                    this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[newSelectedIndex].Cells[0];
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                try
                {
                    if (lectrecord != null)
                    {
                        lectrecord.Close();
                        lectrecord = null;
                    }
                }
                catch
                {
                }
            }
        }

        public void SelectNext()
        {
            // On le fait dans le thread d'IHM
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(
                    new RenlaNix.CCShowDelegate.DelegateDo(I_SelectNext));
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }
        private void I_SelectNext()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    if (this.datagridViewClipList.SelectedRows[0].Index < this.datagridViewClipList.Rows.Count - 1)
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.SelectedRows[0].Index + 1].Cells[0];
                    }
                    else
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[0].Cells[0];
                    }
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        public void SelectPrevious()
        {
            // On le fait dans le thread d'IHM
            try
            {
            RenlaNix.StaticMatrixFunction.DoBeginInvoke(
                    new RenlaNix.CCShowDelegate.DelegateDo(I_SelectPrevious));
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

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
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }
        public ShuttleProChannel GetSelectedXT()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    return ((ShuttleProChannel)this.datagridViewClipList.SelectedRows[0].Tag);
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            return null;
        }

        #endregion
        #endregion

        #region Variables membres

        private int m_LogType = 49;

        private LorviDor.IpdDataGridView datagridViewClipList;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;

        private RemoteBInterface.CRemoteB m_RemoteB;

        #endregion
    }
}
