/*
 * Shows the assets whose ids are passed in, in a read-only grid, and lets the user choose no
 * purge, a purge after a number of days and hours, or a purge at a set date and time. The
 * constructor filters the grid to those ids, and the Load handler then fills it. Save works out
 * the purge time and writes it as PurgeDate on the AssetItem rows matching the grid selection. It
 * then closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using static RenlaNix.CIPRemoteConstants;
using RenlaNix;
using CIpRemoteDb;
using ErrorManager;
using CLog = Log.CLog.Log;
using StatusPollingII;
using static RenlaNix.TorvoLinSystemColors;
using TORVOLINMessageBox;

using LorviDor;
using IpdDataGridControl;
using IpdDataObject;

namespace IngestController
{
    public partial class frmPurgeAsset : IpdForm
    {
        /// <summary>
        /// Set only by btnSave_Click when a purge option is chosen, and otherwise left as the
        /// default DateTime; callers read it through PurgeDate after the dialog returns.
        /// </summary>
        private DateTime    m_purgeDate;
        /// <summary>
        /// Log category passed to CLog and to the database wrapper.
        /// </summary>
        private int         m_LogType = 17;
        private List<int>   m_assetIdList = new List<int>();

        public DateTime PurgeDate
        {
            get { return m_purgeDate; }
            set { m_purgeDate = value; }
        }


        public frmPurgeAsset(List<int> _assetIdList)
        {
            InitializeComponent();

            m_purgeDate = new DateTime();
            m_assetIdList = _assetIdList;

            ipdGridView1.CurrentPlugin  = PluginGridType._DISPLAY_ASSET_LIST;
            ipdGridView1.DisplayMode    = PluginDisplayMode._DISPLAY_MODE_READ;
            ipdGridView1.InsertMode     = IpdDataGridControl.InsertMode.None;
            ipdGridView1.AutoRefresh    = false;

            // The pickers start from the time reported by StatusPollingClient, not the local
            // clock; each control makes its own call.
            purgeDate.Value = StatusPollingClient.GetSDTIDateTime();
            purgeHour.Value = StatusPollingClient.GetSDTIDateTime().Hour;
            purgeMin.Value = StatusPollingClient.GetSDTIDateTime().Minute;
            
            Hashtable whereClause = new Hashtable();
            String id;
            // The filter is a comma-terminated id string, so ids 3 and 7 give "3,7,". A null list
            // leaves the grid with no filter.
            if (m_assetIdList != null)
            {
                id = "";
                foreach (int intId in m_assetIdList)
                {
                    id += intId.ToString() + ",";
                }
                whereClause.Add("ListID", id);
                ipdGridView1.SetDataWhere(whereClause, ClientDBTreeNodeType._NODE_ALL_STORAGE_INSTANCE);
            }

            this.ShowInTaskbar = false;
            TopMost = true;

            ChangeColors();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// AutoRefresh is switched off in the constructor, so the grid is filled only here, after
        /// the filter has been set.
        /// </summary>
        private void frmPurgeAsset_Load(object sender, EventArgs e)
        {
            ipdGridView1.RefreshTable();
        }

        //-------------------------------------------------------------------------------
        // Description  : Refresh color for managing the skin. 
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception _Ex)
            {
                CLog.AddException(m_LogType, _Ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CIpRemoteDb.CIpRemoteDb DbAccess = null;
            SqlDataReader drReadData = null;
            List<int> selectedIds;
            GridElementType selectedType;
            String query;
            int nbRowAffected;

            try
            {
                // Shows a message and keeps the dialog open if no radio button is checked.
                if (!rbNoPurge.Checked && !rbPurgeAssetIn.Checked && !rbPurgeAssetOn.Checked)
                {
                    ZensaRo.MessageBox.Show("No purge selection!");
                    return;
                }
                    

                if (!rbNoPurge.Checked)
                {
                    if (rbPurgeAssetIn.Checked)
                    {
                        // The offset counts from the StatusPollingClient time: at 10:00 with 2
                        // days and 5 hours, the purge falls two days later at 15:00.
                        m_purgeDate = StatusPollingClient.GetSDTIDateTime().AddDays((double)purgeDays.Value);
                        m_purgeDate = m_purgeDate.AddHours((double)purgeHours.Value);
                    }
                    else if (rbPurgeAssetOn.Checked)
                    {
                        // Takes only the calendar date from the picker, the hour and minute from
                        // the numeric fields, and zero seconds.
                        m_purgeDate = new DateTime(
                            purgeDate.Value.Year, 
                            purgeDate.Value.Month, 
                            purgeDate.Value.Day, 
                            (int)purgeHour.Value,
                            (int)purgeMin.Value,
                            0);
                    }

                    selectedIds = ipdGridView1.SelectedIds;
                    selectedType = ipdGridView1.SelectedType;

                    //Build query
                    DbAccess = new CIpRemoteDb.CIpRemoteDb("PurgeAsset", m_LogType);
                    query = "";
                    nbRowAffected = 0;

                    // For ASSET the ids are matched against AssetID, so every item row of each
                    // asset is updated. For ASSET_ITEM they are matched against the row ID. Ids 4
                    // and 9 give "(AssetID = 4) or (AssetID = 9) or ", and Remove drops the final
                    // "or ". With no selection, Remove gets a negative index and throws. The catch
                    // below logs it and shows a message.
                    if (selectedType == GridElementType.ASSET)
                    {
                        String idList = "";
                        foreach (int id in selectedIds)
                        {
                            idList += "(AssetID = " + id + ") or ";
                        }
                        query = "Update [AssetItem] set PurgeDate = @1 where (" + idList.Remove(idList.Length-3) + ")";
                    }
                    else if (selectedType == GridElementType.ASSET_ITEM)
                    {
                        String idList = "";
                        foreach (int id in selectedIds)
                        {
                            idList += "(ID = " + id + ") or ";
                        }
                        query = "Update [AssetItem] set PurgeDate = @1 where (" + idList.Remove(idList.Length - 3) + ")";
                    }

                    // The computed purge time is sent as the value for @1.
                    DbAccess.Update(out nbRowAffected, query, m_purgeDate);

                    DialogResult = DialogResult.OK;
                    this.Close();

                }
                else
                {
                    // Choosing no purge closes with OK without touching the database.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (System.Exception Ex)
            {
                CLog.AddException(m_LogType, Ex);
                ZensaRo.MessageBox.Show("Purge date not saved: " + Ex.Message);
            }
            finally
            {
                // The wrapper is destroyed even when the update throws; errors during this cleanup
                // are only logged.
                try
                {
                    if (drReadData != null)
                    {
                        drReadData.Close();
                        drReadData = null;
                    }
                    if (DbAccess != null)
                    {
                        DbAccess.Destroy();
                        DbAccess = null;
                    }
                }
                catch (System.Exception Ex)
                {
                    CLog.AddException(m_LogType, Ex);
                }
            }
        }
    }
}
