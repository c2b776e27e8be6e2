/*
 * Copies, cuts and pastes playlist rows through the Windows clipboard, sets or removes an
 * auxiliary clip, inserts or updates a live element through a dialog, and loads a playlist by
 * name. Paste runs on a worker thread that receives a ThreadPasteObject holding the target index
 * and the element list. It opens a pending-operation ticket on m_PlaylistsXT, adjusts the index
 * for insert mode, group and loop, gives the elements fresh GUIDs and hands them to
 * InsertListOfElem, then completes the ticket in its finally block. Copy clones the selected rows,
 * plus the children of a group header and the hidden rows of a collapsed loop, and Cut is Copy
 * followed by DeleteElem. Loading by name queries the database, prefers the row bound to the
 * linked PGM machine, checks the load permission, and then links to a remote playlist or loads a
 * local one. Exceptions are logged rather than rethrown.
 */
#region

using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Xsl;
using JallaDex;
using TORVOLINMessageBox;
using CIpRemoteDb;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using ComponentManager;
using DragDropManager;
using ErrorManager;
using IpdContextMenu;
using IpdDataObject;
using IPClipManager;
using IpdConnection;
using LorviDor;
using KeywordOperations;
using LicenceMgr;
using Log.CLog;
using MacroCommandes;
using MetadataII;
using MetadataUI;
using MonitoringManager;
using PlayerControler;
using PlayListSettings;
using QuickFilterManager;
using RemoteManager;
using ScreenManager;
using ShuttlePro;
using StatusPollingII;
using TimeLineObjects;
using UndoManager;
using UserManager;
using VirtuelPlaylistElemManager;

