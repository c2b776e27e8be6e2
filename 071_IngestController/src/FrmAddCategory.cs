/*
 * Shows the names stored in the Category table in a one-column grid, lets the user edit, add or
 * remove rows, and on Save writes those changes back. The Load event fills the grid and stores
 * each row's database ID in its Tag. The Save handler uses that Tag to choose between insert and
 * update, and collects the IDs to keep. It then deletes every other category unless an asset still
 * refers to one. Each database method opens its own CIpRemoteDb and destroys it in its finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using LoggingManager;
using ErrorManager;
using ScreenManager;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using CIpRemoteDb;
using static RenlaNix.TorvoLinSystemColors;
using LorviDor;
namespace IngestController
{
    public partial class FrmAddCategory : IpdForm
    {
        // Variables
        private int m_LogType = 17;

        // Constructor
        public FrmAddCategory()
        {
            // Must run first, because it creates dgvCategory, which the column setup below uses.
            InitializeComponent();
            try
            {
                ShowInTaskbar = false;
                TopMost = true;
                this.ChangeColors();
                // The designer sets AutoGenerateColumns to false, so this single text column is
                // added by hand; Load and Save both read and write its cell as index 0.
                dgvCategory.Columns.Add("Name", "Name");
                
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //Function Name  : ChangeColors
        //Description    : This function is used for changing color into specific combination
        //Parameter      : No Parameter
        //Return Type    : void
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //Function Name  : FrmAddCategory_Load
        //Description    : This function is used for check loading operation
        //Parameter      : object, EventArgs
        //Return Type    : void
        private void FrmAddCategory_Load(object sender, EventArgs e)
        {
            try
            {
                LoadCategories();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //Function Name  : LoadCategories
        //Description    : This function is used to load the categories previously saved in the DB
        //Parameter      : No Parameter
        //Return Type    : void
        private void LoadCategories()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("LoadCategories", m_LogType);
                // The grid is filled only when the select returns OK; on any other result it keeps
                // just its empty new-row line.
                if (db.Select(ref reader, "Select ID, Name from Category") == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        // The grid keeps a trailing new-row line, so the row just added sits at
                        // Count - 2. After the first Add, Count is 2: row 0 is the added row and
                        // row 1 is the placeholder.
                        dgvCategory.Rows.Add();
                        // The Tag carries the category ID, which is how Save tells existing rows
                        // from new ones.
                        dgvCategory.Rows[dgvCategory.Rows.Count - 2].Tag = reader.GetInt32(0);
                        dgvCategory[0, dgvCategory.Rows.Count - 2].Value = reader.GetString(1);
                    }
                    // Setting reader to null after closing it stops the finally block from closing
                    // it a second time.
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup errors are logged rather than thrown, so a failed close never escapes
                // the Load handler.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #region ButtonClicks
        //Function Name  : btnSave_Click
        //Description    : This function is used for save the categories which is dispaying in the dgvCategory
        //Parameter      : object, EventArgs
        //Return Type    : void
        private void btnSave_Click(object sender, EventArgs e)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            string strQuery = "";
            List<int> arrCategoryId = new List<int>();
            int ID = -1, id = -1;
            object assetCount = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("btnSave_Click", m_LogType);
                for (int i = 0; i < dgvCategory.Rows.Count; i++)
                {
                    // A row whose name cell is null or not a string is skipped entirely. Its ID
                    // therefore never reaches the keep-list, and an existing category left in that
                    // state is removed by the delete step.
                    if (dgvCategory.Rows[i].Cells[0].Value != null && dgvCategory.Rows[i].Cells[0].Value is string)
                    {
                        // A row with no Tag was typed in by the user rather than loaded, so it
                        // gets an insert, and ID receives the new key.
                        if (dgvCategory.Rows[i].IsNewRow || dgvCategory.Rows[i].Tag == null)
                        {
                            strQuery = "INSERT INTO Category(Name) Values(@1)";
                            if (db.Insert(out ID, strQuery, new object[] { (string)dgvCategory.Rows[i].Cells[0].Value }) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // A new row enters the keep-list only once inserted. An existing
                                // row is kept even when its update fails, so the delete step spares it.
                                arrCategoryId.Add(ID);
                            }
                        }
                        else
                        {
                            if (dgvCategory.Rows[i].Tag != null && dgvCategory.Rows[i].Tag is int)
                            {
                                strQuery = "Update Category set Name =@1 WHERE ID=@2";
                                db.Update(out ID, strQuery, new object[] { (string)dgvCategory.Rows[i].Cells[0].Value, (int)dgvCategory.Rows[i].Tag });
                                arrCategoryId.Add((int)dgvCategory.Rows[i].Tag);
                            }
                        }
                    }
                }
                string strDeleted = "";
                // Builds the filter from the kept IDs. For example, IDs 3 and 7 give " NOT IN(3,
                // 7)". If no ID was kept, the filter stays empty and the delete step is skipped,
                // so clearing every row deletes nothing.
                if (arrCategoryId.Count > 0)
                {
                    strDeleted += " NOT IN(" + arrCategoryId[0];
                    for (int i = 1; i < arrCategoryId.Count; i++)
                    {
                        strDeleted += ", " + arrCategoryId[i];
                    }
                    strDeleted += ")";
                }
                if (strDeleted != "")
                {
                    // Counts the assets that refer to any category about to be removed.
                    strQuery = "Select count(*) from Asset where Category in (select ID from Category where ID " + strDeleted + ")";
                    if (db.Scalar(ref assetCount, strQuery) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only a nonzero int count blocks the delete. The handler then shows the
                        // error and returns before setting DialogResult, so the form stays open,
                        // while the inserts and updates already made remain in the database.
                        if (assetCount != null && assetCount is int && (int)assetCount != 0)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this, ErrorManager.ErrorCode.IngestScheduler.CannotDeleteCategory, new object[] { });
                            return;
                        }
                        else
                        {
                            // Removes every category whose ID was not collected from the grid in
                            // this pass.
                            strQuery = "DELETE FROM Category  WHERE ID " + strDeleted;
                            db.Delete(out id, strQuery);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception is logged, execution still continues to the close at the end,
                // so the form closes with OK.
                Log.CLog.Log.AddException(m_LogType, ex);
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

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }

                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Reached after a normal save or a logged exception, but not after the blocked-delete
            // return above.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //Function Name  : ipdCancel_Click
        //Description    : This function is used for cancel operation of add category window
        //Parameter      : object, EventArgs
        //Return Type    : void
        private void ipdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel closes the form without touching the database, so any edits in the grid
                // are dropped.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

    }
}
