/*
 * A grid user control lists the rows of the CleanEditTimeline table, newest first, and lets the
 * user delete a row or drag it to another control. ChangeLanguage loads localized column names and
 * rebuilds both the DataTable and the grid columns under those names. When the table already
 * existed, it also calls RefreshList, which queries the database through m_IpdConnection and
 * rebinds the grid. Sleep drops the connection and the notification handler, and WakeUp recreates
 * both. Incoming notifications with command 2 or 3 trigger a refresh. Deleting a row first
 * detaches it from the meta-data rows that refer to it, then removes it and broadcasts the
 * deletion.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using RenlaNix;
using static RenlaNix.CCShowDelegate;
using static RenlaNix.TorvoLinSystemColors;
using static RenlaNix.CUtilities;

using CIpRemoteDb;

using IpdConnection;
using IpdDataObject;
using LorviDor;

using Log.CLog;
using CLog = Log.CLog;

/// <summary>
/// Evnetro Namespace
/// </summary>
namespace Evnetro
{
   /// <summary>
   /// CETimelines user control class.
   /// </summary>
   public partial class CETimelines : UserControl, IpdInterfaces.IChildForm
   {
      #region CONSTANTS

      #endregion

      #region PROPERTIES get/set ---------------------------------------------

      /// <summary>
      /// Set to true only by Activate, and cleared by DeActivate and Leave; nothing else here reads
      /// it.
      /// </summary>
      public bool IsActivated
      {
         get
         {
            return m_IsActivated;
         }
         set
         {
            m_IsActivated = value;
         }
      }

      /// <summary>
      /// Reads the state from m_IpdConnection, which Sleep sets to null until WakeUp creates a new
      /// one.
      /// </summary>
      public bool IsConnected { get { return m_IpdConnection.IsConnectedToDatabase; } }
      #endregion

      #region ATTRIBUTES -----------------------------------------------------

      // Logging Variable
      private int m_LogType = 52;

      // Column Name of datagrid columns
      private string m_columnID = "ID";
      /// <summary>
      /// Localized names filled by ChangeLanguage. Each one is used at once as the DataTable column
      /// name, the grid column Name and its DataPropertyName, so binding and lookup by name all
      /// depend on the same string.
      /// </summary>
      private string m_columnName = null;
      private string m_columnComment = null;
      private string m_columnDate = null;
      private string m_columnDuration = null;
      private string m_columnClass = null;
      private string m_columnDelete = null;

      // Datatable for CleanEdit list
      private DataTable dtEditList = null;

      // Evnetro connection
      private IpdConnection.IpdConnection m_IpdConnection = null;

      // Connect for provided DB
      private bool m_IsActivated = false;

      /// <summary>
      /// Localized title passed to the parent form, both from ChangeLanguage and again in the Load
      /// handler.
      /// </summary>
      private string m_Caption = null;
      #endregion

      // Drag and Drop attributes
      private Rectangle m_DragBoxFromMouseDown;
      /// <summary>
      /// Row under the last left mouse press, or -1 when the press was outside any row; MouseMove
      /// reads it to choose the dragged row.
      /// </summary>
      private int m_RowIndexFromMouseDown = -1;
      #region CONSTRUCTORS ---------------------------------------------------

      /// <summary>
      /// Constructor
      /// </summary>
      public CETimelines()
      {

         // Order matters: the grid must exist before ChangeLanguage adds columns to it. The
         // connection is created here so that the first WakeUp reuses it rather than opening
         // another.
         try
         {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //Always create IpConnection. It will permit to automatically
            //open a connection when WakeUp() event occurs for the first time.
            m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);
            // Sleep removes this handler and WakeUp adds it again after removing any existing
            // subscription, so it is never subscribed twice.
            CAVSP.IpClientEvnetroNotify.Event_DataReceived += this.eCETimelineAdded;

            // Allow language to work
            this.ChangeLanguage();

            // Colours are applied after the columns are built, so the new columns are included.
            this.ChangeColors();
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }
      #endregion

      #region IpdIterfaces.IChildForm ----------------------------------------

      /// <summary>
      /// Clear form Color and redraw all
      /// </summary>
      public void ChangeColors()
      {
         try
         {
            TorvoLinSystemColor.InitializeColor(this);
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Update Language
      /// </summary>
      public void ChangeLanguage()
      {
         try
         {
            // Get Self form caption
            m_Caption = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_TITLE");
            // During construction ParentForm is usually still null, which is why the Load handler
            // sets the label again.
            if (this.ParentForm != null)
            {
               ((RenlaNix.IParentForm)this.ParentForm).SetParentLabel(this, m_Caption);
            }

            // The ID column name is fixed rather than localized; the hidden ID column, deletion
            // and drag all look it up by this name.
            m_columnID = "ID";
            m_columnName = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_NAME");
            m_columnComment = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_COMMENT");
            m_columnDate = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_DATE");
            m_columnDuration = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_DURATION");
            m_columnClass = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_CLASS");
            m_columnDelete = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_COL_DELETE");

            // EditListDataGridColInit returns false on its first run, when no table exists yet, so
            // the constructor only builds columns; later calls, as from WakeUp, rebuild the
            // columns and refill the list.
            if (this.EditListDataGridColInit())
            {
               // Fill edit list
               StaticMatrixFunction.DoInvoke(new DelegateDo(this.RefreshList));
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Activate form.
      /// </summary>
      public void Activate()
      {
         try
         {
            // Only the flag changes; activation does not open or refresh anything.
            m_IsActivated = true;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Desactivate form.
      /// </summary>
      public void DeActivate()
      {
         try
         {
            m_IsActivated = false;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Close form.
      /// </summary>
      public void Close()
      {
         try
         {
            // Unsubscribes first so that a later notification cannot start a refresh against the
            // disposed connection; the field itself is not set to null here.
            CAVSP.IpClientEvnetroNotify.Event_DataReceived -= this.eCETimelineAdded;
            // Close DB
            if (m_IpdConnection != null)
            {
               m_IpdConnection.Dispose();
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// AutoConnect DB.
      /// </summary>
      public void AutoConnect()
      {

      }

      /// <summary>
      /// Execute Short Cut.
      /// </summary>
      /// <param name="shcut">Short Cut</param>
      public void DoShortcut(Shortcut.CShortcutList.CONST shcut)
      {

      }

      /// <summary>
      /// Give Layout.
      /// </summary>
      /// <returns>Layout</returns>
      public LayOutForm GetLayout()
      {
         try
         {
            // Layout type 30 identifies this view in saved layouts; on an exception, null is
            // returned instead.
            LayOutForm lyf = new LayOutForm();

            // CE timelines layout type
            lyf.Type.Value = 30;

            return lyf;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
            return null;
         }
      }

      /// <summary>
      /// Do Nothing.
      /// </summary>
      /// <param name="_layOutForm"></param>
      public void InitLayout(LayOutForm _layOutForm)
      {
      }

      /// <summary>
      /// Notifies the form that it is losing focus.
      /// </summary>
      /// <param name="_newFocus">New Control focus</param>
      public void Leave(Control _newFocus)
      {
         try
         {
            // Losing focus is treated the same as DeActivate.
            m_IsActivated = false;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Player Controler.
      /// </summary>
      public PlayerControler.CPlayerControler PlayerControler
      {
         // Read-Only
         get
         {
            // This view has no player, so it always returns null.
            return null;
         }
      }

      /// <summary>
      /// Updates the program settings.
      /// </summary>
      public void SettingsUpdated()
      {

      }

      /// <summary>
      /// Sleep.
      /// </summary>
      public void Sleep()
      {
         try
         {
            // After this, RefreshList returns early, because it checks for a null connection,
            // until WakeUp runs.
            CAVSP.IpClientEvnetroNotify.Event_DataReceived -= this.eCETimelineAdded;
            if (m_IpdConnection != null)
            {
               m_IpdConnection.Dispose();
               m_IpdConnection = null;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// WakeUp.
      /// </summary>
      public void WakeUp()
      {
         try
         {
            // A new connection is created only after Sleep has cleared the old one; the one made
            // in the constructor is reused on the first wake.
            if (m_IpdConnection == null)
            {
               m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);
            }
            // Removing before adding keeps exactly one subscription, whether the handler was
            // attached by the constructor or removed by Sleep.
            CAVSP.IpClientEvnetroNotify.Event_DataReceived -= this.eCETimelineAdded;
            CAVSP.IpClientEvnetroNotify.Event_DataReceived += this.eCETimelineAdded;


            // Reloads the texts and, since the table now exists, rebuilds the columns and refills
            // the list.
            this.ChangeLanguage();
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }
      #endregion

      #region PRIVATE METHODS ------------------------------------------------

      /// <summary>
      /// Initialize columns in datagrid edit list.
      /// </summary>
      /// <returns>True in success or False otherwise.</returns>
      private bool EditListDataGridColInit()
      {
         // Stays false when no table existed before this call; callers use the result to decide
         // whether to refill the list.
         bool bReturn = false;

         try
         {
            // A rebuild: the old table and all grid columns are dropped so that columns named in
            // the previous language do not remain.
            if (this.dtEditList != null)
            {
               bReturn = true;

               // Clear and free memery
               this.dtEditList.Clear();
               this.dtEditList = null;

               // The DataSource is detached before the columns are cleared, so the grid no longer
               // points at the discarded table.
               this.editListDataGrid.DataSource = null;
               this.editListDataGrid.Columns.Clear();
            }

            // Basic Init
            if (this.dtEditList == null)
            {
               // Create Table
               this.dtEditList = new DataTable();
               // Columns created without a type hold strings, so IDs are stored as text such as
               // "42" and converted back when read.
               DataColumn pId = new DataColumn(this.m_columnID);
               DataColumn pColumnName = new DataColumn(this.m_columnName);
               DataColumn pColumnComment = new DataColumn(this.m_columnComment);
               DataColumn pColumnDate = new DataColumn(this.m_columnDate);
               // Dates are stored as MyDateTime objects, which implement IComparable, rather than
               // as formatted strings.
               pColumnDate.DataType = typeof(MyDateTime);
               DataColumn pColumnDuration = new DataColumn(this.m_columnDuration);
               DataColumn pColumnClass = new DataColumn(this.m_columnClass);
               DataColumn pColumnDelete = new DataColumn(this.m_columnDelete);

               // This column order must match the value order passed to Rows.Add in RefreshList:
               // ID, name, comment, date, duration, class, delete.
               this.dtEditList.Columns.AddRange(new DataColumn[] { pId, pColumnName,pColumnComment,pColumnDate ,
                                                pColumnDuration , pColumnClass, pColumnDelete });
            }

            // Create columns
            DataGridViewTextBoxColumn columnID = new DataGridViewTextBoxColumn();
            columnID.HeaderText = this.m_columnID;
            columnID.Name = this.m_columnID;
            columnID.DataPropertyName = this.m_columnID;
            columnID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The ID stays bound but hidden; deletion and drag still read it by name.
            columnID.Visible = false;
            columnID.ReadOnly = true;
            columnID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.editListDataGrid.Columns.Add(columnID);

            DataGridViewTextBoxColumn pColEdtName = new DataGridViewTextBoxColumn();
            pColEdtName.HeaderText = this.m_columnName;
            pColEdtName.Name = this.m_columnName;
            pColEdtName.DataPropertyName = this.m_columnName;
            // Automatic sort lets the user reorder by header click; the sort glyphs are reset
            // after each refresh.
            pColEdtName.SortMode = DataGridViewColumnSortMode.Automatic;
            pColEdtName.ReadOnly = true;
            pColEdtName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.editListDataGrid.Columns.Add(pColEdtName);

            DataGridViewTextBoxColumn pColCmt = new DataGridViewTextBoxColumn();
            pColCmt.HeaderText = this.m_columnComment;
            pColCmt.Name = this.m_columnComment;
            pColCmt.DataPropertyName = this.m_columnComment;
            pColCmt.SortMode = DataGridViewColumnSortMode.Automatic;
            pColCmt.ReadOnly = true;
            pColCmt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.editListDataGrid.Columns.Add(pColCmt);

            DataGridViewTextBoxColumn pColDate = new DataGridViewTextBoxColumn();
            pColDate.HeaderText = this.m_columnDate;
            pColDate.Name = this.m_columnDate;
            pColDate.DataPropertyName = this.m_columnDate;
            pColDate.SortMode = DataGridViewColumnSortMode.Automatic;
            pColDate.ReadOnly = true;
            pColDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pColDate.ValueType = typeof(MyDateTime);
            this.editListDataGrid.Columns.Add(pColDate);

            DataGridViewTextBoxColumn pColDuration = new DataGridViewTextBoxColumn();
            pColDuration.HeaderText = this.m_columnDuration;
            pColDuration.Name = this.m_columnDuration;
            pColDuration.DataPropertyName = this.m_columnDuration;
            pColDuration.SortMode = DataGridViewColumnSortMode.Automatic;
            pColDuration.ReadOnly = true;
            pColDuration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.editListDataGrid.Columns.Add(pColDuration);

            DataGridViewTextBoxColumn pColClass = new DataGridViewTextBoxColumn();
            pColClass.HeaderText = this.m_columnClass;
            pColClass.Name = this.m_columnClass;
            pColClass.DataPropertyName = this.m_columnClass;
            pColClass.SortMode = DataGridViewColumnSortMode.Automatic;
            pColClass.ReadOnly = true;
            pColClass.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.editListDataGrid.Columns.Add(pColClass);

            // The delete column is a button column bound to the "X" value written in each row;
            // CellClick deletes the row when a cell in it is clicked.
            DataGridViewButtonColumn pColDeleteButton = new DataGridViewButtonColumn();
            pColDeleteButton.HeaderText = this.m_columnDelete;
            pColDeleteButton.Name = this.m_columnDelete;
            pColDeleteButton.DataPropertyName = this.m_columnDelete; // needed if auto generating columns
            pColDeleteButton.SortMode = DataGridViewColumnSortMode.NotSortable;
            pColDeleteButton.ReadOnly = false;
            pColDeleteButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pColDeleteButton.DefaultCellStyle.ForeColor = RenlaNix.IpdColors.Red;
            this.editListDataGrid.Columns.Add(pColDeleteButton);
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         // Returns false after an exception as well as on the first build.
         return bReturn;
      }

      /// <summary>
      /// Change the Caption in the parent control.
      /// </summary>
      /// <param name="sender">Sender</param>
      /// <param name="e">Args</param>
      private void CETimelines_Load(object sender, EventArgs e)
      {
         // Re-sends the caption once the control sits in its parent, because ChangeLanguage may
         // have run before a parent existed.
         try
         {
            if (this.ParentForm != null)
            {
               ((RenlaNix.IParentForm)this.ParentForm).SetParentLabel(this, m_Caption);
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// CE TL created or Deleted
      /// </summary>
      private void eCETimelineAdded(object sender, EventArgs e)
      {
         try
         {
            // The event data must be a CEventData, otherwise the cast throws and is logged; only
            // command values 2 and 3 request a refresh, and all others are ignored.
            if (((RenlaNix.CEventData)e).intCommande == 2 ||
               ((RenlaNix.CEventData)e).intCommande == 3)
            {
               // Fill edit list
               StaticMatrixFunction.DoInvoke(new DelegateDo(this.RefreshList));
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Refresh the list of CleanEdit timeline in the datagrid
      /// </summary>
      private void RefreshList()
      {
         try
         {
            // Without a connection, for example between Sleep and WakeUp, the grid keeps its
            // current rows.
            if (m_IpdConnection == null || m_IpdConnection.pIpRemoteDb == null)
            {
               return;
            }

            SqlDataReader pData = null;

            try
            {
               // Rows are cleared before the query, so a failed query leaves an empty table rather
               // than stale rows.
               this.dtEditList.Clear();

               // Column positions in this SELECT fix the ordinal reads below: ID 0, Name 1,
               // Description 2, CreationDate 3, VideoFormat 4, Duration 5, Class 6.
               string strSQL = "SELECT ID, Name, Description, CreationDate, VideoFormat, Duration, Class ";
               strSQL += "FROM CleanEditTimeline order by CreationDate DESC";

               TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode query = m_IpdConnection.pIpRemoteDb.Select(ref pData, strSQL);
               // On any result other than OK, the grid is not rebound and keeps whatever it held.
               if (query == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
               {
                  bool bDataread = pData.Read();
                  while (bDataread)
                  {
                     int _id = -1;
                     string _name = "";
                     string _description = "";
                     string _class;
                     MyDateTime _creationDate=null;

                     _class = "";
                     string _classID = "";
                     byte _videoFormat = 1;
                     int _duration = 0;

                     // Each NULL column keeps its default: ID -1, empty texts, no date, video
                     // format 1 and duration 0.
                     if (!pData.IsDBNull(0)) _id = pData.GetInt32(0);
                     if (!pData.IsDBNull(1)) _name = pData.GetString(1).Trim();
                     if (!pData.IsDBNull(2)) _description = pData.GetString(2).Trim();
                     if (!pData.IsDBNull(3)) _creationDate = new MyDateTime(pData.GetDateTime(3));
                     if (!pData.IsDBNull(4)) _videoFormat = pData.GetByte(4);
                     if (!pData.IsDBNull(5)) _duration = pData.GetInt32(5);
                     if (!pData.IsDBNull(6)) _classID = pData.GetString(6).Trim();

                     // The stored duration is passed to SetIRQ on a TimeCode built with the row's
                     // video format; its text goes into _class, which fills the duration column,
                     // while _classID fills the class column.
                     TimeCode _tcDuration = new TimeCode(_videoFormat);
                     _tcDuration.SetIRQ((uint)_duration);
                     _class = _tcDuration.ToString();

                     // Add Row
                     this.dtEditList.Rows.Add((_id).ToString(),
                                                _name,
                                                _description,
                                                _creationDate,
                                                _class,
                                                _classID,
                                                "X");

                     // fetch the new row
                     bDataread = pData.Read();
                  }

                  // Close connection before modifying the grid
                  pData.Close();
                  // Setting pData to null stops the cleanup after the catch from closing the
                  // reader a second time.
                  pData = null;

                  // Binding after all rows are added lets the grid fill in one pass from the
                  // completed table.
                  this.editListDataGrid.DataSource = this.dtEditList;

                  // Datagrid Headers Init
                  foreach (DataGridViewColumn pCell in this.editListDataGrid.Columns)
                  {
                     // The date header shows a descending glyph to match ORDER BY CreationDate
                     // DESC; all other glyphs are cleared.
                     if (pCell.Name == m_columnDate)
                        pCell.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                     else
                        pCell.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                  }

                  // If rows present, select first
                  if (this.editListDataGrid.RowCount > 0)
                  {
                     this.editListDataGrid.ClearSelection();
                     // Column 1 is used because column 0 is the hidden ID column, which cannot be
                     // made the current cell.
                     this.editListDataGrid.CurrentCell = this.editListDataGrid[1, 0];
                  }
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }

            // Reached when an exception interrupted the read, so that the reader is still closed.
            if (pData != null)
            {
               pData.Close();
               pData = null;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Edit List row clicked
      /// </summary>
      private void editListDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            // Header clicks carry index -1, so they are excluded before the cell is accessed; only
            // the delete column starts a deletion.
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && this.editListDataGrid[e.ColumnIndex, e.RowIndex].OwningColumn.Name == m_columnDelete)
            {
               this.DeleteCETimeline(e.RowIndex);
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Delete a row in the Datagrid
      /// </summary>
      /// <param name="_rowIndex">Index of a row in datagridedit</param>
      private void DeleteCETimeline(int _rowIndex)
      {
         try
         {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode queryResult = (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.NOT_OK;
            int intResult = -1;

            // The ID cell holds text, so a row showing "42" is converted back to the integer 42
            // for the queries.
            if (_rowIndex != -1 )
            {
               // Data in the current row
               int _id = Convert.ToInt32((string)this.editListDataGrid[m_columnID, _rowIndex].Value);
               string _name = (string)this.editListDataGrid[m_columnName, _rowIndex].Value;

               // "%1" in the localized message is replaced by the row name; nothing is changed
               // unless the user answers Yes.
               if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_DELETE_MESSAGE").Replace("%1", _name),
                                                                     JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_CETL_DELETE_TITLE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  // Remove all PJ or PRISE that are attached
                  string strSQL = "UPDATE EvnetroMetaDataProd SET TypePrise=0, IDPrise=0 WHERE TypePrise=@1 AND IDPrise = @2";
                  // The first step detaches the meta-data rows whose Prise link points to this
                  // timeline, with @1 as the attach type and @2 as the ID.
                  queryResult = m_IpdConnection.pIpRemoteDb.Update(out intResult, strSQL, Evnetro.AttachTypes.CleanEditTL, _id);

                  if (queryResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                  {
                     // The second step, reached only if the first succeeded, detaches the PJ links
                     // in the same way.
                     strSQL = "UPDATE EvnetroMetaDataProd SET TypePJ=0, IDPJ=0 WHERE TypePJ=@1 AND IDPJ = @2";
                     queryResult = m_IpdConnection.pIpRemoteDb.Update(out intResult, strSQL, Evnetro.AttachTypes.CleanEditTL, _id);

                     if (queryResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                     {
                        // The timeline row is deleted only after both detach steps succeeded, so
                        // no meta-data row is left pointing at a removed ID.
                        strSQL = "DELETE FROM CleanEditTimeline WHERE ID = @1";
                        queryResult = m_IpdConnection.pIpRemoteDb.Delete(out intResult, strSQL, _id);

                        // Only a successful delete is broadcast; the grid itself is refreshed by
                        // the notification handler, not here.
                        if (queryResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                        {
                           // Broadcast delete message
                           m_IpdConnection.pAVSP.IpClientEvnetroNotify.BroadCastCETimelineDeleted(_id);
                        }
                     }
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
      ///  Notify the mouse move on the grid
      /// </summary>
      /// <param name="sender">source</param>
      /// <param name="e">even data</param>
      private void editListDataGrid_MouseMove(object sender, MouseEventArgs e)
      {
         try
         {
            // Flags are tested with a mask, so a drag starts while the left button is held even if
            // other buttons are pressed too.
            if((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
               // Dragged item.
               if (this.m_DragBoxFromMouseDown != Rectangle.Empty && !this.m_DragBoxFromMouseDown.Contains(e.X,e.Y))
               {
                  // Get ID of row dragged
                  int iId = Convert.ToInt32(this.editListDataGrid.Rows[this.m_RowIndexFromMouseDown].Cells[m_columnID].Value);

                  // Data to exchange any control
                  CExchangeObjects pDragData = new CExchangeObjects(this.editListDataGrid);
                  // The exchange object carries the row ID as a primary key and its name as text;
                  // the drop is offered as a copy.
                  CExchangeObject pDataToSend = new CExchangeObject();
                  pDataToSend.Type = RenlaNix.ExchangeObjectType.PrimaryKey_CleanEditTimeline;
                  pDataToSend.PrimaryKey = iId;
                  pDataToSend.Text = (string)this.editListDataGrid.Rows[this.m_RowIndexFromMouseDown].Cells[m_columnName].Value;
                  pDragData.Add(pDataToSend);

                  // Start Dragdrop from here
                  DragDropEffects dde = DragDropManager.CDragDropManager.Instance.DoDragDrop(this.editListDataGrid, RenlaNix.DragDropComponent.Default, pDragData, DragDropEffects.Copy);

                  // Do not do anything after DragDrop Done.
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Handles the MouseDown event of the editListDataGrid control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
      private void editListDataGrid_MouseDown(object sender, MouseEventArgs e)
      {
         try
         {
            // With a 4×4 DragSize and a press at (100,50), the box is (98,48,4,4), so moving to x
            // = 102 leaves it and starts the drag; a press outside any row empties the box, which
            // blocks dragging.
            if (e.Button == MouseButtons.Left)
            {
               // Get the index of the item the mouse is below.
               this.m_RowIndexFromMouseDown = this.editListDataGrid.HitTest(e.X, e.Y).RowIndex;

               // Record only single selection
               if (this.m_RowIndexFromMouseDown != -1)
               {
                  // Remember the point where the mouse down occurred. The DragSize indicates
                  // the size that the mouse can move before a drag event should be started.                
                  Size dragSize = SystemInformation.DragSize;

                  // Create a rectangle using the DragSize, with the mouse position being
                  // at the center of the rectangle.
                  this.m_DragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
               }
               else
               {
                  // Reset the rectangle if the mouse is not over an item in the ListBox.
                  this.m_DragBoxFromMouseDown = Rectangle.Empty;
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Notification of selection in the datagrid (needed for button column)
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void editListDataGrid_SelectionChanged(object sender, EventArgs e)
      {
         try
         {
            // Find mouse position on grid
            Point cl = this.editListDataGrid.PointToClient(new Point(MousePosition.X, MousePosition.Y));
            int rowIndex = this.editListDataGrid.HitTest(cl.X, cl.Y).RowIndex;
            int columnIndex = this.editListDataGrid.HitTest(cl.X, cl.Y).ColumnIndex;

            if (columnIndex != -1 && rowIndex != -1 && this.editListDataGrid[columnIndex, rowIndex].OwningColumn.Name == m_columnDelete)
            {
               this.DeleteCETimeline(rowIndex);
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }
      #endregion
   }
}