#endregion

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {       
        #region "External method for Copying Pasting and Dragging and Droping Elements"
        #region "Paste"

        //Thread to paste Element
        internal void thPaste(object parameter)
        {
            // A single operation GUID is created for the whole paste and passed to
            // InsertListOfElem, so every element inserted by this call is tied to the same
            // operation.
            Guid opUID = Guid.NewGuid();

            try
            {
                // If the parameter is not a ThreadPasteObject, this cast throws; the catch below
                // logs it and the finally block still runs.
                ThreadPasteObject theParam = (ThreadPasteObject)parameter;
                int indextoinsert = theParam.m_Indextoinsert;
                List<PlaylistCtrlPlaylistElem> listToPaste = theParam.m_PLElemList;

                // When PlCanBeModify(true) returns false, nothing is pasted, but the finally block
                // still calls TreatOperationSucceed and ExecutePendingOperations with
                // uint.MaxValue.
                if (PlCanBeModify(true))
                {
                    #region "Add a ticket"

                    //Create a Ticket
                    m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "Paste");

                    #endregion

                    // The user setting is read again here, so the insert mode used below is the
                    // current one and not a value cached earlier.
                    this.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eSettingsID_PlaylistLowRes, ref m_PlSetting);

                    #region "Define the index with the playlist insert mode"
                    
                    //if insert mode = after, incremente the index to insert
                    if (m_PlSetting.InsertMode == Convert.ToByte(CIPRemoteConstants.PlaylistInsertMode.AFTERSEL))
                    {
                        // Example: in AFTERSEL mode with row 3 as the target, the index becomes 4.
                        // An index of -1 stays -1 and is handled later as an insertion with no
                        // reference row.
                        if (indextoinsert >= 0)
                            indextoinsert++;
                    }

                    //if the index to insert is contained in the playlist
                    if ((indextoinsert >= 0) && (indextoinsert < m_PlaylistItem.PlaylistElems.Count))
                    {
                        Guid idElemSelRow = m_PlaylistItem.PlaylistElems[indextoinsert].Value.ElemGuid.Value;
                    }
                    else
                    {                        
                        Guid idElemSelRow = Guid.Empty;
                    }

                    #endregion

                    #region "Insert List Of Elem"

                    if (listToPaste != null)
                    {
                        // An IdGroup of 0 means the pasted elements are not placed inside a group.
                        // A positive value is passed on to InsertListOfElem as the group to join.
                        int IdGroup = 0;

                        //Find if the element is into a group or if the current elem is a group
                        if ((indextoinsert < PlaylistItem.PlaylistElems.Count) && (indextoinsert >= 0))
                        {
                    
                            // The row at the target index is examined when it is inside a group or
                            // is itself a group header (PLAYLIST type). IdGroup takes that row's
                            // own IsInGroupID, so a header that is not inside a group leaves it at
                            // 0.
                            if (PlaylistItem.PlaylistElems[indextoinsert].Value.IsInGroupID > 0 || PlaylistItem.PlaylistElems[indextoinsert].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.PLAYLIST)
                            {
                                IdGroup = PlaylistItem.PlaylistElems[indextoinsert].Value.IsInGroupID;
                                // In AFTERSEL mode a hidden grid row inside a group means the
                                // group is collapsed, so the paste is moved past the whole group
                                // instead of into it. Example: rows 5–8 belong to group 12 and are
                                // collapsed, and the target is 6; the scan stops at row 9, whose
                                // group differs, so the insert index becomes 9 and IdGroup becomes
                                // 0.
                                if (m_PlSetting.InsertMode == Convert.ToByte(CIPRemoteConstants.PlaylistInsertMode.AFTERSEL) && PlaylistItem.PlaylistElems[indextoinsert].Value.IsInGroupID > 0 && !m_View.ClipListDataGrid.Rows[indextoinsert].Visible)                   
                                {
                                    
                                    IdGroup = 0;
                                    bool notfound = false;
                                    // The scan starts at the target row itself, which always
                                    // matches its own group, so the first row that can end the
                                    // scan is the next one.
                                    for (int i = indextoinsert; i < PlaylistItem.PlaylistElems.Count; i++)
                                    {
                                        if (PlaylistItem.PlaylistElems[i].Value.IsInGroupID != PlaylistItem.PlaylistElems[indextoinsert].Value.IsInGroupID)
                                        {
                                            notfound = true;
                                            indextoinsert = i;

                                            break;
                                        }
                                    }

                                    // If the group runs to the end of the playlist, no later row
                                    // has a different group ID. The insertion point then becomes
                                    // the end of the playlist.
                                    if (!notfound)
                                        indextoinsert = PlaylistItem.PlaylistElems.Count;
                                }

                            }
                        }

                        bool stillInloop = false;
                        int numOfRepeatLooopCurrentPlayElem = 0;

                        // When the target row belongs to a loop, its IDLoop value is passed as
                        // numOfRepeatLooopCurrentPlayElem, and stillInloop is set so that
                        // InsertListOfElem is told the insertion point lies inside a loop.
                        if (PlaylistItem.PlaylistElems.Count > indextoinsert && indextoinsert >= 0 && PlaylistItem.PlaylistElems[indextoinsert].Value.IDLoop.Value > 0)
                        {
                            numOfRepeatLooopCurrentPlayElem = (int)PlaylistItem.PlaylistElems[indextoinsert].Value.IDLoop.Value;
                            stillInloop = true;
                        }

                        //Change idloop and nb run in the list to paste
                        bool isTRa = false;
                        // Each pasted element loses its own loop membership: IDLoop is nulled and
                        // NbRunLoop is set to ushort.MaxValue. When the paste goes into a group,
                        // group headers are dropped from the list, so groups are never nested. The
                        // other elements have their group GUID and ID nulled, because the group is
                        // supplied separately through IdGroup.
                        for (int i = 0; i < listToPaste.Count; i++)
                        {
                            PlaylistCtrlPlaylistElem tmpElem = listToPaste[i];
                            
                            if (tmpElem.IDLoop.Value>0)
                            {
                                    tmpElem.IDLoop.SetToNull();
                                    tmpElem.NbRunLoop.Value = ushort.MaxValue;
                            }
                            if (IdGroup > 0)
                            {
                                if (tmpElem.ElemType.Value == CIPRemoteConstants.ElemPlsType.PLAYLIST)
                                {
                                    listToPaste.RemoveAt(i);
                                    // Decrementing i after RemoveAt keeps the loop from skipping
                                    // an element. Example: removing index 2 of 5 shifts the old
                                    // index 3 down to 2, and the decrement makes index 2 the next
                                    // one examined.
                                    i--;
                                    continue;
                                }
                                else
                                {
                                    tmpElem.IsInGroupGuid.SetToNull();
                                    tmpElem.IsInGroupID.SetToNull();
                                }
                                continue;
                            }
                            
                        }
                        if (!isTRa)
                        {

                            // The GangManager lookup is keyed on the target row and its GUID. When
                            // the index is out of range, for instance -1 or a paste at the end of
                            // the list, -1 and Guid.Empty are passed instead.
                            Dictionary<int, Guid> correspondingGuid = new Dictionary<int, Guid>();
                            if (indextoinsert > -1 && indextoinsert < PlaylistElem.Count)
                            {
                                correspondingGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, indextoinsert, PlaylistElem[indextoinsert].Value.ElemGuid.Value);
                            }
                            else
                            {
                                correspondingGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                            }

                            if (listToPaste.Count > 0)
                            {
                                foreach (var p in listToPaste)
                                {
                                    // Each pasted element gets a new GUID, so it does not carry
                                    // the GUID of the row it was copied from.
                                    p.ElemGuid.Value = Guid.NewGuid();
                                }

                            }

                            //Insert all playlist element from the list
                            InsertListOfElem(listToPaste, opUID, correspondingGuid, IdGroup, stillInloop, numOfRepeatLooopCurrentPlayElem);
                        }
                    }

                    #endregion

                }//end CanBePlModified
            }//End try
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                try
                {

                    // The ticket opened with uint.MaxValue is completed and the pending operations
                    // run even when the paste failed. This block has its own try, so an error here
                    // is logged instead of escaping the thread.
                    m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    m_PlaylistsXT.ExecutePendingOperations();
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }
            

        } 

        #endregion
        #region "Copy and Cut"

        /// <summary>
        /// Copy into the ClipBoard all selected rows
        /// </summary>
        internal void Copy()
        {
            try
            {
                // The selected rows are ordered by ReorderSelectedItems before cloning. The
                // clipboard list follows that order, and so does the group skip below, which only
                // works for a header reached before its children.
                List<int> idRow = ReorderSelectedItems(m_View.getClipListSelectedRows());
                int i;
                List<PlaylistCtrlPlaylistElem> tmpList = new List<PlaylistCtrlPlaylistElem>();
                // grpID holds the IDs of the group headers copied so far. A later selected row
                // belonging to one of those groups is not cloned again, because the header's
                // children were already added with it.
                List<int> grpID = new List<int>();
                
                for (i = 0; i < idRow.Count; i++)
                {
                    #region "Copy the row - unless its group is already copied"

                    // Example: a header with ID 12 is selected along with one of its children
                    // (IsInGroupID 12). The header's turn records 12, so the child's own turn
                    // skips it.
                    if (PlaylistElem[idRow[i]].Value.IsInGroupID.Value <= 0 || !grpID.Contains(PlaylistElem[idRow[i]].Value.IsInGroupID.Value))
                    {
                        tmpList.Add((PlaylistCtrlPlaylistElem)PlaylistElem[idRow[i]].Value.Clone());
                    }

					#endregion

                    #region "Copy all row - element is type of playlist"

                    // For a group header, the following rows are cloned from IpdPosition + 1
                    // onward. The walk stops at the first row with no group ID, so the whole group
                    // travels with its header.
                    if (PlaylistElem[idRow[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.PLAYLIST)
                    {
                        grpID.Add(PlaylistElem[idRow[i]].Value.ID.Value);
                        List<PlaylistCtrlPlaylistElem> list = new List<PlaylistCtrlPlaylistElem>();
                        
                            for (int j = PlaylistElem[idRow[i]].Value.IpdPosition.Value + 1; j < PlaylistElem.Count; j++)
                            {

                                // The stop test checks only that IsInGroupID is not positive, not
                                // that it equals the header's ID.
                                if (PlaylistElem[j].Value.IsInGroupID.Value <= 0)
                                    break;
                                
                                
                                    if (!tmpList.Contains(PlaylistElem[j].Value))
                                        tmpList.Add((PlaylistCtrlPlaylistElem)PlaylistElem[j].Value.Clone());
                                

                            }
                    }

                    #endregion
                    #region "Copy all row - element is first one of loop"

                    // A first-of-loop element whose next grid row is hidden marks a collapsed
                    // loop, so every following row with the same IDLoop is copied too. The
                    // row-count check keeps idRow[i] + 1 inside the grid.
                    if (PlaylistElem[idRow[i]].Value.IsFirstElemOfLoop.Value && m_View.ClipListDataGrid.Rows.Count > idRow[i] + 1 && !m_View.ClipListDataGrid.Rows[idRow[i] + 1].Visible)
                    {
                        for (int j = idRow[i] + 1; j < PlaylistElem.Count; j++)
                        {
                            if (PlaylistElem[j].Value.IDLoop.Value != PlaylistElem[idRow[i]].Value.IDLoop.Value)
                                break;
                            
                                if (!tmpList.Contains(PlaylistElem[j].Value))
                                    tmpList.Add((PlaylistCtrlPlaylistElem)(PlaylistElem[j].Value.Clone()));

                        }

                    }                  
                    #endregion

                }
                    //For every elem of the tmpList except groups set ID to null
                foreach (PlaylistCtrlPlaylistElem copiedElem in tmpList)
                {
                    // Group headers keep their ID on the clipboard, and every other copied element
                    // has its ID nulled.
                    if (copiedElem.ElemType.Value != CIPRemoteConstants.ElemPlsType.PLAYLIST)
                    {
                        copiedElem.ID.SetToNull();
                    }
                }

                //Clip board set
                Clipboard.SetDataObject(tmpList);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Cut all selected rows
        /// </summary>
        internal void Cut()
        {
            try
            {
                // Copy catches and logs its own exceptions, so DeleteElem(false) still runs after
                // a failed clipboard write.
                Copy();
                DeleteElem(false);

            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #endregion

        #region "DragNDrop"

        #region "AUXCLIP"

        /// <summary>
        /// Fonction called to assign an element as an Auxiliary clip
        /// The element is an AuxClip from DragDrop External
        /// First the asset item is loaded and checked
        /// Then call the serveur with the right information to process the action.
        /// </summary>
        /// <param name="_AssetItemID"></param>

        internal void AuxClipDragDrop(int _AssetItemID)
        {
            try
            {

                // The object initializer sets Value on the ID property of the new AssetItem, which
                // is the key LoadFromDB reads.
                var assetItem = new AssetItem {ID = {Value = _AssetItemID}};


                // Only an asset item that loads and is LRES mode and NORMAL type is sent to
                // SetAuxClip. A failed load or any other mode or type shows a message box built
                // from resource strings.
                if (assetItem.LoadFromDB(false) && assetItem.Mode.Value == CIPRemoteConstants.Mode.LRES &&
                    assetItem.Type.Value == CIPRemoteConstants.AssetItemType.NORMAL)
                {
                    m_PlaylistsXT.SetAuxClip(_AssetItemID);
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow((Control)m_View,JallaDex.JallaDex.RsxMgr.GetString(
                        "PLAYLIST_NOHIRESCONTENTFOUNDAUXCLIP"),
                        JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NOHIRESCONTENTFOUNDTITLE"));
                }
            }
            catch (Exception ex){CLog.Log.AddException(m_LogType,ex);}
        }

        /// <summary>
        /// Fonction called to assign an element as an Auxiliary clip
        /// The element is an AuxClip from DragDrop Local
        /// First call to determine the is the id clipitem of the assetitem
        /// Then call the serveur with the right information to process the action.
        /// </summary>
        /// <param name="_AssetID"></param>

        internal void AuxClipDragDropAsset(int _AssetID)
        {
            try
            {
                // A result of -1 means the asset has no usable asset item. The error is logged and
                // SetAuxClip is not called.
                int IdAssetItem = GetAssetItemIDFromAsset(_AssetID, PlaylistItem, false, (Control)m_View, true);
                if (IdAssetItem == -1)
                {
                    CLog.Log.AddError(m_LogType, "Playlist_DragDrop : cannot insert elem from Clip - Clip Element not found");
                    return;
                }

                m_PlaylistsXT.SetAuxClip(IdAssetItem);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        internal void RemoveAuxClip()
        {
            try
            {
                // Removal is delegated entirely to m_PlaylistsXT, and any exception is logged.
                m_PlaylistsXT.RemoveAuxClip();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #endregion

        #region "INSERT LIVE"

        /// <summary>
        /// This method is called when the user want to insert a Live
        /// after the selected index
        /// The method open the InsertLive form to saisir the different parameters
        /// then call the m_Playlist to get the live line and put it on the playlist
        /// All the work with local Db is done with the PlaylistsXT
        /// </summary>
        internal void InsertLive()
        {
            // The dialog is declared outside the try so the finally block can dispose it on every
            // path.
            InsertLive_Delay dlg = null;
            try
            {
                ChannelInfos selectedChannel = null;
                ChannelInfos trainChannel = null;
                ChannelInfos newChannel = new ChannelInfos();
                
                //Get the index row selected in the playlist
                var isRow = m_View.getClipListSelectedRow();
                
                #region "Insert element to the good number if necessary"
                
                // With no selection, or an empty playlist, a new empty element is passed to the
                // dialog. Its isTrain value then decides below whether OK inserts or updates.
                var elem = new PlaylistCtrlPlaylistElem();
                // The SDTI video format is read once from status polling and handed to the dialog.
                byte sdtiVideoFormat = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
               
               
                #region "Find the format"
                 
                if (PlaylistElem.Count > 0 && isRow != -1)
                {
                    elem = PlaylistElem[isRow].Value;
                    // When the selected row is a train, its channel is found from the row's
                    // ClipLouthID. Confirming the dialog then updates that element instead of
                    // inserting a new one.
                    if ((bool)elem.isTrain )
                    {
                        trainChannel = new ChannelInfos();
                        trainChannel = GetChannelFromRecLouthID(elem.ClipLouthID.Value);
                    }
                }
                #endregion
                #endregion

                dlg = new InsertLive_Delay(elem,sdtiVideoFormat,selectedChannel,trainChannel,newChannel);
                dlg.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(dlg, (Control)m_View);

                // The dialog is modal over the view. Only DialogResult.OK leads to an insert or
                // update, and any other result just falls through to the finally block.
                DialogResult ret = dlg.ShowDialog((Control)m_View);
                if (ret == DialogResult.OK)
                {
                    if (!(bool)elem.isTrain) //INSERT
                    {
                        this.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eSettingsID_PlaylistLowRes, ref m_PlSetting);

                        //if insert mode = after, incremente the index to insert
                        if (m_PlSetting.InsertMode == Convert.ToByte(CIPRemoteConstants.PlaylistInsertMode.AFTERSEL))
                        {
                            // This applies the same AFTERSEL shift as the paste path: the selected
                            // row plus one, while -1 stays -1.
                            if (isRow >= 0)
                                isRow++;
                        }
                        Dictionary<int, Guid> correspondingGuid = new Dictionary<int, Guid>();
                        if (isRow >= 0 && isRow < m_PlaylistItem.PlaylistElems.Count)
                        {
                            correspondingGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, isRow, m_PlaylistItem.PlaylistElems[isRow].Value.ElemGuid.Value);
                        }
                        else
                        {
                            correspondingGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                        }
                        bool stillInloop = false;

                        // Loop membership is judged from the row before the insertion point.
                        // Example: isRow 4 checks row 3's IDLoop. The upper bound allows isRow to
                        // equal the count, which is an insertion at the end.
                        if (isRow > 0 && isRow <= m_PlaylistItem.PlaylistElems.Count &&
                            m_PlaylistItem.PlaylistElems[isRow - 1].Value.IDLoop.Value > 0)
                        {
                            stillInloop = true;

                        }
                        int IdGroup = 0;
                        // The group is taken from the row at the insertion index, with no special
                        // handling for collapsed groups.
                        if (PlaylistItem.PlaylistElems.Count > isRow && isRow >= 0)
                        {

                            if (PlaylistItem.PlaylistElems[isRow].Value.IsInGroupID > 0)
                            {
                                IdGroup = PlaylistItem.PlaylistElems[isRow].Value.IsInGroupID;

                            }
                        }
                        // Each live insert gets a new GUID. The selected channel's
                        // PlayerLiveTrainCamera value is converted to a char for m_PlaylistsXT.
                        m_PlaylistsXT.InsertLive(dlg.Selectedchannel.LsmSerialNumber, Convert.ToChar(dlg.Selectedchannel.PlayerLiveTrainCamera), dlg.DelayValue,
                                                 dlg.Duration, dlg.FieldIN, dlg.FieldOUT, correspondingGuid, IdGroup, stillInloop, Guid.NewGuid());

                    }

                    else //UPDATE
                    {
                        // The update works on the element selected before the dialog opened, using
                        // the channel and timing values chosen in the dialog.
                        m_PlaylistsXT.UpdateLive(elem, dlg.Selectedchannel.LsmSerialNumber, Convert.ToChar(dlg.Selectedchannel.PlayerLiveTrainCamera), dlg.DelayValue, dlg.Duration,
                                                 dlg.FieldIN, dlg.FieldOUT, Guid.NewGuid());

                    }

                    
                }
            }
            catch (System.Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                try
                {
                    if(dlg!=null)
                    {
                        dlg.Dispose();
                        dlg=null;
                    }
                    // The view is reactivated after the dialog closes, even when the insert or
                    // update threw.
                    ActivateView();
                }
                catch (System.Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }
        }
        #endregion
        #endregion
        #endregion

        #region "Load"

        #region "LoadPlaylistBasedOnName"

        /// <summary>
        /// Load playlist from its name
        /// </summary>
        /// <param name="_plName"></param>
        /// <returns></returns>
        public bool LoadPlaylistBasedOnName(string _plName)
        {
            //By default case sensitive
            return LoadPlaylistBasedOnName(_plName, true, true);
        }

        /// <summary>
        /// Load playlist from its name
        /// </summary>
        /// <param name="_plName"></param>
        /// <param name="caseSensitive"></param>
        /// <param name="_fillKeySensitive"></param>
        /// <returns></returns>
        public bool LoadPlaylistBasedOnName(string _plName, bool caseSensitive, bool _fillKeySensitive)
        {
            CIpRemoteDb.CIpRemoteDb m_db = null;
            SqlDataReader reader = null;
            bool ret = true;

            try
            {
                // While a previous playlist is still being opened, the call returns false before
                // any database object is created.
                if (m_NewPlaylistIsOpen) //Still in Open the last Playlist
                {
                    return false;
                }

                #region "Define var and check Online"

                m_db = new CIpRemoteDb.CIpRemoteDb("LoadPlaylistBasedOnName", m_LogType);

                // An empty name returns true without running a query. The database object created
                // just above is still destroyed in the finally block.
                if (_plName.Length == 0)
                {
                    return ret;
                }

                TorvoLinCode C_Ret;
                string fileName = null;
                string myTitle = null;

                int m_PGMid = 0;
                // The mode defaults to PLAYLIST. PLAYLIST and BOTH search by title, EDL searches
                // by file name, and any other mode leaves both null.
                Settings.CSettingList.ModeId mode = Settings.CSettingList.ModeId.PLAYLIST;
                this.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eSettingsID_ModeApp, ref mode);

                switch (mode)
                {
                    case Settings.CSettingList.ModeId.PLAYLIST:
                    case Settings.CSettingList.ModeId.BOTH:
                        myTitle = _plName;
                        break;

                    case Settings.CSettingList.ModeId.EDL:
                        fileName = _plName;
                        break;


                }

                string mySql = "";
                // When linked to a PGM, the query is limited to the current channel's LSM serial
                // number, and to its fill-and-key type only when _fillKeySensitive is true.
                // Otherwise serial 0 and the Normal type are used.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    if (!_fillKeySensitive)
                        mySql = BuildLoadPlaylistQuery(-1, -1, myTitle, caseSensitive, m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                                                       fileName, CIPRemoteConstants.FillAndKeyType.Normal);
                    else
                        mySql = BuildLoadPlaylistQuery(-1, -1, myTitle, caseSensitive, m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                                                       fileName, (CIPRemoteConstants.FillAndKeyType)m_PlayerControler.CurrentChannelInfo.FillKeyType);
                }

                else
                {
                    mySql = BuildLoadPlaylistQuery(-1, -1, myTitle, caseSensitive, 0, fileName, CIPRemoteConstants.FillAndKeyType.Normal);
                }
                #endregion
                #region "Execute Request and Test if it's local or not"

                // If the database is not connected, or the select does not return OK, nothing is
                // loaded and the method returns true.
                if (m_db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    C_Ret = m_db.Select(ref reader, mySql, new object[] { });
                    if (C_Ret == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (reader.HasRows)
                        {
                            if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                            {
                                m_PGMid = (int)(m_PlayerControler.MachineID);
                            }

                            int id = 0;
                            bool isLocal = false;


                            #region "Look for all score and id matching"

                            // Column 0 holds the playlist ID, column 1 the local flag and column 2
                            // the machine ID. A row matching m_PGMid wins outright; otherwise the
                            // first row is kept. Example: with m_PGMid 3 and rows (10, machine 5)
                            // then (11, machine 3), id becomes 10 and is then replaced by 11. With
                            // m_PGMid of 0 or less, reading stops after the first row.
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(2) && reader.GetInt32(2) == m_PGMid)
                                {
                                    id = reader.GetInt32(0);
                                    isLocal = reader.GetBoolean(1);
                                    break;
                                }
                                else if (id == 0)
                                {
                                    id = reader.GetInt32(0);
                                    isLocal = reader.GetBoolean(1);
                                    if (m_PGMid <= 0) break;
                                }
                            }
                            // The reader is closed and nulled here, before loading begins, so the
                            // finally block does not close it a second time.
                            reader.Close();
                            reader = null;

                            #endregion

                            // Permission is checked against the ID that was found. A refusal
                            // reports PLAYLIST_ERROR_CANTLOADPLBECAUSECANTVIEWPB and returns
                            // false.
                            if (this.UserManager.CanI(global::UserManager.PLAYLIST.PLAYLIST_LOAD, id))
                            {

                                // A non-local playlist is loaded from the database to read its LSM
                                // serial number and is then linked. A local playlist is loaded
                                // through LoadPlaylistBasedOnPlLsmID with NUM_LOCAL_USER, unless a
                                // message box is already open for that ID.
                                if (!isLocal)
                                {
                                    PlaylistItem myPlaylist = new PlaylistItem();
                                     myPlaylist.ID.Value = id;
                                    myPlaylist.LoadFromDB(false);

                                    #region "Test if live or not"

                                    if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM) 
                                    {

                                        LinkToPlaylist(id, true, recue);

                                        #region "Priority LowRes"

                                        // On a player that is not low-res, a playlist with no LSM
                                        // serial number, or one for another channel, sets
                                        // m_MustRecuePlAfterMakeOnline. A playlist on the current
                                        // channel sets m_MustRecuePlAfterPlUpdated instead.
                                        if (!m_PlayerControler.IsLoResPlayer)
                                        {

                                            if (myPlaylist.LsmSerialNum.Value <= 0 ||
                                                myPlaylist.LsmSerialNum.Value != m_PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                                            {
                                                m_MustRecuePlAfterMakeOnline = true;
                                            }
                                            else
                                            {
                                                m_MustRecuePlAfterPlUpdated = true;
                                            }
                                        }

                                        #endregion

                                    }
                                    else
                                    {
                                        LinkToPlaylist(id);
                                    }
                                    #endregion

                                }
                                else if (!TORVOLINMessageBox.ZensaRo.MessageBox.AlreadyOpen(m_View, id))
                                    LoadPlaylistBasedOnPlLsmID(id, RenlaNix.CIPRemoteConstants.NUM_LOCAL_USER);

                            }
                            else
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECANTVIEWPB");
                                ret = false;
                            }

                        }
                        else
                        {
                            //No matching playlist found
                            if (!caseSensitive)
                            {
                                // On the case-insensitive pass, the user may be offered to create
                                // a playlist with that name. The error is logged and false is
                                // returned even when the user accepts and LinkToNewPlaylist runs.
                                if (this.UserManager.CanI((global::UserManager.PLAYLIST.PLAYLIST_CREATE))
                                    && TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ASK_PLAYLIST_TO_CREATE").Replace("%1", _plName)
                                    , JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ASK_PLAYLIST_TO_CREATE_CAPTION")
                                    , MessageBoxButtons.YesNo)
                                     == DialogResult.Yes)
                                {
                                    LinkToNewPlaylist(_plName);
                                }
                                CLog.Log.AddError(m_LogType," LoadPlaylistBaseOnName : Cannot load the Playlist : No pl found with name=" + _plName);
                                ret = false;
                            }
                            else
                            {
                                // A case-sensitive miss retries once with both caseSensitive and
                                // _fillKeySensitive false. The retry cannot recurse again because
                                // its own miss takes the branch above.
                                ret = LoadPlaylistBasedOnName(_plName, false, false);
                            }
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                // The reader and the database object are released on every path, including the
                // early returns inside the try.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (m_db != null)
                    {
                        m_db.Destroy();
                        m_db = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }

            return ret;
        }
        
        /// <summary>
        /// Load playlist from its Lsm ID
        /// </summary>
        /// <param name="_plLsmID"></param>
        /// <param name="_numUser"></param>
        /// <returns>true if no problem, false if there is one</returns>
        public bool LoadPlaylistBasedOnPlLsmID(Int32 _plLsmID, Int32 _numUser)
        {
            
            // A throwaway error code initialised to -1 is passed by reference and its result is
            // not used. Only the boolean return reaches the caller.
            int error = -1;
            return LoadPlaylistBasedOnPlLsmID(_plLsmID, _numUser, ref error, true);
        }
      	#endregion
        
	#endregion
    }
}
