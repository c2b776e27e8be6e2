/*
 * Propagates loop and metadata edits from one playlist to every playlist ganged with it, and
 * answers questions about loops inside a selected range of elements. GangManager supplies the
 * linked PlaylistItem list and, for an element Guid, a map from each playlist ID to that
 * playlist's matching element. s_PlaylistList turns each ID into an open PlaylistXT, and the
 * change is then applied to it. A linked playlist with no matching element is reported as
 * unsynchronised, and for undoable edits it gets a NullCommand so the operation group still has an
 * entry there. Most methods catch and log any exception through m_LogType instead of throwing, and
 * the IMonitorable members expose the open playlists to monitoring.
 */
using System;
using System.Collections.Generic;
using MagicManager;
using IpdDataObject;

using RenlaNix;
using CLog = Log.CLog;
using PlayerControler;
using RemoteManager;

using ScreenManager;
using ControlPanel;
using System.Data.OleDb;

using LicenceMgr;
using MonitoringManager;
using MetadataII;
using System.Windows.Forms;
// VirtualClip

namespace PlaylistControler
{
    /// <summary>
    /// Description contient les listes contenant tous les Playlists
    /// </summary>
    public partial class PlaylistsXT: IMonitorable
    {
        /// <summary>
        /// Removes the loop holding the element ElemGuidWithLoop from every ganged playlist, using
        /// each playlist's own loop ID taken from its matching element. Nothing happens when
        /// GangManager is null.
        /// </summary>
        internal void RemoveLoop(Guid ElemGuidWithLoop, Guid _OperationGroupGuid)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> linkedPlaylists;
                    Dictionary<int, PlaylistCtrlPlaylistElem> dicElem;
                    PlaylistXT linkedPlaylist;
                    PlaylistCtrlPlaylistElem elemWithLoop;

                    linkedPlaylists = GangManager.GetAllLinkedPlaylistss();
                    // The map is keyed by playlist ID and holds, for each linked playlist, the
                    // element that corresponds to ElemGuidWithLoop in the main playlist.
                    dicElem = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, ElemGuidWithLoop);

