/*
 * Hosts a data grid whose content comes from an interchangeable model object (a PluginGrid
 * subclass chosen by plugin type) and keeps that model, the grid, filters and menus in step.
 * SelectPlugin routes a request by plugin type into InternalLoadPlugin, which either builds a new
 * model or, when the same plugin is asked for again without force, passes the request data to
 * SetDataWhere. On a switch, the outgoing model's column layout is saved in m_SavedColumn under
 * its plugin key and restored when that plugin returns. Calls that touch controls from other
 * threads are marshalled through StaticMatrixFunction.FormMatrix. Nearly every method catches and
 * logs its own exceptions, so failures never reach the caller. Destroy releases the model, grid,
 * menus and managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using CAVSP;
using JallaDex;
using RenlaNix;
using ComponentManager;
using ErrorManager;
using IpdConnection;
using IpdDataObject;
using LanlaVo;
using IpdInterfaces;
using CLog = Log.CLog;
using LoggingManager;
using MonitoringManager;
using PlayerControler;
using PlaylistControler;
using ScreenManager;
using DragDropManager;
using System.Linq;
using IPClipManager;
using IpdDataGridControl.Properties;

namespace IpdDataGridControl
{
  public partial class IpdGridView : UserControl, IChildForm, IMonitorable, IChannelView, IKeywordListener, IPlaylistView, IMessageFilter, IChildDesktop
  {

    #region Contructeur / Destuctreur

    /// <summary>
    /// Releases each owned object in turn and nulls most fields, so a second call skips what is
    /// already gone. All steps share one try, so an exception from one Dispose stops the later
    /// steps (grid, clip manager, keyword listener) and is only logged.
    /// </summary>
    private void Destroy()
    {
      try
      {
        if (m_QuickSearch != null)
        {
          m_QuickSearch.Dispose();
          m_QuickSearch = null;
        }
        if (m_frmprintparam != null)
        {
          m_frmprintparam.Dispose();
          m_frmprintparam = null;
        }
        if (m_ContextMenuLogs != null)
        {
          m_ContextMenuLogs.Dispose();
          m_ContextMenuLogs = null;
        }
        if (m_ContextMenuHeader != null)
        {
          // The MenuClick handler is detached before Dispose so the menu keeps no reference back
          // to this control.
          m_ContextMenuHeader.MenuClick -= m_HeaderGridView_MenuClick;
          m_ContextMenuHeader.Dispose();
          m_ContextMenuHeader = null;
        }
        if (m_ContextMenuAssets != null)
        {
          m_ContextMenuAssets.Dispose();
          m_ContextMenuAssets = null;
        }

        if (m_ContextMenuPlayList != null)
        {
          m_ContextMenuPlayList.Dispose();
          m_ContextMenuPlayList = null;
        }

        if (m_ContextMenuTimeline != null)
        {
          m_ContextMenuTimeline.Dispose();
          m_ContextMenuTimeline = null;
        }
        if (m_ContextMenuFiles != null)
        {
          m_ContextMenuFiles.Dispose();
          m_ContextMenuFiles = null;
        }
        if (m_Modele != null)
        {
          // EventUnSubscribe runs while m_Modele still refers to the model, before the model is
          // disposed and the field cleared.
          EventUnSubscribe();
          m_Modele.Dispose();
          m_Modele = null;
        }
        if (m_Monitoring != null)
        {
          m_Monitoring.Dispose();
        }
        if (m_QuickFilterManager != null)
        {
          m_QuickFilterManager.Dispose();
          m_QuickFilterManager = null;
        }
        if (m_PlayerControler != null)
        {
          m_PlayerControler.Destroy();
          m_PlayerControler = null;
        }
        if (MonitorManager.Instance != null)
        {
          // Unregistration has its own try so that a failure there is logged and the grid and clip
          // manager below are still released.
          try
          {
            MonitorManager.Instance.UnRegisterMe(this);
          }
          catch (Exception ex)
          {
            CLog.Log.AddException(m_LogType, ex);
          }
        }
        if (m_IpdGrid != null)
        {
          // The grid leaves the Controls collection and loses its HeaderRightClick handler before
          // being disposed.
          Controls.Remove(m_IpdGrid);
          m_IpdGrid.HeaderRightClick -= m_IpdGrid_HeaderRightClick;
          m_IpdGrid.Dispose();
          m_IpdGrid = null;
        }

        if (m_IPClipManager != null)
        {
          m_IPClipManager.Dispose();
          m_IPClipManager = null;
        }

        // The global keyword listener is cleared only when it is this control, so another view
        // that has since become active keeps its place.
        if (ComponentManager.CComponentManager.componentManager.ActiveIKeywordListener == this)
          ComponentManager.CComponentManager.componentManager.ActiveIKeywordListener = null;

        m_GridParentForm = null;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion

    #region méthodes publiques

    /// <summary>
    /// Passes false as _WithColumns to RefreshAll.
    /// </summary>
    public void LaunchSearch()
    {
      LaunchSearch(false);
    }
    /// <summary>
    /// Clears the selection, sets SelectedID to -1, clears status, scrolls back to the first row
    /// and resets horizontal scrolling, then refreshes; SetDataWhere repeats the same reset before
    /// its refresh.
    /// </summary>
    public void LaunchSearch(bool _WithColumns)
    {
      try
      {
        m_Modele.Selected.Clear();
        m_Modele.SelectedID = -1;
        m_Modele.Status.Clear();
        m_IpdGrid.FirstRowDisplayed = 0;
        m_IpdGrid.ReinitHScroll();
        RefreshAll(_WithColumns);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Builds one line per visible first-level column whose SQL filter is not empty, e.g. a column
    /// shown as "Title" with display string "news*" gives "Title : news*" plus CR LF, preceded by
    /// the localised recursive-search label in parentheses when that filter is recursive. Returns
    /// an empty string when no filter applies; on an exception it returns whatever text was built
    /// before it.
    /// </summary>
    public string FilterResume()
    {
      string strToReturn = "";
      try
      {
        ListColumn lstCol = m_Modele.Columns.GetFirstLevel();
        for (int i = 0; i < lstCol.Count; i++)
        {
          if (lstCol[i].Visible && lstCol[i].FilterData.SQLRequest != "")
          {
            if (lstCol[i].FilterData.Recursive)
            {
              strToReturn += "(" + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RECURSIVESEARCH") + ") ";
            }
            strToReturn += lstCol[i].DisplayedName + " : " + lstCol[i].FilterData.FilterDisplayString + "\r\n";
          }
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return strToReturn;
    }

    /// <summary>
    /// Model filters, quick search and quick filter are cleared first, then RefreshAll(true)
    /// refreshes with the columns flag set.
    /// </summary>
    public void ClearAllFilters()
    {
      try
      {
        Modele.FiltersReset();
        m_QuickSearch.Clear();
        ClearQuickFilter();
        RefreshAll(true);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }


    /// <summary>
    /// Off the main form's thread, the method re-enters itself through Invoke, which blocks until
    /// the UI thread has set Enabled on both quick timecode controls.
    /// </summary>
    private void SetQuickTCState(bool _Enable)
    {
      try
      {
        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
        {
          StaticMatrixFunction.FormMatrix.Invoke(new SetQuickTCStateDelegate(SetQuickTCState), _Enable);
        }
        else
        {
          tcQuickTCSearch.Enabled = _Enable;
          btnQuickTClear.Enabled = _Enable;
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion

    #region Méthodes privées

    #region Contole Event

    /// <summary>
    /// Only forwards the grid's column filter change to the model; no refresh is started here.
    /// </summary>
    void m_IpdGrid_FilterChanged(Column _Column)
    {
      try
      {
        m_Modele.FilterChanged(_Column);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion

    #region IChildForm Members

    private void btnHeaderFilter_Click(object sender, EventArgs e)
    {
      try
      {
        // The toggle button's Checked state drives ShowFilters.
        ShowFilters = btnHeaderFilter.Checked;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    private void btnClearAll_Click(object sender, EventArgs e)
    {
      try
      {
        ClearAllFilters();
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion

    #region Interface

    /// <summary>
    /// Reloads the model's data table without calling this view's RefreshIndex.
    /// </summary>
    public void RefreshTable()
    {
      try
      {
        m_Modele.RefreshDataTable();
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// The view's own RefreshIndex runs before the model's; the model step is skipped when no model
    /// is loaded.
    /// </summary>
    public void RefreshAll(bool _WithColumns)
    {
      try
      {
        RefreshIndex();
        if (m_Modele != null)
          m_Modele.RefreshIndex(_WithColumns);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Stops the refresh timer on the UI thread (waiting through Invoke when called from another
    /// thread), then sizes the grid from the model: header count from GetNbHeaderExtended and
    /// RowCount from the primary index count, and finally raises PerformPrimaryListElemLoaded.
    /// </summary>
    public void Plugin_PrimaryListElemLoaded()
    {
      try
      {
        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
        {
          StaticMatrixFunction.FormMatrix.Invoke(new CCShowDelegate.DelegateDo(I_DisableTimerRefresh));
        }
        else
        {
          m_timerRefresh.Enabled = false;
        }
        this.IpdGrid.NbHeaderVisible = this.m_Modele.GetNbHeaderExtended();
        this.IpdGrid.RowCount = m_Modele.PrincipalIndex.Count;
        PerformPrimaryListElemLoaded(this);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Invoke target used by Plugin_PrimaryListElemLoaded to disable the timer on the UI thread.
    /// </summary>
    private void I_DisableTimerRefresh()
    {
      try
      {
        m_timerRefresh.Enabled = false;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    public void ShowDataGridMonitoring()
    {
      try
      {
        // This control is passed as both arguments of ShowMonitorForm.
        MonitorManager.Instance.ShowMonitorForm(this, this);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #region ChannelView Member

    /// <summary>
    /// Returns null when no model is loaded or when the model throws.
    /// </summary>
    public virtual DataObjectBase GetCursor()
    {
      DataObjectBase DataToReturn = null;
      try
      {
        if (m_Modele != null)
          DataToReturn = m_Modele.GetCursorObject();
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
        DataToReturn = null;
      }
      return DataToReturn;
    }

    public virtual void SetCursor(DataObjectBase _element)
    {
      try
      {
        if (m_Modele == null)
          return;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Hands the whole list to the model as the new selection; nothing happens without a model.
    /// </summary>
    public virtual void SetCursor(List<DataObjectBase> _element)
    {
      try
      {
        if (m_Modele != null)
          m_Modele.SetSelection(_element);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Returns null when no model is loaded or on an exception.
    /// </summary>
    public virtual List<DataObjectBase> GetSelection()
    {
      List<DataObjectBase> DataToReturn = null;
      try
      {
        if (m_Modele != null)
          DataToReturn = m_Modele.GetSelection();
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
      return DataToReturn;
    }

    #endregion

    #region Interface

    #region btnClearAll
    /// <summary>
    /// Méthode pour chnager la couleur du bouton de remise à zéro des filtres
    /// </summary>
    /// <param name="_Color"></param>
    /// <summary>
    /// BeginInvoke does not wait, so the colour may change after this call returns.
    /// </summary>
    internal void SetBtnClearAllColor(Color _Color)
    {
      try
      {
        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
        {
          StaticMatrixFunction.FormMatrix.BeginInvoke(new SetBtnClearAllColorInvoker(SetBtnClearAllColor), _Color);
        }
        else
        {
          btnClearAll.ButtonColorFrom = _Color;
        }
      }
      catch (Exception exc)
      {
        CLog.Log.AddException(m_LogType, exc);
      }
    }
    #endregion

    #region btnQuickFilter

    /// <summary>
    /// Marshalled with BeginInvoke, so it returns before the panel changes; the same flag shows or
    /// hides the quick filter panel and is passed on to RefreshWithQuickFilter.
    /// </summary>
    internal void SetBtnQuickFilterVisible(bool _Visible)
    {
      try
      {
        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
        {
          StaticMatrixFunction.FormMatrix.BeginInvoke(new SetBtnQuickFilterVisibleInvoker(SetBtnQuickFilterVisible), _Visible);
        }
        else
        {
          pnlFiltersQuickFilters.Visible = _Visible;

          RefreshWithQuickFilter(_Visible);
        }
      }
      catch (Exception exc)
      {
        CLog.Log.AddException(m_LogType, exc);
      }
    }

    internal void SetBtnQuickFilterColor(Color _Color)
    {
      try
      {
        // Button visibility is read on the calling thread before any marshalling; when the button
        // is hidden the colour request is dropped, not deferred.
        if (btnQuickFilter.Visible)
        {
          if (StaticMatrixFunction.FormMatrix.InvokeRequired)
          {
            StaticMatrixFunction.FormMatrix.BeginInvoke(new SetBtnQuickFilterColorInvoker(SetBtnQuickFilterColor), _Color);
          }
          else
          {
            btnQuickFilter.ButtonColorFrom = _Color;
          }
        }
      }
      catch (Exception exc)
      {
        CLog.Log.AddException(m_LogType, exc);
      }
    }

    #endregion

    #region IGridList Members

    /// <summary>
    /// Sets the model's IsGridLocked flag; with no model, Lock and UnLock do nothing.
    /// </summary>
    public void Lock()
    {
      try
      {
        if (m_Modele != null)
          m_Modele.IsGridLocked = true;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    public void UnLock()
    {
      try
      {
        if (m_Modele != null)
          m_Modele.IsGridLocked = false;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Any earlier print dialog is disposed first, so one instance exists at a time. The dialog is
    /// kept after ShowDialog because Plugin_AllDataLoaded later reads its PrintParameters and
    /// printType.
    /// </summary>
    public virtual void PrintGrid()
    {
      try
      {
        if (m_Modele != null)
        {
          if (m_frmprintparam != null)
          {
            m_frmprintparam.Dispose();
            m_frmprintparam = null;
          }
          // For the Logs plugin the dialog is built with true and receives the first-level column
          // list; other plugins get the false variant with no list.
          if (m_CurrentVirtualPlugin == CIPRemoteConstants.PluginGridType.Logs)
          {
            m_frmprintparam = new QueryPrint.frmPrintClientDBParameters(this.Parent, true, this.Font);
            m_frmprintparam.ListColumn = m_Modele.m_DataClass.GetFirstLevel().ColumnsList;
          }
          else
          {
            m_frmprintparam = new QueryPrint.frmPrintClientDBParameters(this.Parent, false, this.Font);
          }
          // FontSize is read before Font is assigned and written back afterwards, so the size held
          // before the assignment is the one kept.
          decimal FSize = m_frmprintparam.PrintParameters.FontSize;
          m_frmprintparam.PrintParameters.Font = this.Font;
          m_frmprintparam.PrintParameters.FontSize = FSize;
          // Only an OK result requests all data from the model; cancelling prints nothing.
          if (m_frmprintparam.ShowDialog() == DialogResult.OK)
          {
            m_Modele.GetAllDatas();
          }
        }
      }
      catch (Exception exc)
      {
        CLog.Log.AddException(m_LogType, exc);
      }
    }

    /// <summary>
    /// Prints the rows collected from the model using the parameters of the dialog created by
    /// PrintGrid.
    /// </summary>
    private void Plugin_AllDataLoaded()
    {

      List<GridManagedData> listPrintHeader = null;
      ManagedDataIndexGridList lesIndex = null;
      try
      {
        listPrintHeader = new List<GridManagedData>();
        // Holding the lock on m_Datas keeps other code that locks the same table from changing it
        // while the header rows are gathered and printed.
        lock (m_Modele.m_Datas)
        {
          QueryPrint.CQueryPrint myPrint;
          lesIndex = (ManagedDataIndexGridList)m_Modele.m_PrincipalIndex;
          // Takes level-0 entries of the principal index in index order and skips keys missing
          // from m_Datas, e.g. entries with levels 0, 1, 1, 0 give two header rows.
          for (int i = 0; i < lesIndex.Count; i++)
          {
            if (((ManagedDataIndexGridElement)lesIndex[i]).Level == 0 && m_Modele.m_Datas.Contains(lesIndex[i].HashKeyData))
              listPrintHeader.Add((GridManagedData)m_Modele.m_Datas[lesIndex[i].HashKeyData]);
          }
          myPrint = new QueryPrint.CQueryPrint(null);
          myPrint.ShowPreviewAndPrintGrid(m_frmprintparam.PrintParameters, m_Modele.m_DataClass.GetFirstLevel().ColumnsList, listPrintHeader, m_frmprintparam.printType, m_Modele.IDGroup, m_IpdGrid);
          myPrint.Dispose();
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    #endregion

    #region Plugin

    public void SetDataWhere(Hashtable _datas, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
    {
      bool Reconstruct = false;
      try
      {
        // A grid that no one woke wakes here (on the plugin its owner set), then takes this filter.
        if (m_Modele == null)
          WakeUp();
        if (m_Modele != null)
        {
          if (m_Modele is PluginLogs)
          {
            // When the logs model's current type is not Other, a copy of its current column
            // layout, without static columns, replaces any layout saved under the current real
            // plugin.
            if (((PluginLogs)m_Modele).m_CurrentType != CIPRemoteConstants.EventType.Other)
            {
              if (m_SavedColumn.ContainsKey(m_CurrentRealPlugin)) m_SavedColumn.Remove(m_CurrentRealPlugin);
              ListsTypeMode<ListColumn> tmp = new ListsTypeMode<ListColumn>(m_Modele.DataClass.NbLevel, m_Modele.DataClass.DisplayMode);
              tmp.RowHeight = m_IpdGrid.RowHeight;
              foreach (DictionaryEntry lDict in m_Modele.DataClass)
              {
                DataClassBase clss = (DataClassBase)lDict.Value;
                ListColumn t = (ListColumn)clss.ColumnsList.Clone();
                //remove static columns
                ListColumn staticColumns = clss.GetStaticColumns();
                // Static columns are matched by name, so only the other columns are kept in the
                // saved copy.
                t.RemoveAll(c => staticColumns.Exists(sc => sc.Name.Equals(c.Name)));
                tmp.Add(t);

              }
              m_SavedColumn.Add(m_CurrentRealPlugin, tmp);
            }
            else
            {
              // When the current type is Other and the new data asks for Logs with an EventType
              // other than Other, a saved layout is written back into the data classes and
              // Reconstruct makes RefreshAll run with columns. A non-numeric EventType makes
              // int.Parse throw; the exception is logged and no filter is applied.
              if (_datas != null && _datas.ContainsKey("Type") && _datas.ContainsKey("EventType") && _datas["Type"].ToString() == "Logs" && int.Parse(_datas["EventType"].ToString()) != (int)CIPRemoteConstants.EventType.Other && m_SavedColumn.ContainsKey(m_CurrentRealPlugin))
              {
                ListColumn listColumn = null;
                foreach (DictionaryEntry de in m_SavedColumn[m_CurrentRealPlugin])
                {
                  listColumn = (ListColumn)de.Value;
                  m_Modele.DataClass.Get(listColumn.Level, listColumn.Type).ColumnsList = listColumn;
                }
                Reconstruct = true;
              }
            }
          }
          // The tree node is stored and the model computes its where clause from _datas before
          // selection, status and scroll are reset and the grid refreshed.
          m_CurrentDBTreeNode = _CurrentDBTreeNode;
          m_Modele.CalculateWhere(_datas);
          m_Modele.Selected.Clear();
          m_Modele.SelectedID = -1;
          m_Modele.Status.Clear();
          m_IpdGrid.FirstRowDisplayed = 0;
          m_IpdGrid.ReinitHScroll();
          RefreshAll(Reconstruct);
        }
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Same as the overload with data, passing null data.
    /// </summary>
    public void SelectPlugin(CIPRemoteConstants.PluginGridType _plugin, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
    {
      try
      {
        SelectPlugin(_plugin, null, _CurrentDBTreeNode);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    /// <summary>
    /// Passes false for _force, so asking again for the plugin already shown becomes a SetDataWhere
    /// on the existing model.
    /// </summary>
    public void SelectPlugin(CIPRemoteConstants.PluginGridType _plugin, Hashtable _data, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
    {
      SelectPlugin(_plugin, _data, _CurrentDBTreeNode, false);
    }
    public void SelectPlugin(CIPRemoteConstants.PluginGridType _plugin, Hashtable _data, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode, bool _force)
    {
      try
      {
        switch (_plugin)
        {
          case CIPRemoteConstants.PluginGridType.Bin:
            pnlBtn.Visible = true;
            // A bin request keeps a new Hashtable holding the caller's entries so ChangeBinView
            // can rebuild with the same data; a null or empty table keeps the previous copy.
            if (_data != null && _data.Count > 0)
            {
              m_LastHashtableData = new Hashtable();
              foreach (DictionaryEntry de in _data) 
                m_LastHashtableData.Add(de.Key, de.Value);
            }
            InitGridBin(m_BinType, _data, _CurrentDBTreeNode);
            break;
          case CIPRemoteConstants.PluginGridType.Clip:
          case CIPRemoteConstants.PluginGridType.Asset:
            pnlBtn.Visible = false;
            if (_data == null)
              _data = new Hashtable();
            // Clip, Asset and AssetFolder requests get a "VisibleAssetItem" entry; a non-null
            // caller table is changed in place.
            _data.Add("VisibleAssetItem", "OK");
            InternalLoadPlugin(_plugin, _data, _force, _CurrentDBTreeNode);
            break;
          case CIPRemoteConstants.PluginGridType.AssetFolder:
            pnlBtn.Visible = false;
            if (_data == null)
              _data = new Hashtable();
            _data.Add("VisibleAssetItem", "OK");
            InternalLoadPlugin(_plugin, _data, _force, _CurrentDBTreeNode);
            break;

          default:
            pnlBtn.Visible = false;
            InternalLoadPlugin(_plugin, _data, _force, _CurrentDBTreeNode);
            break;
        }
        // Set after dispatch, so this value replaces whatever the load path stored in
        // m_CurrentVirtualPlugin.
        m_CurrentVirtualPlugin = _plugin;
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    public void ChangeBinView(CIPRemoteConstants.BinElemType _plugin)
    {
      try
      {
        // The button panel is made visible only by the Bin case of SelectPlugin, so this rebuilds
        // only while a bin view is shown, reusing the last bin data and tree node.
        if (pnlBtn.Visible)
          InitGridBin(_plugin, m_LastHashtableData, m_CurrentDBTreeNode);
      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }

    /// <summary>
    /// Uses the requested plugin as both the real and the virtual plugin.
    /// </summary>
    private void InternalLoadPlugin(CIPRemoteConstants.PluginGridType _Plugin, Hashtable _Data, bool _Force, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
    {
      InternalLoadPlugin(_Plugin, _Plugin, _Data, _Force, _CurrentDBTreeNode);
    }

    private void InternalLoadPlugin(CIPRemoteConstants.PluginGridType _Plugin, CIPRemoteConstants.PluginGridType _VirtualPlugin, Hashtable _Data, bool _Force, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
    {
      int savedGridLimit = -1;
      PluginGrid modele = null;
      PlayMode newPlayMode = PlayMode.None;
      InsertMode newInsertMode = InsertMode.First;

      // Captured before m_CurrentRealPlugin changes, so the outgoing model's columns are saved
      // under the key of the plugin that is being left.
      CIPRemoteConstants.PluginGridType lastPlugin = m_CurrentRealPlugin;
      try
      {
        // Locking this serialises plugin switches that lock the same control.
        lock (this)
        {
          // Compares the current virtual plugin with the requested real plugin; a different plugin
          // or _Force builds a new model, otherwise the request data goes to SetDataWhere.
          if (m_CurrentVirtualPlugin != _Plugin || _Force)
          {
            m_CurrentRealPlugin = _Plugin;
            m_CurrentVirtualPlugin = _VirtualPlugin;
            m_CurrentDBTreeNode = _CurrentDBTreeNode;
            switch (_Plugin)
            {
              case CIPRemoteConstants.PluginGridType.Logs:
                modele = new PluginLogs(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.PlayList:
                modele = new PluginPlayLists(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.Clip:
              case CIPRemoteConstants.PluginGridType.Asset:
                modele = new PluginAsset(this, _Data, false);
                break;
              case CIPRemoteConstants.PluginGridType.AssetFolder:
                modele = new PluginAsset(this, _Data, true);
                break;
              case CIPRemoteConstants.PluginGridType.AssetItem:
              case CIPRemoteConstants.PluginGridType._DISPLAY_ASSET_LIST:
                modele = new PluginAssetItem(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.TimeLine:
                modele = new PluginTimeLine(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.Files:
                modele = new PluginMedia(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.Transfert:
                modele = new PluginTransfertMonitoring(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.TestLog:
                modele = new PluginTestLog(this, _Data);
                break;
              case CIPRemoteConstants.PluginGridType.TestCycle:
                modele = new PluginTestTask(this, _Data);
                break;
              // An unlisted type leaves modele null, so the current model stays, while the stored
              // plugin fields, quick filter handling and PluginChanged below still run.
              default:
                break;
            }
            if (_VirtualPlugin == CIPRemoteConstants.PluginGridType.Bin)
              modele.IsBin = true;

            if (modele != null)
            {
              if (m_Modele != null)
              {
                // The outgoing model's layout is saved as in SetDataWhere, and its play mode,
                // insert mode and result limit are carried into the new model; without a previous
                // model the limit stays -1.
                if (m_SavedColumn.ContainsKey(lastPlugin)) m_SavedColumn.Remove(lastPlugin);
                ListsTypeMode<ListColumn> tmp = new ListsTypeMode<ListColumn>(m_Modele.DataClass.NbLevel, m_Modele.DataClass.DisplayMode);
                tmp.RowHeight = m_IpdGrid.RowHeight;

                foreach (DictionaryEntry lDict in m_Modele.DataClass)
                {
                  DataClassBase clss = (DataClassBase)lDict.Value;
                  ListColumn t = (ListColumn)clss.ColumnsList.Clone();

                  //remove static columns
                  ListColumn staticColumns = clss.GetStaticColumns();
                  t.RemoveAll(c => staticColumns.Exists(sc => sc.Name.Equals(c.Name)));
                  tmp.Add(t);
                }
                m_SavedColumn.Add(lastPlugin, tmp);

                newPlayMode = m_Modele.PlayMode;
                newInsertMode = m_Modele.InsertMode;
                savedGridLimit = m_Modele.LimitResultCount;
                EventUnSubscribe();
                m_Modele.Dispose();
                m_Modele = null;
              }
              m_Modele = modele;
              if (m_Modele != null)
              {
                // Grid display mode is set first; a saved layout below may replace the display
                // mode and the row height.
                m_Modele.SetDisplayMode(CIPRemoteConstants.PluginDisplayMode.Grid, false);
                m_Modele.LimitResultCount = savedGridLimit;
                m_Modele.InsertMode = newInsertMode;
                m_Modele.PlayMode = newPlayMode;
                EventSubscribe();
                // The grid gets the new model's Columns and is scrolled back to the first row
                // before any saved column lists are written into the data classes.
                m_IpdGrid.SetColumnsTable(m_Modele.Columns);
                m_IpdGrid.FirstRowDisplayed = 0;
                m_IpdGrid.ReinitHScroll();
                if (m_SavedColumn.ContainsKey(m_CurrentRealPlugin))
                {
                  m_Modele.SetDisplayMode(m_SavedColumn[m_CurrentRealPlugin].DisplayMode, false);
                  m_IpdGrid.RowHeight = m_SavedColumn[m_CurrentRealPlugin].RowHeight;
                  ListColumn listColumn = null;
                  foreach (DictionaryEntry de in m_SavedColumn[m_CurrentRealPlugin])
                  {
                    listColumn = (ListColumn)de.Value;
                    m_Modele.DataClass.Get(listColumn.Level, listColumn.Type).ColumnsList = listColumn;
                  }
                }
                else
                {
                  // With no saved layout, each data class moves its static columns to the front,
                  // removing them by name and inserting them at index 0 so each appears once, e.g.
                  // [A, S, B] with static [S] becomes [S, A, B].
                  foreach (DataClassBase lDataClass in m_Modele.DataClass.Values)
                  {
                    //remove static columns
                    ListColumn staticColumns = lDataClass.GetStaticColumns();
                    lDataClass.ColumnsList.RemoveAll(c => staticColumns.Exists(sc => sc.Name.Equals(c.Name)));
                    lDataClass.ColumnsList.InsertRange(0, staticColumns);
                  }
                }
              }
            }
            // Runs only when a layout quick filter GUID is set: the manager decides whether the
            // panel is shown for this plugin, and bShowed decides whether to refresh using the
            // button's checked state.
            if (LayoutQuickFilterGuid != Guid.Empty)
            {
              bool bShowed = false;
              if (m_QuickFilterManager.IsQuickFilterValidForPlugin(_Plugin, ref bShowed))
              {
                if (!pnlFiltersQuickFilters.Visible)
                  pnlFiltersQuickFilters.Visible = true;

                if (bShowed)
                  RefreshWithQuickFilter(btnQuickFilter.Checked);
              }
              else
              {
                if (pnlFiltersQuickFilters.Visible)
                  pnlFiltersQuickFilters.Visible = false;
              }
            }
            // After a switch, listeners are told the plugin changed and this control becomes the
            // active keyword listener.
            PerformPluginChanged(_Plugin);
            SetAsActiveKeywordListener();
          }
          else
          {
            SetDataWhere(_Data, _CurrentDBTreeNode);
          }
        }

      }
      catch (Exception ex)
      {
        CLog.Log.AddException(m_LogType, ex);
      }
    }
    #endregion Plugin

    #endregion

    #endregion Methodes privées
  }
}
