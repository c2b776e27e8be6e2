using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using IpdDataObject;

namespace PlaylistControler
{
    /// <summary>
    /// La command d'inserer une list des clips sur la playlist
    /// </summary>
    public class InsertClipListCommand : PlaylistCommand
    {
        #region members

        private IpdDataObject.PlaylistItem m_SrcPlaylistItem;
        private PlaylistXT m_plXT;
        private int m_DestPLID;
        private Guid m_ElemGuidDest;
        private Guid m_FirstElemGuid;
        private Guid m_LastElemGuid;
        // the group where the element added will be placed (if Empty, no grouping)
        private Guid m_AppendGroupGuid;
        //the command to link all clips in a group
        private GroupCommand m_grpCmd;
        //the guid of the group newly created, empty if no new group is created 
        private Guid m_NewGroupGuid;
        // the loop where the element added will be placed (-1, no loop)
        private int m_InsertInloopID;
        // the number of loop of the loop where the element added will be placed (0, no loop)
        private ushort m_InsertInloopNbRunLoop;

        #endregion

        #region properties

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        #endregion

        #region constructor

        public InsertClipListCommand
            (
            PlaylistXT plXT,
            PlaylistItem _PlaylistItem,
            Guid _ElemGuidDest,
            Guid _AppendGroupGuid,
            Guid _OperationGroupGuid,
            Guid _NewGroupGuid,
            int _InsertInloopID,
            ushort _InsertInloopNbRunLoop
            )
            : base(_OperationGroupGuid)
        {
            try
            {
                m_plXT = plXT;
                m_SrcPlaylistItem = _PlaylistItem;

                m_ElemGuidDest = _ElemGuidDest;
                m_AppendGroupGuid = _AppendGroupGuid;

                m_FirstElemGuid = Guid.Empty;
                m_LastElemGuid = Guid.Empty;

                m_ticket = 0;

                m_NewGroupGuid = _NewGroupGuid;

                m_InsertInloopID = _InsertInloopID;
                m_InsertInloopNbRunLoop = _InsertInloopNbRunLoop;

            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        public void LinkCmdGroup(GroupCommand _cmdGroup)
        {
            m_grpCmd = _cmdGroup;
        }

        #endregion

        #region operations

        /// <summary>
        /// Undo counts on Execute having already filled the first and last element guids; before
        /// that they are empty and the remove command gets empty bounds.
        /// </summary>
        public override UndoManager.Command Undo()
        {
            PlaylistCommand command = null;
            try
            {

                if (m_SrcPlaylistItem.PlaylistElems != null && m_SrcPlaylistItem.PlaylistElems.Count != 0)
                {
                    // backup group command as we move objects
                    if (m_grpCmd != null)
                    {
                        // The group command is undone first, so the group wrapping the new items
                        // goes before the items themselves; its undo command then carries the
                        // removal as an additional command.
                        command = (PlaylistCommand)m_grpCmd.Undo();
                    }

                    // A playlist is added  to Playlist (between date, elemType Clicker dans ListBox des clips)
                    // if user wants to Delete Clip from Playlist then all the comments enclosing the playlist should be removed
                    int commentCount = 0;
                    for (int i = 0; i < m_SrcPlaylistItem.PlaylistElems.Count; i++)
                        if (m_SrcPlaylistItem.PlaylistElems[i].Value.ElemType.Value == (RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Comment))
                            commentCount++;

                    // A list made only of comments holds no asset items for a range removal, so
                    // each comment is removed one by one instead.
                    if (commentCount == m_SrcPlaylistItem.PlaylistElems.Count)
                    {
                        // remove all comments (without recursive group undo)
                        PlaylistCommand commentCommand = null;
                        // Comments are walked from last to first; the additional-commands list is
                        // only created when more comments follow (i > 0), so a single comment
                        // yields one bare command.
                        for (int i = m_SrcPlaylistItem.PlaylistElems.Count - 1; i >= 0; i--)
                        {
                            commentCommand = new RemoveCommentCommand(m_plXT, m_SrcPlaylistItem.PlaylistElems[i].Value, m_OperationGroupGuid);
                            if (command == null)
                            {
                                command = commentCommand;
                                if (i > 0)
                                    command.AdditionalCommands = new List<UndoManager.Command>();
                            }
                            else
                            {
                                command.AdditionalCommands.Add(commentCommand);
                            }
                        }
                    }
                    else
                    {
                        //remove all the elements and group commands from the playlist if it contains at least one element other than comment
                        PlaylistCommand removeCommand = new RemoveAssetItemCommand(m_plXT, m_FirstElemGuid, m_LastElemGuid, m_OperationGroupGuid);
                        if (command == null)
                            command = removeCommand;
                        else
                        {
                            // This replaces any additional-command list the group undo returned,
                            // so only the range removal is kept alongside it.
                            command.AdditionalCommands = new List<UndoManager.Command>();
                            command.AdditionalCommands.Add(removeCommand);
                        }
                    }
                }


            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }

            return command;
        }

        public override bool Execute()
        {
            bool bResult = true;
            int lsm = m_plXT.PlaylistItem.LsmSerialNum.Value;

            bool bLoopInLoop = false;

            PlaylistCtrlPlaylistElem firstElemOfLoop = null;
            PlaylistCtrlPlaylistElem lastElemOfLoop = null;
            int lastLoopId = 0;

            // Execute works on a clone of the source list so the reorder, loop-flag rewrites and
            // group removals below never alter the saved list that Undo later reads.
            ClonableList<DataObject<PlaylistCtrlPlaylistElem>> playlistElems = (ClonableList<DataObject<PlaylistCtrlPlaylistElem>>)m_SrcPlaylistItem.PlaylistElems.Clone();

            // TR-04S00297 : move comments/groups before/after the clips inside
            CPlaylistControler.ReorderSelectedItems(playlistElems);

            // A group's leading comment that also opens a loop loses its loop mark, and the next
            // looped clip takes over as loop start, so the loop begins after the group header.
            bool bInLoopCorrection = false;
            for (int i = 0; i < playlistElems.Count; i++)
            {
                if (playlistElems[i].Value.IsInGroupID.Value > 0 && playlistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Comment &&
                    playlistElems[i].Value.IsFirstElemOfLoop.Value && playlistElems[i].Value.IsFirstElemOfGroup.Value)
                {
                    playlistElems[i].Value.IsFirstElemOfLoop.Value = false;
                    playlistElems[i].Value.IDLoop.SetToNull();
                    // ushort.MaxValue is the run count these flags pair with a comment that is
                    // taken out of its loop; the same value is used at the group-comment case
                    // below.
                    playlistElems[i].Value.NbRunLoop.Value = ushort.MaxValue;

                    bInLoopCorrection = true;
                }
                else if (bInLoopCorrection && playlistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Clip && playlistElems[i].Value.IDLoop.Value > 0)
                {
                    playlistElems[i].Value.IsFirstElemOfLoop.Value = true;
                    bInLoopCorrection = false;
                }
            }

            // remove all unnecessary group commands
            bool bControlGrpIDinLoop = false;
            // Group elements are dropped since grouping is rebuilt at the end; i-- keeps the index
            // on the element that shifted into the removed slot.
            for (int i = 0; i < playlistElems.Count; i++)
            {
                if (playlistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Group)
                {
                    playlistElems.RemoveAt(i--);
                }
            }

            // With no comment or clip left, nothing is inserted, the guids stay empty and Execute
            // returns true.
            if (playlistElems.Count > 0)
            {
                m_FirstElemGuid = playlistElems[0].Value.ElemGuid.Value;
                m_LastElemGuid = playlistElems[playlistElems.Count - 1].Value.ElemGuid.Value;

                int idComLine = -1;
                if (m_ElemGuidDest != Guid.Empty)
                {
                    for (int j = 0; j < m_plXT.PlaylistItem.PlaylistElems.Count; j++)
                    {
                        if (m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value == m_ElemGuidDest)
                        {
                            idComLine = m_plXT.PlaylistItem.PlaylistElems[j].Value.ID.Value;

                            // The destination only counts as inside the target loop when its loop
                            // id matches the requested one; if it also opens that loop, the new
                            // group wrapper is kept out of the loop.
                            if (m_InsertInloopID > 0 && m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0 && m_InsertInloopID > 0 && (long)m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value == m_InsertInloopID)
                            {
                                bControlGrpIDinLoop = m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value != 0;

                                if (m_plXT.PlaylistItem.PlaylistElems[j].Value.IsFirstElemOfLoop.Value)
                                    bLoopInLoop = true;
                            }
                            break;
                        }
                    }
                }

                // move once for all
                for (int i = 0; i < playlistElems.Count; i++)
                {
                    PlaylistCtrlPlaylistElem dataSrcelem = (PlaylistCtrlPlaylistElem)playlistElems[i];

                    // A null, changed ID lets the playlist assign a fresh ID, so inserted copies
                    // never reuse the source IDs.
                    dataSrcelem.ID.SetToNull();
                    dataSrcelem.ID.WasChanged = true;

                    if (!dataSrcelem.isTrain.Value)
                    {
                        dataSrcelem.TrainDelay.WasChanged = false;
                        dataSrcelem.TrainDelayDuration.WasChanged = false;
                    }

                    // si c'est un clip on ajoute direct sinon il faut ajouter comme element groupe
                    if (dataSrcelem.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Clip)
                    {
                        //if its a loop and we insert in a loop then we set the IDLoop
                        if (m_InsertInloopID > 0)
                        {
                            dataSrcelem.IDLoop.Value = (uint)m_InsertInloopID;
                            dataSrcelem.NbRunLoop.Value = m_InsertInloopNbRunLoop;
                        }
                        else if (dataSrcelem.IDLoop.Value > 0)
                        {
                            // if it's a group inside a loop, we create a new Loop for it
                            if (lastLoopId != dataSrcelem.IDLoop.Value && dataSrcelem.IsFirstElemOfLoop.Value)
                            {
                                firstElemOfLoop = (PlaylistCtrlPlaylistElem)dataSrcelem.Clone();
                            }
                            if (dataSrcelem.IsLastElemOfLoop.Value)
                            {
                                lastElemOfLoop = (PlaylistCtrlPlaylistElem)dataSrcelem.Clone();

                                // when we found end of loop, we add it to the playlist
                                AddLoopCommand command = new AddLoopCommand(m_plXT, firstElemOfLoop, lastElemOfLoop, lastElemOfLoop.NbRunLoop.Value, m_OperationGroupGuid, true);
                                m_plXT.AddPendingOperation(command);

                                lastLoopId = 0; // to reset ID, so next group with same ID is not treated as the same loop
                            }

                            // The clip itself goes in without a loop id; the pending
                            // AddLoopCommand brings the loop back afterwards.
                            dataSrcelem.IDLoop.Value = 0;
                            dataSrcelem.IDLoop.WasChanged = false;
                            dataSrcelem.NbRunLoop.WasChanged = false;
                        }

                        // VT_Features PUG V2 : Protect Out
                        PlaylistCtrlPlaylistElem newPL = CPlaylistControler.LoadClipInfoInElemPls(dataSrcelem.AssetItemID.Value, true, m_plXT.PlaylistItem);
                        // The protected out-point only shortens a clip, never lengthens it: with
                        // out 500 and protect 400 both outs become 400; protect 0 or 600 leaves
                        // them at 500.
                        if (!newPL.VideoBorneOut.IsNull && newPL.ProtectOut.Value > 0 && newPL.ProtectOut.Value < dataSrcelem.VideoBorneOut.Value)
                        {
                            dataSrcelem.VideoBorneOut.Value = newPL.ProtectOut.Value;
                            dataSrcelem.AudioBorneOut.Value = newPL.ProtectOut.Value;
                            dataSrcelem.ProtectOut.Value = newPL.ProtectOut.Value;
                        }

                        // bResult stays false once any clip insert fails, even if a later one
                        // succeeds.
                        bResult = m_plXT.Command_InsertAssetItem(dataSrcelem, idComLine, out m_ticket, true, m_plXT.GetGroupIDFromGroupGuid(m_AppendGroupGuid), m_OperationGroupGuid, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.arfepClearAssetIn) && bResult;
                    }
                    else if (dataSrcelem.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Comment)
                    {
                        Guid relativeElemGuid = m_ElemGuidDest;

                        if (m_InsertInloopID > 0)
                        {
                            bool bGrpInGrp = true;
                            // bGrpInGrp stays true only when no clip follows this comment; such
                            // trailing comments take the loop id only if the destination is in
                            // that loop.
                            for (int s = i; s < playlistElems.Count; s++)
                            {
                                if (playlistElems[s].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Clip)
                                {
                                    bGrpInGrp = false;
                                    break;
                                }
                            }

                            // if it's a loop, we mark only the first comment
                            if (!bGrpInGrp || bControlGrpIDinLoop)
                            {
                                dataSrcelem.IDLoop.Value = (uint)m_InsertInloopID;
                                dataSrcelem.NbRunLoop.Value = m_InsertInloopNbRunLoop;
                            }
                        }

                        // Each comment is placed against the next element of the list, and only
                        // the last comment uses the destination itself.
                        if (i < playlistElems.Count - 1)
                            relativeElemGuid = playlistElems[i + 1].Value.ElemGuid.Value;

                        if (m_AppendGroupGuid != Guid.Empty
                            && dataSrcelem.IsInGroupID.Value > 0 // it's a comment inside a group
                            && dataSrcelem.IsFirstElemOfGroup.Value // it's the first comment inside a group
                            && dataSrcelem.IsFirstElemOfLoop.Value // it's the first comment inside a loop
                            )
                        {
                            // remove loop comment, and add it AFTER group comment only, so next selected clips will be in the loop
                            dataSrcelem.IDLoop.Value = 0;
                            dataSrcelem.NbRunLoop.Value = ushort.MaxValue;
                        }

                        InsertCommentCommand commentCommand = new InsertCommentCommand(m_plXT, (PlaylistCtrlPlaylistElem)dataSrcelem.Clone(), relativeElemGuid, true, dataSrcelem.IDLoop.Value != 0, m_OperationGroupGuid);
                        m_plXT.AddPendingOperation(commentCommand);
                    }
                }
                // if it's a new group we inserted, we add a group command to regroup the comments of this group
                if (m_AppendGroupGuid == Guid.Empty)
                {
                    PlaylistCtrlPlaylistElem playlistElem = new PlaylistCtrlPlaylistElem();
                    System.Drawing.Color foreColor = default(System.Drawing.Color);
                    System.Drawing.Color backColor = default(System.Drawing.Color);
                    // The colours start as default (all channels 0) and stay that way if the user
                    // settings are not read.
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.USER_FOREGROUND_COLOR, ref foreColor);
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.USER_BACKGROUND_COLOR, ref backColor);

                    playlistElem.Comment.Value = m_SrcPlaylistItem.Name.Value;
                    playlistElem.ElemGuid.Value = m_NewGroupGuid;
                    playlistElem.ForeColor_R.Value = foreColor.R;
                    playlistElem.ForeColor_G.Value = foreColor.G;
                    playlistElem.ForeColor_B.Value = foreColor.B;
                    playlistElem.BackColor_R.Value = backColor.R;
                    playlistElem.BackColor_G.Value = backColor.G;
                    playlistElem.BackColor_B.Value = backColor.B;
                    playlistElem.ElemType.Value = RenlaNix.CIPRemoteConstants.ElemPlsType.epType_Group;
                    if (m_InsertInloopID > 0 && !bLoopInLoop)
                    {
                        playlistElem.IDLoop.Value = (uint)m_InsertInloopID;
                        playlistElem.NbRunLoop.Value = m_InsertInloopNbRunLoop;
                    }
                    m_grpCmd = new GroupCommand(m_plXT, m_FirstElemGuid, m_LastElemGuid, playlistElem, m_OperationGroupGuid);

                    m_plXT.AddPendingOperation(m_grpCmd);
                }
            }
            return bResult;
        }

        #endregion

        #region publics


        /// <summary>
        /// Returns the command's tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            try
            {
                return "Insert PlayList " + m_SrcPlaylistItem.Name.Value;
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }

            return "";
        }


        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }

        #endregion

    }
}