                    if (linkedPlaylists != null)
                    {
                        foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                        {
                            // A null result means that linked playlist is not currently open in
                            // s_PlaylistList.
                            linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                            if (linkedPlaylist != null)
                            {
                                // With only one linked playlist, a missing element is ignored
                                // silently. The unsynchronised error is raised only when there are
                                // two or more.
                                if (dicElem.TryGetValue(currentPlaylistItem.ID.Value, out elemWithLoop))
                                {
                                    // Each playlist removes its own loop ID, since loop IDs are
                                    // read per playlist and are not assumed to match between
                                    // ganged playlists.
                                    linkedPlaylist.RemoveLoop((int)elemWithLoop.IDLoop.Value, _OperationGroupGuid);
                                }
                                else if (linkedPlaylists.Count > 1)
                                {
                                    //Erreur
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                                    //On empile un élément vide pour en faire un undo / redo tout de même 
                                    //pour que ça fonctionne dans tout les cas
                                    linkedPlaylist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }
                            }
                            else if (linkedPlaylists.Count > 1)
                            {
                                //Erreur
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                                // The playlist is not open, so there is no undo stack to push onto.
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Sets the run count of the loop holding ElemGuidWithLoop to nbRunLoop in every ganged
        /// playlist. It follows the same lookup and unsynchronised handling as RemoveLoop.
        /// </summary>
        internal void UpdateLoop(Guid ElemGuidWithLoop, int nbRunLoop, Guid _OperationGroupGuid)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> linkedPlaylists;
                    Dictionary<int, PlaylistCtrlPlaylistElem> dicElem;
                    PlaylistXT linkedPlaylist;
                    PlaylistCtrlPlaylistElem elemWithLoop;

                    linkedPlaylists = GangManager.GetAllLinkedPlaylistss();
                    dicElem = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, ElemGuidWithLoop);

                    if (linkedPlaylists != null)
                    {
                        foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                        {
                            linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                            if (linkedPlaylist != null)
                            {
                                if (dicElem.TryGetValue(currentPlaylistItem.ID.Value, out elemWithLoop))
                                {
                                    // The mirror element's own Guid is passed along with its loop
                                    // ID, so each playlist gets the element Guid that belongs to
                                    // it rather than the main playlist's one.
                                    linkedPlaylist.UpdateLoop((int)elemWithLoop.IDLoop.Value, nbRunLoop, elemWithLoop.ElemGuid.Value, _OperationGroupGuid);
                                }
                                else if (linkedPlaylists.Count > 1)
                                {
                                    //Erreur
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                                    //On empile un élément vide pour en faire un undo / redo tout de même 
                                    //pour que ça fonctionne dans tout les cas
                                    linkedPlaylist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Update CustomFields and ThirdPartyID
        /// </summary>
        /// <param name="_ElemPlGuid"></param>
        /// <param name="_ThirdPartyID"></param>
        /// <param name="_slugs1"></param>
        /// <param name="_slugs2"></param>
        /// <param name="_slugs3"></param>
        /// <param name="_slugs4"></param>
        /// <param name="_slugs5"></param>
        /// <param name="_slugs6"></param>
        /// <returns>true if elem update, false if it is already up to date</returns>
        internal bool UpdateCustomFieldsAndThirdParty(Guid _ElemPlGuid, string _ThirdPartyID, string _slugs1, string _slugs2, string _slugs3, string _slugs4, string _slugs5, string _slugs6)
        {
            // Stays false when GangManager is null, when no linked playlist is open or has a
            // match, or when an exception is caught.
            bool ret = false;
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> linkedPlaylists;
                    Dictionary<int, PlaylistCtrlPlaylistElem> dicElem;
                    PlaylistXT linkedPlaylist;
                    PlaylistCtrlPlaylistElem mirrorPlaylistElem;

                    // Only playlists linked for the virtual clip data update operation are
                    // returned here, unlike the loop methods, which take every linked playlist.
                    linkedPlaylists = GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.apeoUpdateDatasVirtualClip);
                    // Null is passed instead of the main playlist item, so the element is looked
                    // up by _ElemPlGuid alone.
                    dicElem = GangManager.GetCorrespondingElemForAllPlaylist(null, _ElemPlGuid);

                    if (linkedPlaylists != null)
                    {
                        foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                        {
                            linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                            if (linkedPlaylist != null)
                            {
                                if (dicElem.TryGetValue(currentPlaylistItem.ID.Value, out mirrorPlaylistElem))
                                {
                                    // ret is overwritten on each match, so the returned value is
                                    // the result from the last linked playlist that had a matching
                                    // element. The mirror element's ID is passed, not its Guid.
                                    ret = linkedPlaylist.UpdateCustomFieldsAndThirdParty(mirrorPlaylistElem.ID.Value, _ThirdPartyID, _slugs1, _slugs2, _slugs3, _slugs4, _slugs5, _slugs6);
                                }
                                else if (linkedPlaylists.Count > 1)
                                {
                                    //Erreur
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// Check if contains only one full loop from, between first and last Elem selected
        /// </summary>
        /// <param name="_dicoFirstElem"></param>
        /// <param name="_dicoLastElem"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns>list of RemoveLoopCommand</returns>
        public List<RemoveLoopCommand> CheckIfLoopBetweenElems(Dictionary<int, Guid> _dicoFirstElem, Dictionary<int, Guid> _dicoLastElem, Guid _OperationGroupGuid)
        {
            // The list is returned even when empty, and also after a caught exception, in which
            // case it holds only the commands built so far.
            List<RemoveLoopCommand> lst = new List<RemoveLoopCommand>();

            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> linkedPlaylists;
                    PlaylistXT linkedPlaylist;

                    Guid _FirstElemPlGuid, _LastElemPlGuid;
                    int actualLoop;
                    PlaylistCtrlPlaylistElem firstElem, lastElem;
                    bool startElem;

                    // Each linked playlist is scanned separately, using the first and last element
                    // Guids stored for it in the two dictionaries, which are keyed by playlist ID.
                    linkedPlaylists = GangManager.GetAllLinkedPlaylistss();

                    if (linkedPlaylists != null)
                    {
                        foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                        {
                            linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                            if (linkedPlaylist != null)
                            {
                                // TryGetValue overwrites these anyway. On a failed lookup the out
                                // value is Guid.Empty.
                                _FirstElemPlGuid = new Guid();
                                _LastElemPlGuid = new Guid();

                                // Both a first and a last Guid must exist for this playlist. If
                                // either is missing, the playlist is treated as unsynchronised
                                // when more than one is linked.
                                if (_dicoFirstElem.TryGetValue(currentPlaylistItem.ID.Value, out _FirstElemPlGuid) && _dicoLastElem.TryGetValue(currentPlaylistItem.ID.Value, out _LastElemPlGuid))
                                {
                                    // The scan state is reset for each playlist so that loops from
                                    // one playlist never pair with elements of another.
                                    actualLoop = 0;
                                    firstElem = null;
                                    lastElem = null;
                                    startElem = false;

                                    foreach (PlaylistCtrlPlaylistElem currentElem in linkedPlaylist.PlaylistItem.PlaylistElems)
                                    {
                                        // startElem stays true once the first Guid is met. The
                                        // scan then covers every element up to the last Guid, or
                                        // to the end of the list if that Guid is never found.
                                        if (currentElem.ElemGuid.Value == _FirstElemPlGuid || startElem)
                                        {
                                            startElem = true;
                                            // Elements with IDLoop 0 are outside any loop. They
                                            // are skipped without resetting actualLoop, so a loop
                                            // can still be paired across them.
                                            if (currentElem.IDLoop.Value > 0)
                                            {
                                                // Entering a different loop ID closes off the
                                                // previous one. Example: IDs 3,3,5 where elements 1
                                                // and 2 are the first and last of loop 3; at element
                                                // 3 the pair for loop 3 is added, then the state is
                                                // cleared for loop 5.
                                                if (actualLoop != (long)currentElem.IDLoop.Value)
                                                {
                                                    actualLoop = (int)currentElem.IDLoop.Value;

                                                    //Loop not closed in the selection                  
                                                    if (firstElem != null && lastElem != null)
                                                    {
                                                        lst.Add(linkedPlaylist.BuildRemoveLoopCommand(firstElem, lastElem, _OperationGroupGuid));
                                                    }
                                                    firstElem = null;
                                                    lastElem = null;
                                                }

                                                // A loop counts only if both its first and its last
                                                // element fall inside the range. A loop cut by the
                                                // range boundary leaves one of the two null and
                                                // builds no command.
                                                if (currentElem.IsFirstElemOfLoop.Value)
                                                {
                                                    firstElem = currentElem;
                                                }

                                                if (currentElem.IsLastElemOfLoop.Value)
                                                {
                                                    lastElem = currentElem;
                                                }
                                            }

                                            // This check comes after the loop flags are recorded,
                                            // so the last selected element can still close a loop.
                                            if (currentElem.ElemGuid.Value == _LastElemPlGuid)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Adds the pair for the final loop seen, which no later loop
                                    // change would have added.
                                    if (firstElem != null && lastElem != null)
                                    {
                                        lst.Add(linkedPlaylist.BuildRemoveLoopCommand(firstElem, lastElem, _OperationGroupGuid));
                                    }
                                }
                                else if (linkedPlaylists.Count > 1)
                                {
                                    //Erreur
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                                    //On empile un élément vide pour en faire un undo / redo tout de même 
                                    //pour que ça fonctionne dans tout les cas
                                    linkedPlaylist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lst;
        }

        /// <summary>
        /// Check if contains only one full loop from, between first and last Elem selected
        /// </summary>
        /// <param name="_dicoFirstElem"></param>
        /// <param name="_dicoLastElem"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns>true if contains only one full loop</returns>
        public bool CheckIfOnlyOneFullLoopBetweenElems(Dictionary<int, Guid> _dicoFirstElem, Dictionary<int, Guid> _dicoLastElem, Guid _OperationGroupGuid)
        {
            // Stays false unless one playlist shows a loop whose first and last media elements
            // both lie in the range before any second loop starts.
            bool ret = false;

            try
            {
                if (GangManager != null)
                {
                    // This is declared outside the playlist loop and is reset before each linked
                    // playlist is scanned.
                    uint actualLoopID = 0;

                    List<PlaylistItem> linkedPlaylists;
                    PlaylistXT linkedPlaylist;

                    Guid _FirstElemPlGuid, _LastElemPlGuid;
                    PlaylistCtrlPlaylistElem firstElem, lastElem;
                    bool startElem;

                    linkedPlaylists = GangManager.GetAllLinkedPlaylistss();

                    if (linkedPlaylists != null)
                    {
                        foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                        {
                            // Once any linked playlist has shown a full loop, the remaining
                            // playlists are not checked.
                            if (ret == true)
                            {
                                break;
                            }

                            linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                            if (linkedPlaylist != null)
                            {
                                _FirstElemPlGuid = new Guid();
                                _LastElemPlGuid = new Guid();

                                // Playlists missing either Guid are skipped with no error here,
                                // unlike CheckIfLoopBetweenElems.
                                if (_dicoFirstElem.TryGetValue(currentPlaylistItem.ID.Value, out _FirstElemPlGuid) && _dicoLastElem.TryGetValue(currentPlaylistItem.ID.Value, out _LastElemPlGuid))
                                {
                                    actualLoopID = 0;
                                    firstElem = null;
                                    lastElem = null;
                                    startElem = false;

                                    //No video clip loop
                                    //Don't take care of master playlist and slave playlist because only the main playlist is tested                                    
                                    foreach (PlaylistCtrlPlaylistElem currentElem in linkedPlaylist.PlaylistItem.PlaylistElems)
                                    {
                                        if (currentElem.ElemGuid.Value == _FirstElemPlGuid || startElem)
                                        {
                                            startElem = true;                                            
                                            // Only media elements take part, so loop markers on
                                            // elements of other types are ignored.
                                            if (currentElem.IDLoop.Value > 0 && currentElem.ElemType.Value == CIPRemoteConstants.ElemPlsType.ptMedia)
                                            {
                                                if (currentElem.IsFirstElemOfLoop.Value)
                                                {
                                                    // A second loop start after one has already been
                                                    // recorded ends the scan of this playlist with
                                                    // false. Example: loop 4 starts, then loop 6 starts
                                                    // before loop 4 has ended, so the result is false.
                                                    if (actualLoopID <= 0)
                                                    {
                                                        actualLoopID = (uint)currentElem.IDLoop.Value;
                                                        firstElem = currentElem;
                                                    }
                                                    else //Another loop between _FirstElemPlGuid and _LastElemPlGuid, so multiple full loop
                                                    {
                                                        // This break leaves only the element scan. The outer
                                                        // loop then moves on to the next linked playlist,
                                                        // where ret can still become true.
                                                        ret = false;
                                                        break;
                                                    }
                                                }

                                                if (currentElem.IsLastElemOfLoop.Value)
                                                {
                                                    // A loop end is accepted only if it matches the loop
                                                    // that started inside the range. An end with no
                                                    // start, or the end of some other loop, gives false.
                                                    if (actualLoopID == (uint)currentElem.IDLoop.Value)
                                                    {
                                                        lastElem = currentElem;
                                                    }
                                                    else //No full loop
                                                    {
                                                        ret = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            // The result is decided as soon as a matching end is
                                            // found, so elements after it, up to the last Guid,
                                            // are never examined.
                                            if (firstElem != null && lastElem != null)
                                            {
                                                ret = true;
                                                break;
                                            }   
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// if this Playlist Item id is one of id linked to this playlist, returns true
        /// </summary>
        /// <param name="plItemID"></param>
        /// <returns></returns>
        public bool IsLinkToThisPlaylist(int plItemID)
        {
            // Stays false when this instance is not linked to any playlist.
            bool ret = false;

            try
            {
                if (IsLinkedToPlaylist)
                {
                    // m_MainPlaylist is passed by reference, so this call can replace the main
                    // playlist held by this instance.
                    ret = s_PlaylistList.IsLinkToThisPlaylist(this, plItemID, ref m_MainPlaylist);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }


        /// <summary>
        /// Clear undo redo commandes for all linked to this playlist
        /// </summary>
        public void ClearUndoRedoCommandes()
        {
            try
            {
                // The clearing is delegated to the main playlist.
                m_MainPlaylist.ClearUndoRedoCommandes();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        #region interface IMonitorable

        /// <summary>
        /// Accepts monitoring commands without acting on them.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }

        /// <summary>
        /// get list of playlist openned en fake playlist créée
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_Grid"></param>
        /// <param name="_List"></param>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                // Builds the monitoring table with one row per playlist in s_PlaylistList. The
                // five columns added below must stay in the same order as the values in each row.
                List ListeInteraction = new List(1, "Openned Playlist List");

                ListeInteraction.AddColumn("ID");
                ListeInteraction.AddColumn("Name");
                ListeInteraction.AddColumn("NB Listener");
                ListeInteraction.AddColumn("OperationInProgress");
                ListeInteraction.AddColumn("ExistsPendingOperationToExecute");
                int i;

                // The shared list is locked while it is read, so its count and entries cannot
                // change partway through building the rows.
                lock (s_PlaylistList)
                {
                    for (i = 0; i < s_PlaylistList.Count; i++)
                    {
                        // A null Name is shown as an empty string. The third column is the number
                        // of PlaylistsXT instances registered as linked to that playlist.
                        ListeInteraction.AddRow(new string[] { s_PlaylistList[i].PlaylistItem.ID.Value.ToString(), s_PlaylistList[i].PlaylistItem.Name.IsNull ? "" : s_PlaylistList[i].PlaylistItem.Name.Value.ToString(), s_PlaylistList[i].i_PlaylistsXTLinkedToThisPlaylist.Count.ToString(), s_PlaylistList[i].OperationInProgress.ToString(), s_PlaylistList[i].ExistsPendingOperationToExecute.ToString() });
                    }
                }
                // The list is added outside the lock, after all the rows have been built.
                _List.AddList(ListeInteraction);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Returns the fixed label under which this object appears in monitoring.
        /// </summary>
        public string GetName()
        {
            return ("PlaylistsXT List");
        }

        #endregion

        /// <summary>
        /// Set the nb elem to update in undo manager, for all linked playlists
        /// </summary>
        /// <param name="_NbElemToUpdate"></param>
        internal void SetNbElemToUpdateLinkedPlaylistXT(int _NbElemToUpdate)
        {
            // Unlike the loop methods, this one does not check GangManager for null first. Any
            // exception it causes is caught and logged below.
            try
            {
                List<PlaylistItem> linkedPlaylists;
                PlaylistXT linkedPlaylist;

                linkedPlaylists = GangManager.GetAllLinkedPlaylistss();

                if (linkedPlaylists != null)
                {
                    foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                    {
                        linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                        if (linkedPlaylist != null)
                        {
                            // The same count is written to every open linked playlist, including
                            // ones that have no part in the edit.
                            linkedPlaylist.NbElemToUpdate = _NbElemToUpdate;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }





        /// <summary>
        /// Registers a pending operation ticket with its description on every open linked playlist,
        /// so each of them tracks the same ticket.
        /// </summary>
        internal void AddTicketOpPending(uint _ticket, string _Description)
        {
            try
            {
                List<PlaylistItem> linkedPlaylists;
                PlaylistXT linkedPlaylist;

                linkedPlaylists = GangManager.GetAllLinkedPlaylistss();

                if (linkedPlaylists != null)
                {
                    foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                    {
                        linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                        if (linkedPlaylist != null)
                        {
                            // Playlists that are not open are skipped, so they never hold this
                            // ticket.
                            linkedPlaylist.AddTicketOpPending(_ticket, _Description);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Passes the success of ticket _ticket to every open linked playlist, which pairs it with
        /// the entry recorded earlier by AddTicketOpPending.
        /// </summary>
        internal void TreatOperationSucceed(uint _ticket)
        {
            try
            {
                List<PlaylistItem> linkedPlaylists;
                PlaylistXT linkedPlaylist;

                linkedPlaylists = GangManager.GetAllLinkedPlaylistss();

                if (linkedPlaylists != null)
                {
                    foreach (PlaylistItem currentPlaylistItem in linkedPlaylists)
                    {
                        linkedPlaylist = s_PlaylistList.GetPlaylist(currentPlaylistItem.ID.Value, this);
                        if (linkedPlaylist != null)
                        {
                            // Each open linked playlist handles the ticket on its own, and an
                            // exception from one of them stops the loop before the rest are
                            // reached.
                            linkedPlaylist.TreatOperationSucceed(_ticket);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        
    }
}
