/*
 * Applies one user action to every playlist linked by the gang manager: inserting a playlist,
 * moving elements, updating elements, undo and redo, and inserting, removing or modifying tags.
 * Most methods ask GangManager for the linked playlists, sometimes filtered by operation. Where
 * needed they also get the element or loop in each playlist that matches one in m_MainPlaylist,
 * resolve each playlist through s_PlaylistList, and call the matching PlaylistXT method with that
 * playlist's own element guid. All commands from one action share the caller's operation group
 * guid, and several methods give a NullCommand under that guid to linked playlists that got no
 * real change. The gang-wide methods do nothing when GangManager is null, and exceptions are
 * caught and logged through m_LogType rather than rethrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using MonitoringManager;
using UndoManager;
using Command = UndoManager.Command;
using IpdDataObject;
using System.Drawing;
using ErrorManager;
using System.Windows.Forms;
using MagicManager;
using PlaylistElemAction = MagicManager.GangedPlaylistManager.PlaylistElemAction;
using TimeLineObjects;


namespace PlaylistControler
{
    /// <summary>
    /// This class use to manipulate several playlist at the same time, it will be use if the gang is enable
    ///  
    /// Ce signifie que lorsque l'on va tenter d'insérer/déplacer ect des playlists, l'action sera effctuer dans toute les playlist liée à la actuels
    /// par la fonction de gang
    /// </summary>
    public partial class PlaylistsXT : IMonitorable
    {
        /// <summary>
        ///  This method will allow user to insert a playlist in another playlist with a drag and drop operation or an append 
        ///  
        /// The target of this method is in the particular case of ganging event, it allow the user to sync drag and drop or append operation in all playlist
        /// </summary>
        internal bool InsertPlayList(int _playListID, Dictionary<int, Guid> _ElemGuidDestDico, Guid _AppendGroupGuid, Guid _OperationGroupGuid, int _InsertInloopID, UInt16 _InsertInloopNbRunLoop)
        {
            // isAnError ends up holding the result of the last per-playlist insert, while
            // bAllInserted is the AND of every result. Both are ANDed on return, so the method is
            // true only if at least one playlist was handled and each call returned true. Results
            // true, false, true give false, and an empty action list also gives false.
            bool isAnError = false;
            bool bAllInserted = true;


            // One new guid per element of the inserted playlist. The list is filled once, while
            // the main playlist's action is handled, and the same list is then passed to every
            // playlist. Playlists whose action comes before the main one receive the list while it
            // is still empty.
            List<Guid> plGuidList = new List<Guid>();
            //since we don't know which playlist is first in the undo manager thus we will create two og guid one for the date and the other
            //for the operation in the case of a undo or redo.
            //so this operation group guid is use when we have to undo the showOperation, and the _OperationGroupGuid is use by the first playlist in the stack
            Guid standAloneOGguid = Guid.NewGuid();

            // Set only by the main playlist's InsertPlaylist action; the black-fill branch reuses
            // it.
            PlaylistItem plToInsert = null;

            // Stays Guid.Empty unless a loop ID is given and an element of the main playlist
            // carries it; it is passed with the loop ID to GangManager to map the loop onto each
            // playlist.
            Guid elemGuid = Guid.Empty;


            try
            {
                if (GangManager != null)
                {
                    // A loop ID of zero or less means no target loop, so the scan is skipped and
                    // elemGuid stays empty.
                    if (_InsertInloopID > 0)
                    {
                        // Linear scan of the main playlist's elements; the first element whose
                        // IDLoop equals the requested loop wins.
                        for (int i = 0; i < m_MainPlaylist.PlaylistItem.PlaylistElems.Count; i++)
                        {
                            if (m_MainPlaylist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == _InsertInloopID)
                            {
                                elemGuid = m_MainPlaylist.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value;
                                break;
                            }
                        }
                    }
                    // Result is keyed by playlist ID; each value is cast to int when it is passed
                    // to that playlist's insert.
                    Dictionary<int, uint> loopIDForAllPlaylist = GangManager.GetCorrespondingLoopIDForAllPlaylist(elemGuid, (UInt32)_InsertInloopID);

                    // A single gang-level insert request built for the main playlist, which
                    // GangManager turns into a list of per-playlist actions.
                    PlaylistElemAction action = new PlaylistElemAction(m_MainPlaylist.PlaylistItem, PlaylistElemAction.PlaylistElemOperation.InsertPlaylistInGang, _playListID, _ElemGuidDestDico);

                    List<PlaylistElemAction> plList = GangManager.GetActionsForPlaylistElem(action);


                    // Actions run in the order GangManager returns them; the switch handles
                    // InsertPlaylist and InsertBlackFill and skips any other operation.
                    foreach (PlaylistElemAction elemAction in plList)
                    {
                        PlaylistXT plToMod = s_PlaylistList.GetPlaylist(elemAction.Playlist.ID.Value, this);
                        switch (elemAction.Operation)
                        {
                            case PlaylistElemAction.PlaylistElemOperation.InsertPlaylist:
                                ((PlaylistItem)elemAction.Element).LoadFromDBEx();
                                #region playlist
                                // Only the action whose playlist is the main one sets plToInsert
                                // and fills the guid list, so both depend on the main playlist's
                                // action being in the list.
                                if (m_MainPlaylist.PlaylistItem.ID.Value == elemAction.Playlist.ID.Value)
                                {
                                    plToInsert = (PlaylistItem)elemAction.Element;

                                    for (int i = 0; i < plToInsert.PlaylistElems.Count; i++)
                                    {
                                        plGuidList.Add(Guid.NewGuid());
                                    }
                                }
                                // A failure in any playlist makes the result false. Both
                                // lookups index by playlist ID directly, so a missing key throws
                                // and the outer catch ends the loop.
                                isAnError = plToMod.InsertPlayList((PlaylistItem)elemAction.Element, plGuidList, _ElemGuidDestDico[elemAction.Playlist.ID.Value], _AppendGroupGuid, _OperationGroupGuid, standAloneOGguid, (int)loopIDForAllPlaylist[elemAction.Playlist.ID.Value], _InsertInloopNbRunLoop);
                                bAllInserted &= isAnError;
                                #endregion
                                break;
                            // Black-fill inserts in the other playlists reuse the playlist item
                            // and the guid list set by the main playlist's InsertPlaylist action,
                            // with that playlist's own destination guid and mapped loop ID.
                            case PlaylistElemAction.PlaylistElemOperation.InsertBlackFill:
                                #region blackClip

                                if (plToInsert == null)
                                {
                                    plToInsert.ID.Value = _playListID;
                                    plToInsert.LoadFromDBEx();

                                }
                                isAnError = plToMod.InsertBlackPlayList(plToInsert, plGuidList, _ElemGuidDestDico[elemAction.Playlist.ID.Value], _AppendGroupGuid, _OperationGroupGuid, standAloneOGguid, (int)loopIDForAllPlaylist[elemAction.Playlist.ID.Value], _InsertInloopNbRunLoop);
                                bAllInserted &= isAnError;
                                #endregion
                                break;
                        }
                    }
                }
                try
                {
                    // Logged even when GangManager is null; a logging failure is recorded as an
                    // exception and does not change the result.
                    Log.CLog.Log.AddLog((int)Log.CLog.APPLICATIONS.PLAYLIST, "PlaylistsXT InsertPlayList into Playlist ");
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            catch (Exception e)
            {
                // Any exception, including a missing dictionary key, ends the loop, and the
                // results gathered so far still decide the return value.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return isAnError && bAllInserted;
        }
        /// <summary>
        ///  This method will be use when user use a context menu on the timeline or the virtual playlist with the "pre maked choice"
        /// </summary>
        internal List<MoveElemsCommand> BuildMoveElemsCommand(Dictionary<int, Guid> _FirstElemGuid, Dictionary<int, Guid> _LastElemGuid, Dictionary<int, Guid> _ElemGuidDest, bool _AppendToGroup, bool _AppendToLoop, Guid _OperationGroupGuid, uint _AppendLoopID)
        {
            // Collects one command per linked playlist that has a move range. The commands are
            // only built here, not run, so no NullCommand is added for unsynchronised playlists.
            List<MoveElemsCommand> listMEC = new List<MoveElemsCommand>();
            MoveElemsCommand mec = null;

            Guid guidtmp = Guid.Empty;

            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss();
                    if (plList != null)
                    {
                        PlaylistXT plToMod = null;

                        foreach (PlaylistItem pl in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                            if (plToMod != null)
                            {
                                // Both the first and last element guids must exist for this
                                // playlist. The value read into guidtmp is discarded, and the
                                // dictionaries are read again by key. _ElemGuidDest is indexed
                                // without a check, so a missing destination throws and the catch
                                // returns the commands built so far.
                                if (_FirstElemGuid.TryGetValue(pl.ID.Value,out guidtmp) && _LastElemGuid.TryGetValue(pl.ID.Value, out guidtmp))
                                {
                                    mec = plToMod.BuildMoveElemsCommand(_FirstElemGuid[pl.ID.Value], _LastElemGuid[pl.ID.Value], _ElemGuidDest[pl.ID.Value], _AppendToGroup, _AppendToLoop, _OperationGroupGuid, _AppendLoopID);
                                    // A playlist that returns no command is left out of the list,
                                    // so the list can be shorter than the linked playlists.
                                    if (mec != null)
                                    {
                                        listMEC.Add(mec);
                                    }
                                }
                                else if (plList.Count > 1)
                                {
                                    // The unsynchronised error is raised only when more than one
                                    // playlist is linked; a lone playlist without a range is
                                    // skipped silently.
                                    CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Empty when GangManager is null, no playlist is linked, or an exception occurs before
            // the first command is added.
            return listMEC;
        }
        /// <summary>
        /// Moves an element range in each linked playlist, using that playlist's own first, last
        /// and destination guids from dictionaries keyed by playlist ID. The result is the value
        /// returned by the last playlist that performed a move: true then false gives false, false
        /// then true gives true, and it is false when no playlist moved.
        /// </summary>
        internal bool MoveElems(Dictionary<int, Guid> _FirstElemGuid, Dictionary<int, Guid> _LastElemGuid, Dictionary<int, Guid> _ElemGuidDest, bool _AppendToGroup, bool _appendLoop, Guid _OperationGroupGuid, uint _AppendLoopID)
        {
            bool isAnError = false;
            Guid guidtmp = Guid.Empty;
            try
            {

                if (GangManager != null)
                {
                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss();
                    if (plList != null)
                    {
                        PlaylistXT plToMod = null;

                        foreach (PlaylistItem pl in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                            if (plToMod != null)
                            {
                                // Same range check as BuildMoveElemsCommand; a missing destination
                                // guid throws and stops the remaining playlists.
                                if (_FirstElemGuid.TryGetValue(pl.ID.Value, out guidtmp) && _LastElemGuid.TryGetValue(pl.ID.Value, out guidtmp))
                                {
                                    isAnError = plToMod.MoveElems(_FirstElemGuid[pl.ID.Value], _LastElemGuid[pl.ID.Value], _ElemGuidDest[pl.ID.Value], _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);
                                }
                                else if (plList.Count > 1)
                                {
                                    //la playlist est désychronisé 
                                    //donc on ajoute une OG (operation group) vide afin de faire sauter desynchro

                                    CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                    // The empty command is filed under the same operation group
                                    // guid, so this playlist also gets an entry for the group even
                                    // though nothing moved in it.
                                    plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return isAnError;
        }

        /// <summary>
        /// this method allow the playlist controler to redo the last operation for the current playlist and its ganged playlist
        /// </summary>
        internal void Redo()
        {
            try
            {
                // Each linked playlist, the main one included, is asked to redo once, in the order
                // GangManager returns them. Playlists not found in s_PlaylistList are skipped, and
                // an exception stops the ones not yet reached.
                if (GangManager != null)
                {
                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss();
                    if (plList != null)
                    {
                            PlaylistXT plToMod = null;

                        foreach (PlaylistItem pl in plList)
                            {
                                plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                                if (plToMod != null)
                                {
                                    plToMod.Redo();
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// this method allow the playlist controler to undo the last operation for the current playlist and its ganged playlist
        /// </summary>
        internal void Undo()
        {
            try
            {
                // Mirrors Redo with one undo call per linked playlist in GangManager's order; an
                // exception part way leaves the earlier playlists already undone.
                if (GangManager != null)
                {
                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss();

                    if (plList != null)
                    {
                        PlaylistXT plToMod = null;

                        foreach (PlaylistItem pl in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                            if (plToMod != null)
                            {
                                plToMod.Undo();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        ///  This method will allow the menu to know the list of wich commands would be undo for the current playlist and its ganged Playlists
        ///  and display them to the user in the gui
        /// </summary>
        /// <returns></returns>
        public List<Command> GetCommandUndoToDo() {
            List<Command> CommandList = null;

            try
            {
                // Reads only the main playlist's undo list; the ganged playlists are not queried.
                // The result is null when the call throws.
                CommandList = m_MainPlaylist.GetCommandUndoToDo();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return CommandList;
        }
        /// <summary>
        /// This method will allow the menu to know the list of wich commands would be redo for the current playlist and its ganged Playlists
        /// and display them to the user in the gui
        /// </summary>
        /// <returns></returns>
        public List<Command> GetCommandRedoToDo()
        {
            List<Command> CommandList = null;

            try
            {
                // As for undo, only the main playlist's redo list is read, and null is returned on
                // an exception.
                CommandList = m_MainPlaylist.GetCommandRedoToDo();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return CommandList;
        }
        /// <summary>
        /// this command will be use when user will move in/out/offset/ content or rename a clip
        /// </summary>
        internal bool UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldElemPl, Guid _OperationGroupGuid, bool _forceCheckBorneOut)
        {
            // Keeps both mark flags false and forwards only _forceCheckBorneOut.
            return UpdateElem(_playlistCtrlPlaylistElem, _oldElemPl, _OperationGroupGuid, false, false, _forceCheckBorneOut);
        }

        /// <summary>
        /// Every flag is false here, so the mark-in flag and the forced out-boundary flag that
        /// reach ComparePlaylistElemForUpdate are both false.
        /// </summary>
        internal bool UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem,PlaylistCtrlPlaylistElem _oldElemPl,Guid _OperationGroupGuid) 
        {

           return  UpdateElem(_playlistCtrlPlaylistElem, _oldElemPl, _OperationGroupGuid, false, false, false);
        }

        /// <summary>
        /// this command will be use when user will move in/out/offset/ content or rename a clip
        /// </summary>
        internal bool UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldElemPl, Guid _OperationGroupGuid,bool _fromMarkInOperation,bool _fromMarkOUTOnTheFLY, bool _forceCheckBorneOut) 
        {
            // Same result rule as InsertPlayList: true only if at least one playlist was updated
            // and every update returned true.
            bool isAnError = false;
            bool bAllUpdated = true;
            try
            {
                if (GangManager != null)
                {
                    Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT GangManager != null ");

                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss();
                    

                    PlaylistCtrlPlaylistElem tempoElemPl = null;
                    PlaylistCtrlPlaylistElem oldElemPl = null;

                    // Maps each linked playlist ID to its element that matches the edited one,
                    // looked up from the original element's ElemGuid, so _oldElemPl and its
                    // ElemGuid must be set before this point.
                    Dictionary<Int32, PlaylistCtrlPlaylistElem> ElemPlForPlaylistDico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _oldElemPl.ElemGuid.Value);
                    
                  
                        #region condition if playlist != null
                    if (plList != null)
                    {
                        Log.CLog.Log.AddLog(m_LogType,"LOG MARK OUT plList != null" );
                        Log.CLog.Log.AddLog(m_LogType,"LOG MARK OUT plList.Count = " + plList.Count);
                        PlaylistXT plToMod = null;

                        #region foreach
                        foreach (PlaylistItem pl in plList)
                            {
                                plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                                if (plToMod != null)
                                {
                                    if (ElemPlForPlaylistDico.TryGetValue(pl.ID.Value, out tempoElemPl))
                                    {

                                        #region condition IFnotAVirtualElem
                                        // An entry with the same element ID as _oldElemPl is the
                                        // edited element itself, and it takes the caller's new and
                                        // old states unchanged. Any other entry is a counterpart
                                        // in another playlist.
                                        if (tempoElemPl.ID.Value != _oldElemPl.ID.Value)
                                        {
                                            #region condition is not Main Playlist
                                            // The counterpart is cloned, and the clone is given to
                                            // ComparePlaylistElemForUpdate with the caller's new
                                            // and old elements. The clone then becomes the new
                                            // state, and the untouched counterpart becomes the old
                                            // state for that playlist's update.
                                            oldElemPl = (PlaylistCtrlPlaylistElem)tempoElemPl.Clone();
                                            CPlaylistControler.ComparePlaylistElemForUpdate(_playlistCtrlPlaylistElem, _oldElemPl, oldElemPl, false, false, _fromMarkInOperation, _forceCheckBorneOut);
                                            isAnError = plToMod.UpdateElem(oldElemPl, tempoElemPl, _OperationGroupGuid);
                                            #endregion
                                        }
                                        else
                                        {
                                            #region condition is the Main Playlist
                                            isAnError = plToMod.UpdateElem(_playlistCtrlPlaylistElem, _oldElemPl, _OperationGroupGuid);
                                            #endregion
                                        }
                                        bAllUpdated &= isAnError;
                                        #endregion

                                    }
                                    else if (plList.Count > 1)
                                    {
                                        //la playlist est désychronisé 
                                        //donc on ajoute une OG (operation group) vide afin de faire sauter desynchro

                                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                        // Raises the desync error and adds an empty command under
                                        // the operation group guid; neither happens when this is
                                        // the only linked playlist.
                                        plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                    }



                                }

                            }
                        #endregion

                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
                return isAnError && bAllUpdated;
        }

        /// <summary>
        /// this command will be use when user will move in/out/offset/ content or rename a clip
        /// </summary>
        internal bool UpdateVirtualElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldElemPl, Guid _OperationGroupGuid, bool _UpdateInAllGangedPlaylist, string _varIDFill, string _varIDKey)
        {
            // Returns the result of the last per-playlist update only, or false if none ran.
            bool isAnError = false;
            try
            {
                if (GangManager != null)
                {

                    PlaylistCtrlPlaylistElem tempoElemPl = null;

                    // Starts as a new list and is replaced by GangManager's list when all ganged
                    // playlists are targeted; that list may be null, which is checked below.
                    List<PlaylistItem> plToModList = new List<PlaylistItem>();

                    // With _UpdateInAllGangedPlaylist false only the main playlist is updated. The
                    // list then has one entry, so the unsynchronised branch below cannot fire.
                    if (_UpdateInAllGangedPlaylist)
                    {
                        plToModList = GangManager.GetAllLinkedPlaylistss();
                    }
                    else
                    {
                        plToModList.Add(m_MainPlaylist.PlaylistItem);
                    }

                    // Counterpart lookup keyed by playlist ID, computed for all linked playlists
                    // even when only the main one is targeted.
                    Dictionary<Int32, PlaylistCtrlPlaylistElem> ElemPlForPlaylistDico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _oldElemPl.ElemGuid.Value);

                    PlaylistCtrlPlaylistElem PlToAdd;

                    #region condition if playlist != null
                    if (plToModList != null)
                    {

                        PlaylistXT plToMod = null;

                        #region foreach
                        foreach (PlaylistItem pl in plToModList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                            if (plToMod != null)
                            {
                                if (ElemPlForPlaylistDico.TryGetValue(pl.ID.Value, out tempoElemPl))
                                {
                                    // For the edited element itself, the starting new state is a
                                    // clone of the caller's element.
                                    PlToAdd = (PlaylistCtrlPlaylistElem)_playlistCtrlPlaylistElem.Clone();

                                    
                                    #region condition IFnotAVirtualElem
                                    if (tempoElemPl.ID.Value != _oldElemPl.ID.Value)
                                    {
                                         // For a counterpart, the new state starts from that
                                         // playlist's own element. Only the boundaries, boundaries
                                         // mode, virtual in/out and virtual name are copied from
                                         // the edited element, and every other field keeps the
                                         // counterpart's value.
                                         PlToAdd = (PlaylistCtrlPlaylistElem)tempoElemPl.Clone();

                                         PlToAdd.VideoBorneIn.Value = _playlistCtrlPlaylistElem.VideoBorneIn.Value;
                                         PlToAdd.AudioBorneIn.Value = _playlistCtrlPlaylistElem.AudioBorneIn.Value;


                                         PlToAdd.VideoBorneOut.Value = _playlistCtrlPlaylistElem.VideoBorneOut.Value;
                                         PlToAdd.AudioBorneOut.Value = _playlistCtrlPlaylistElem.AudioBorneOut.Value;

                                         PlToAdd.BoundariesMode.Value = _playlistCtrlPlaylistElem.BoundariesMode.Value;
                                         PlToAdd.INVirtual.Value = _playlistCtrlPlaylistElem.INVirtual.Value;
                                         PlToAdd.OUTVirtual.Value = _playlistCtrlPlaylistElem.OUTVirtual.Value;

                                         PlToAdd.NameVirtual.Value = _playlistCtrlPlaylistElem.NameVirtual.Value;
                                     
                                    }

                                    #endregion

                                    // The fill or key source is chosen per target playlist from
                                    // its FillKeyType. Registry fill and automatic use _varIDFill,
                                    // forced registry key uses _varIDKey, and any other mode
                                    // leaves VarID as cloned.
                                    if (plToMod.PlaylistItem.Playlist.FillKeyType.Value == (Int32)Settings.CSettingList.FillKeySelectionMode.ForcedUseofRegistryFill || plToMod.PlaylistItem.Playlist.FillKeyType.Value == (Int32)Settings.CSettingList.FillKeySelectionMode.Automatic)
                                    {
                                        #region fill by varID
                                        // The first identifier entry, when there is one, gets the
                                        // same VarID as the element.
                                        if (PlToAdd.IdentifiantPlaylistElems.Count > 0)
                                        {
                                            PlToAdd.IdentifiantPlaylistElems[0].VarID.Value = _varIDFill;
                                        }
                                        PlToAdd.VarID.Value = _varIDFill;
                                        #endregion
                                    }
                                    else if (plToMod.PlaylistItem.Playlist.FillKeyType.Value == (Int32)Settings.CSettingList.FillKeySelectionMode.ForcedUseofRegistryKey)
                                    {
                                        #region key

                                        // An empty key string means no key clip. A non-black
                                        // element gets its clip ID replaced by the black-clip
                                        // entry for the user's colour and its VarID cleared, while
                                        // a black element is left as it is.
                                        if (_varIDKey == "")
                                        {
                                            #region empty key

                                            if (!_oldElemPl.IsBlackClip)
                                            {
                                                //in this case we change the black clip color
                                                Settings.CSettingList.KeyOutput keyOutput = Settings.CSettingList.KeyOutput.White;


                                                Color blackClipColor = Color.Black;

                                                string Key = "";

                                                // keyOutput starts as White and is passed by ref, so
                                                // White remains if the setting call leaves it
                                                // unchanged. White maps to Color.White and any other
                                                // value to Color.Black.
                                                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.BlackClipColor, ref keyOutput);

                                                if (keyOutput == Settings.CSettingList.KeyOutput.White) { blackClipColor = Color.White; }

                                                // If the colour has no entry in the dictionary,
                                                // ClipLouthID keeps its value, but VarID is still
                                                // cleared.
                                                if (RenlaNix.CUtilities.s_BlackClipColorDico.TryGetValue(blackClipColor, out Key))
                                                {
                                                    PlToAdd.ClipLouthID.Value = Key;
                                                }

                                                PlToAdd.VarID.SetToNull();
                                            }
                                            #endregion
                                        } 
                                        else
                                        {
                                            #region valid Key
                                            if (PlToAdd.IdentifiantPlaylistElems.Count > 0)
                                            {
                                                PlToAdd.IdentifiantPlaylistElems[0].VarID.Value = _varIDKey;
                                            }
                                            PlToAdd.VarID.Value = _varIDKey;
                                            #endregion
                                        }


                                        #endregion
                                    }


                                    // Every target playlist receives _oldElemPl, the main
                                    // playlist's element before the edit, as the old state, with
                                    // its own new state built above.
                                    isAnError = plToMod.UpdateElem(PlToAdd, _oldElemPl, _OperationGroupGuid, true);


                                }
                                else if (plToModList.Count > 1)
                                {
                                    //la playlist est désychronisé 
                                    //donc on ajoute une OG (operation group) vide afin de faire sauter desynchro

                                    CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                    plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }



                            }

                        }
                        #endregion

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return isAnError;
        }

        /// <summary>
        /// Sends the same new and old elements to every playlist GangManager links for the
        /// UpdateAll operation. There is no per-playlist counterpart lookup and no NullCommand for
        /// playlists left out.
        /// </summary>
        internal bool UpdateAllElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldElemPl, Guid _OperationGroupGuid) 
        {
            bool isAnError = false;
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss(PlaylistElemAction.PlaylistElemOperation.UpdateAll);
                    if (plList != null)
                    {
                        PlaylistXT plToMod = null;

                        foreach (PlaylistItem pl in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl.ID.Value, this);

                            if (plToMod != null)
                            {
                                plToMod.UpdateAllElem(_playlistCtrlPlaylistElem, _oldElemPl, _OperationGroupGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return isAnError;
        }

        /// <summary>
        /// Reset the heritage of the transition
        /// </summary>
        /// <param name="newplaylistElem"></param>
        /// <param name="oldplaylistElem"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool ResetTransition(PlaylistCtrlPlaylistElem  newplaylistElem, PlaylistCtrlPlaylistElem oldplaylistElem, Guid _OperationGroupGuid)
        {
             bool isAnError = false;

            try
            {

                // The element is replaced by the main playlist's GetSetting result, so the train
                // test below runs on that returned element.
                newplaylistElem = m_MainPlaylist.GetSetting(newplaylistElem);
                // When the element is not a train, or its train delay is 0, the change flags of
                // TrainDelay and TrainDelayDuration are cleared before the ganged update.
                if (!newplaylistElem.isTrain || newplaylistElem.TrainDelay.Value == 0)
                {
                    newplaylistElem.TrainDelay.WasChanged = false;
                    newplaylistElem.TrainDelayDuration.WasChanged = false;
                }

                // Goes through the gang-wide UpdateElem, so the reset reaches every linked
                // playlist that has a counterpart.
                isAnError = this.UpdateElem(newplaylistElem, oldplaylistElem, _OperationGroupGuid);
            }
            catch (Exception ex)
            { 
                Log.CLog.Log.AddException(m_LogType,ex);
            }
        
            return isAnError;       
        }

        /// <summary>
        /// Inserts a tag on the counterpart of _ElemGuid in each playlist linked for InsertTagIn.
        /// Every linked playlist that got no insert then receives an empty command under the same
        /// operation group, including those excluded by the InsertTagIn filter.
        /// </summary>
        internal void InsertTag(Guid _ElemGuid, DataObject<PlaylistTag> _newTag, Guid _OperationGroupGuid)
        {

            try
            {
                if (GangManager != null)
                {
                    PlaylistCtrlPlaylistElem pl = null;

                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss(PlaylistElemAction.PlaylistElemOperation.InsertTagIn);

                    Dictionary<Int32, PlaylistCtrlPlaylistElem> ElemPlForPlaylistDico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _ElemGuid);

                    List<int> plIDDone = new List<int>();

                    PlaylistXT plToMod = null;

                    if (plList != null)
                    {
                        foreach (PlaylistItem pl2 in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                            if (plToMod != null)
                            {
                                if (ElemPlForPlaylistDico.TryGetValue(pl2.ID.Value, out pl))
                                {
                                    // A fresh TagGuid is written into the shared _newTag before
                                    // each playlist's insert, so each playlist is sent a different
                                    // tag guid. After the loop, _newTag holds the guid given to
                                    // the last playlist.
                                    _newTag.Value.TagGuid.Value = Guid.NewGuid();

                                    plIDDone.Add(pl2.ID.Value);

                                    ///try to insert the tag
                                    plToMod.InsertTag(pl.ElemGuid.Value, _newTag, _OperationGroupGuid);
                                }
                            }
                        }
                    }

                    //after that we need to send operation group or forcebly desychronizewhen the playlist are not desyncrhonized

                    List<PlaylistItem> allPlList = GangManager.GetAllLinkedPlaylistss();
                    // Second pass over the unfiltered linked list: every playlist not in plIDDone
                    // gets a NullCommand with the operation group guid, so each linked playlist
                    // holds an entry for this group.
                    if (allPlList != null)
                    {
                        foreach(PlaylistItem pl2 in allPlList)
                        { 
                            if(!plIDDone.Contains(pl2.ID.Value))
                            {
                                plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                                if (plToMod != null)
                                {
                                    plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the matching tag in each playlist linked for InsertTagIn, then sends an empty
        /// command to every linked playlist where nothing was removed. The main playlist removes
        /// _newTag as given, while any other playlist must find its own copy in its counterpart's
        /// tags or it counts as not done.
        /// </summary>
        internal void RemoveTag(Guid _ElemGuid, DataObject<PlaylistTag> _newTag, Guid _OperationGroupGuid)
        {

            try
            {
                if (GangManager != null)
                {
                    PlaylistCtrlPlaylistElem pl = null;

                    Dictionary<Int32, PlaylistCtrlPlaylistElem> ElemPlForPlaylistDico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _ElemGuid);

                    List<int> plIDDone = new List<int>();

                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss(PlaylistElemAction.PlaylistElemOperation.InsertTagIn);


                    PlaylistXT plToMod = null;

                    DataObject<PlaylistTag> tagTmp = null;

                    if (plList != null)
                    {
                        foreach (PlaylistItem pl2 in plList)
                        {

                            plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                            if (plToMod != null)
                            {
                                if (ElemPlForPlaylistDico.TryGetValue(pl2.ID.Value, out pl))
                                {

                                    // A playlist is marked done only when a removal is sent to
                                    // it. Otherwise it gets an empty command below.


                                    ///try to remove the tag
                                    if (plToMod.PlaylistItem.ID.Value == m_MainPlaylist.PlaylistItem.ID.Value)
                                    {
                                        plIDDone.Add(pl2.ID.Value);
                                        plToMod.RemoveTag(pl.ElemGuid.Value, _newTag, _OperationGroupGuid);
                                    }
                                    else
                                    {
                                        // Looks up this playlist's version of the tag among the
                                        // counterpart's tags by comparing with _newTag.
                                        tagTmp = CPlaylistControler.GetCorrespondingTagInListOfTags(pl.tags,(PlaylistTag)_newTag);

                                        if (tagTmp != null)
                                        {
                                            // _newTag is changed in place, taking this playlist's
                                            // ID and LsmTagNum before the removal. Later lookups
                                            // and the caller therefore see the values copied last.
                                            _newTag.Value.ID.Value = tagTmp.Value.ID.Value;
                                            _newTag.Value.LsmTagNum.Value = tagTmp.Value.LsmTagNum.Value;
                                            plIDDone.Add(pl2.ID.Value);
                                            plToMod.RemoveTag(pl.ElemGuid.Value, _newTag, _OperationGroupGuid);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    //after that we need to send operation group or forcebly desychronizewhen the playlist are not desyncrhonized

                    List<PlaylistItem> allPlList = GangManager.GetAllLinkedPlaylistss();
                    // Playlists with no counterpart, with no matching tag, or excluded by the
                    // InsertTagIn filter all receive the empty command here.
                    if (allPlList != null)
                    {
                        foreach(PlaylistItem pl2 in allPlList)
                        { 
                            if(!plIDDone.Contains(pl2.ID.Value))
                            {
                                plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                                if (plToMod != null)
                                {
                                    //la playlist est désychronisé 
                                    //donc on ajoute une OG (operation group) vide afin de faire sauter desynchro
                                    plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_ElemPl"></param>
        /// <param name="_tagtomodify"></param>
        /// <param name="_OperationGroupGuid"></param>
        internal void ModifyTag(PlaylistCtrlPlaylistElem _ElemPl, DataObject<PlaylistTag> _tagtomodify, Guid _OperationGroupGuid)
        {

            try
            {
                // Finds the version of the tag before the edit in _ElemPl.tags by ID, finds each
                // linked playlist's copy from that version, and sends _tagtomodify with that
                // playlist's tag ID to each.
                if (GangManager != null)
                {
                    PlaylistCtrlPlaylistElem pl = null;

                    Dictionary<Int32, PlaylistCtrlPlaylistElem> ElemPlForPlaylistDico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _ElemPl.ElemGuid.Value);

                    List<int> plIDDone = new List<int>();

                    List<PlaylistItem> plList = GangManager.GetAllLinkedPlaylistss(PlaylistElemAction.PlaylistElemOperation.InsertTagIn);


                    PlaylistXT plToMod = null;

                    if (plList != null)
                    {
                        foreach (PlaylistItem pl2 in plList)
                        {
                            plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                            if (plToMod != null)
                            {
                                if (ElemPlForPlaylistDico.TryGetValue(pl2.ID.Value, out pl))
                                {

                                    // A playlist is marked done only when a change is sent to it.
                                    // Otherwise it gets an empty command below.

                                    DataObject<PlaylistTag> tagTmp = null;

                                    // The search uses the main element's tags and does not depend
                                    // on the current playlist. If _tagtomodify's ID is not found
                                    // there, no playlist is changed and every linked playlist gets
                                    // the empty command below.
                                    foreach (DataObject<PlaylistTag> pldo in _ElemPl.tags)
                                    {
                                        if (_tagtomodify.Value.ID == pldo.Value.ID)
                                        {
                                            tagTmp = pldo;
                                            break;
                                        }
                                    }

                                    if (tagTmp != null)
                                    {

                                        ///try to update the tag
                                        if (plToMod.PlaylistItem.ID.Value == m_MainPlaylist.PlaylistItem.ID.Value)
                                        {
                                            plIDDone.Add(pl2.ID.Value);
                                            // The main playlist is passed its counterpart element
                                            // from the dictionary rather than _ElemPl.
                                            plToMod.ModifyTag(pl, _tagtomodify, _OperationGroupGuid);
                                        }
                                        else
                                        {
                                            // Matching uses tagTmp, the tag as it was before the
                                            // edit, not _tagtomodify.
                                            DataObject<PlaylistTag> tag = CPlaylistControler.GetCorrespondingTagInListOfTags(pl.tags, (PlaylistTag)tagTmp);

                                            if (tag != null)
                                            {
                                                // As in RemoveTag, _tagtomodify takes this
                                                // playlist's ID and LsmTagNum before the change is
                                                // sent, so the same object is rewritten for each
                                                // playlist in turn.
                                                _tagtomodify.Value.ID.Value = tag.Value.ID.Value;
                                                _tagtomodify.Value.LsmTagNum.Value = tag.Value.LsmTagNum.Value;
                                                plIDDone.Add(pl2.ID.Value);
                                                plToMod.ModifyTag(pl, _tagtomodify, _OperationGroupGuid);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //after that we need to send operation group or forcebly desychronizewhen the playlist are not desyncrhonized

                    List<PlaylistItem> allPlList = GangManager.GetAllLinkedPlaylistss();
                    // Any linked playlist not changed above gets a NullCommand under the operation
                    // group guid.
                    if (allPlList != null)
                    {
                        foreach(PlaylistItem pl2 in allPlList)
                        { 
                            if(!plIDDone.Contains(pl2.ID.Value))
                            {
                                plToMod = s_PlaylistList.GetPlaylist(pl2.ID.Value, this);

                                if (plToMod != null)
                                {
                                    //la playlist est désychronisé 
                                    //donc on ajoute une OG (operation group) vide afin de faire sauter desynchro
                                    plToMod.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

    }

}
