/*
 * Switches each configuration page of the form between a locked, view-only state and an editable
 * state, and handles the form's Load event. Each Set…ReadOnly method takes one flag and applies it
 * to that page's grids, buttons, text boxes and panels. Some pages hide their button panels rather
 * than disabling them, so a locked page shows no edit actions at all. The XML-unit and SDTI
 * network methods log any exception with m_LogType instead of passing it to the caller. On load,
 * the shared user manager may be re-bound to the form's database before Initialize runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CLog = Log.CLog;
using RemoteProtocol;
using ErrorManager;


namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        /// <summary>
        /// A locked grid uses full-row selection, so clicking highlights a whole row without
        /// starting a cell edit; unlocking restores row-header selection, which lets single cells
        /// be selected and edited again.
        /// </summary>
        private void SetRedundancyPageReadOnly(bool _readOnly)
        {
            if(_readOnly)
            {
                this.gridRedundancy.ReadOnly = true;
                this.gridRedundancy.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                this.gridRedundancy.ReadOnly = false;
                this.gridRedundancy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// Besides the channel grid, every other input on this page is disabled: the root folder
        /// box, refresh interval, maximum-elements combo and browse button. This leaves no route to
        /// change the page's settings while it is locked.
        /// </summary>
        private void SetAsWillRunLogPageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                this.dgvAsWillRunLogChannel.ReadOnly = true;
                this.dgvAsWillRunLogChannel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.tbRootAsWillRunLog.Enabled = false;
                this.tbFileRefreshInterval.Enabled = false;
                this.cbMaxElemInFile.Enabled = false;
                this.btnBrowsForAsWillRunLogRoot.Enabled = false;
            }
            else
            {
                this.dgvAsWillRunLogChannel.ReadOnly = false;
                this.dgvAsWillRunLogChannel.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.tbRootAsWillRunLog.Enabled = true;
                this.tbFileRefreshInterval.Enabled = true;
                this.cbMaxElemInFile.Enabled = true;
                this.btnBrowsForAsWillRunLogRoot.Enabled = true;
            }
        }
        
        /// <summary>
        /// Only the grid's ReadOnly flag and its button panel change here, and the panel is hidden
        /// rather than greyed out; the grid's selection mode stays as it is.
        /// </summary>
        private void SetNearLinePageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                this.gridNearLine.ReadOnly = true;
                this.pNearLineButtons.Visible = false;
            }
            else
            {
                this.gridNearLine.ReadOnly = false;
                this.pNearLineButtons.Visible = true;
            }
        }

        /// <summary>
        /// Mirrors the near-line page, but for gridGateway and the pDirectorsCutButtons panel.
        /// </summary>
        private void SetDirectorsCutPageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                this.gridGateway.ReadOnly = true;
                this.pDirectorsCutButtons.Visible = false;
            }
            else
            {
                this.gridGateway.ReadOnly = false;
                this.pDirectorsCutButtons.Visible = true;
            }
        }
        
        /// <summary>
        /// The CydaRia page is locked more strictly than the others: grids are disabled as well as
        /// read-only, so rows cannot even be selected, and the individual buttons are disabled in
        /// addition to hiding their panel.
        /// </summary>
        private void SetCydaRiaPageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                this.gridCydaRia.ReadOnly = true;
                this.gridCydaRia.Enabled = false;
                this.btn_CydaRia_AddPort.Enabled = false;
                this.btn_CydaRia_Delete.Enabled = false;
                this.btn_CydaRia_DelPort.Enabled = false;
                this.btn_CydaRia_New.Enabled = false;
                this.dgrid_CydaRia_SourceItem.ReadOnly = true;
                this.dgrid_CydaRia_SourceItem.Enabled = false;
                this.tb_CydaRia_Port.Enabled = false;
                this.tb_CydaRia_ServicePath.Enabled = false;
                this.pCydaRiaButtons.Visible = false;
            }
            else
            {
                this.gridCydaRia.ReadOnly = false;
                this.gridCydaRia.Enabled = true;
                this.btn_CydaRia_AddPort.Enabled = true;
                this.btn_CydaRia_Delete.Enabled = true;
                this.btn_CydaRia_DelPort.Enabled = true;
                this.btn_CydaRia_New.Enabled = true;
                this.dgrid_CydaRia_SourceItem.ReadOnly = false;
                this.dgrid_CydaRia_SourceItem.Enabled = true;
                this.tb_CydaRia_Port.Enabled = true;
                this.tb_CydaRia_ServicePath.Enabled = true;
                this.pCydaRiaButtons.Visible = true;
            }
        }
        /// <summary>
        /// The targets grid becomes read-only and its button panel disappears, the same pattern as
        /// the near-line page.
        /// </summary>
        private void SetTargetPageReadOnly(bool _readOnly)
        {
            if(_readOnly)
            {
                this.gridTargets.ReadOnly = true;
                this.pTargetsButtons.Visible = false;
            }
            else
            {
                this.gridTargets.ReadOnly = false;
                this.pTargetsButtons.Visible = true;
            }
        }
        private void SetXMLUnitPageReadOnly(bool _readOnly)
        {
            // An exception is logged and swallowed, so a caller toggling several pages in sequence
            // goes on even if this page is left only partly switched.
            try
            {
                if(_readOnly)
                {
                    this.gridXFile.ReadOnly = true;
                    this.btnXMLUnitAdd.Visible = false;
                    this.btnXMLUnitDelete.Visible = false;
                    // Disabling groupBox16 also disables every control inside it, so its children
                    // need no separate handling.
                    this.groupBox16.Enabled = false;
                }
                else
                {
                    this.gridXFile.ReadOnly = false;
                    this.btnXMLUnitAdd.Visible = true;
                    this.btnXMLUnitDelete.Visible = true;
                    this.groupBox16.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        private void SetSDTINetworkPageReadOnly(bool _readOnly)
        {
            try
            {
                // The flag is passed straight through instead of branching. The up-down control is
                // both read-only and disabled, so it can be neither typed into nor stepped.
                this.sdtInetworkTree1.ReadOnly = _readOnly;
                this.upDefaultPageForClipRestore.ReadOnly = _readOnly;
                this.upDefaultPageForClipRestore.Enabled = !(_readOnly);
                this.btnStorageNetworkAdd.Enabled = !(_readOnly);
                this.btnStorageNetworkAutoDetect.Enabled = !(_readOnly);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void frmEditConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // The re-bind happens only when a database object is set and the form is not in
                // DataBase edit mode. Dispose(true) comes before Init so the manager drops its
                // previous connection and reconnects with this database's server, name and
                // credentials.
                if (this.m_DataBase != null && m_EditMode != EditMode.DataBase)
                {
                    UserManager.CUserManager.UserManager.Dispose(true);
                    UserManager.CUserManager.UserManager.Init(this.m_DataBase.Server, this.m_DataBase.DataBaseName, this.m_DataBase.UserName,
                        this.m_DataBase.Password, false, "", "IpRemoteDB 00.00.00", false);
                }

                // Initialize runs after the user-management switch, so anything it loads that
                // depends on user rights sees the target system. If Init throws, Initialize is
                // skipped, the exception is logged and the form is closed rather than left
                // uninitialised.
                Initialize();
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
                // BeginInvoke queues Close on the message loop, so the form closes after the Load
                // handler has returned rather than from inside it.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }
        
    }
}
