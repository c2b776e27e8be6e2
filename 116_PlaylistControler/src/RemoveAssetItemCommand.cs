/*
 * Undoable command that removes a contiguous run of playlist elements, bounded by the guids of its
 * first and last elements. The constructor snapshots the run as clones without IDs and records the
 * guid of the element that followed it. Execute resolves both guids to playlist IDs, queues a
 * post-process operation and asks PlaylistXT to delete the range. Undo turns the snapshots back
 * into insert commands chained onto one head command. The snapshot is read from the live playlist,
 * so the command must be built before the elements are removed.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using PlaylistControler.Properties;
using static RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    public class RemoveAssetItemCommand : PlaylistCommand
    {
        #region Constructors
        public RemoveAssetItemCommand(PlaylistXT plXT, Guid _ElemGuidFirst, Guid _ElemGuidLast, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_ElemGuidFirst = _ElemGuidFirst;
                m_ElemGuidLast = _ElemGuidLast;
                m_plXT = plXT;
                m_ticket = 0;
                m_UndoGuidDest = Guid.Empty;
                // Records the element after the last one as the anchor for reinsertion; if the
                // last element ends the list or is not found, the anchor stays Guid.Empty.
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _ElemGuidLast)
                    {
                        if (i + 1 < m_plXT.PlaylistItem.PlaylistElems.Count)
                        {
                            m_UndoGuidDest = m_plXT.PlaylistItem.PlaylistElems[i + 1].Value.ElemGuid.Value;
                            break;
                        }
                        else
                        {
                            m_UndoGuidDest = Guid.Empty;
                            break;
                        }
                    }
                }
                // Copies every element from the first guid through the last guid inclusive, in
                // playlist order; if the first guid is absent nothing is copied, and if first and
                // last are the same element a single clone is taken.
                bool firstFound = false;
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _ElemGuidFirst)
                    {
                        firstFound = true;
                    }
                    if (firstFound)
                    {
                        m_RedoPlaylistElem.Add(((PlaylistCtrlPlaylistElem)m_plXT.PlaylistItem.PlaylistElems[i].Value.Clone()));
                        // Clearing the ID keeps the removed element's playlist ID out of the clone
                        // that Undo reinserts.
                        m_RedoPlaylistElem[m_RedoPlaylistElem.Count - 1].ID.SetToNull();
                        // One asset head anywhere in the range clears the comment-only flag, so
                        // the flag stays true only when every copied element is of another type.
                        if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.eElemPlsAssetHead)
                        {
                            m_forceOfflineCommandForRemoveCommentOnly = false;
                        }
                    }
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _ElemGuidLast)
                    {
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion


        #region implementation of abstract class PlaylistCommand

      
        /// <summary>
        /// Builds the command that reinserts the copied elements and returns it as the redo;
        /// returns null when no elements were copied.
        /// </summary>
        public override UndoManager.Command Undo()
        {
            PlaylistCommand redoPlaylistCommand = null;
            try
            {
                // Each distinct group guid among the copies is resolved to a group ID once,
                // through PlaylistXT.
                Dictionary<Guid, int> allGroupId = new Dictionary<Guid, int>();
                for (int redoIndex = 0; redoIndex < m_RedoPlaylistElem.Count; ++redoIndex)
                {
                    if (!allGroupId.ContainsKey(m_RedoPlaylistElem[redoIndex].IsInGroupGuid.Value))
                    {
                        allGroupId.Add(m_RedoPlaylistElem[redoIndex].IsInGroupGuid.Value, m_plXT.GetGroupIDFromGroupGuid(m_RedoPlaylistElem[redoIndex].IsInGroupGuid.Value));
                    }
                }
                
                List<PlaylistCommand> commentCommands = new List<PlaylistCommand>();
                // Only asset heads and comments produce commands; copies of any other element type
                // are skipped.
                for (int redoIndex = 0; redoIndex < m_RedoPlaylistElem.Count; ++redoIndex)
                {
                    PlaylistCommand command = null;
                    
                    if (m_RedoPlaylistElem[redoIndex].ElemType.Value == ElemPlsType.eElemPlsAssetHead)
                    {
                        // Every asset head is aimed at the same anchor, m_UndoGuidDest, and
                        // carries the group ID looked up for its group guid.
                        command = new InsertAssetItemCommand(m_plXT, m_RedoPlaylistElem[redoIndex], m_UndoGuidDest, allGroupId[m_RedoPlaylistElem[redoIndex].IsInGroupGuid.Value], m_OperationGroupGuid, ActionRestoreForElemPlaylist.eActionRestoreForElemPlaylistInsert);
                    }
                    else if (m_RedoPlaylistElem[redoIndex].ElemType.Value == ElemPlsType.eElemPlsComment)
                    {
                        // Example: copies [A1, C1, A2] with anchor X give asset commands for A1
                        // and A2, both aimed at X, and a comment command for C1 aimed at A2's
                        // guid; a comment that is the last copy is aimed at X.
                        Guid destGuid = m_UndoGuidDest;
                        if(redoIndex + 1 < m_RedoPlaylistElem.Count)
                        {
                            destGuid = m_RedoPlaylistElem[redoIndex +1].ElemGuid.Value;
                        }
                        // Group membership is taken as IsInGroupID > 0 and loop membership as a
                        // nonzero IDLoop.
                        commentCommands.Add(new InsertCommentCommand(m_plXT, m_RedoPlaylistElem[redoIndex], destGuid, m_RedoPlaylistElem[redoIndex].IsInGroupID.Value > 0, m_RedoPlaylistElem[redoIndex].IDLoop.Value != 0, m_OperationGroupGuid));
                    }
                    if (command != null)
                    {
                        // The first asset command becomes the head, and the rest are added to its
                        // AdditionalCommands in playlist order.
                        if (redoPlaylistCommand == null)
                        {
                            redoPlaylistCommand = command;
                            redoPlaylistCommand.AdditionalCommands = new List<UndoManager.Command>();
                        }
                        else
                        {
                            redoPlaylistCommand.AdditionalCommands.Add(command);
                        }
                    }
                }

                // Comment commands are appended after all asset commands, so the assets that
                // comments are aimed at come earlier in the chain; when there are no asset heads,
                // the first comment becomes the head.
                for (int commentIndex = 0; commentIndex < commentCommands.Count; ++commentIndex)
                {
                    if (redoPlaylistCommand == null)
                    {
                        redoPlaylistCommand = commentCommands[commentIndex];
                        // A comment head always gets an AdditionalCommands list so that later
                        // comments and chained command undos can be attached to it.
                        redoPlaylistCommand.AdditionalCommands = new List<UndoManager.Command>();
                    }
                    else
                    {
                        redoPlaylistCommand.AdditionalCommands.Add(commentCommands[commentIndex]);
                    }
                }


                // Commands already chained to this removal are undone as well, and their redo
                // commands are added to the same chain.
                if (AdditionalCommands != null && AdditionalCommands.Count > 0)
                {
                    for (int addCmdIndex = 0; addCmdIndex < AdditionalCommands.Count; ++addCmdIndex)
                    {
                        redoPlaylistCommand.AdditionalCommands.Add(AdditionalCommands[addCmdIndex].Undo());
                    }
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return redoPlaylistCommand;
        }

        
        /// <summary>
        /// Resolves the guids to current playlist IDs at execution time and returns false without
        /// sending anything when the first element is not found.
        /// </summary>
        public override bool Execute()
        {
            int idsource = 0;
            int idsourceLast = 0;
            int position = 0;

            try
            {
                // idsourceLast is set only after the first guid has matched, and the scan stops as
                // soon as it is set; when first and last are the same element, both IDs come from
                // the same pass.
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidFirst)
                    {
                        idsource = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                        position = m_plXT.PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value;
                    }
                    if (idsource != 0 && m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidLast)
                    {
                        idsourceLast = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                    }
                    if (idsourceLast != 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception exc )
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            if (idsource > 0)
            {
                // The post-process operation is queued before the removal is sent, at the position
                // the first element held.
                m_plXT.AddPendingOperation(new SendPostProcessCommand(m_plXT, Guid.Empty, position, m_OperationGroupGuid));

                // Passes the comment-only flag worked out by the constructor and stores the
                // returned ticket in the inherited m_ticket.
                return m_plXT.Command_RemoveAssetItem(idsource,idsourceLast, m_forceOfflineCommandForRemoveCommentOnly, out m_ticket);
            }
            return false;
        }

        public override string ToString()
        {
            try
            {
                return "Remove Clip from " + m_ElemGuidFirst.ToString() + "to " + m_ElemGuidLast.ToString();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);

            }
            return "";
        }

        /// <summary>
        /// Does nothing for this command.
        /// </summary>
        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {

            
        }
        #endregion

        #region Private members
        internal Guid m_ElemGuidFirst;
        internal Guid m_ElemGuidLast;
        
        private PlaylistXT m_plXT;
        private List<PlaylistCtrlPlaylistElem> m_RedoPlaylistElem = new List<PlaylistCtrlPlaylistElem>();
        /// <summary>
        /// Guid of the element that followed the removed range, or Guid.Empty when the range ended
        /// the playlist.
        /// </summary>
        private Guid m_UndoGuidDest;
        /// <summary>
        /// Starts true and is cleared by the constructor when the range contains an asset head.
        /// </summary>
        private bool m_forceOfflineCommandForRemoveCommentOnly = true;
        
        #endregion

        #region Properties
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        #endregion
    }
}
