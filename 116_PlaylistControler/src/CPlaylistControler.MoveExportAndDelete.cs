/*
 * Moves playlist elements across the ganged playlists, and hosts export, import, a debug shortcut
 * and the two delete-playlist dialogs. Each move turns an element's Guid into a per-playlist
 * dictionary through GangManager.GetCorrespondingGUIDForAllPlaylist. It then hands source start,
 * source end and target dictionaries to m_PlaylistsXT, after loop-removal commands from
 * CheckIfLoopBetweenElems have been given to the undo manager. MoveElems expands selected groups,
 * sorts the selection by IpdPosition and splits it into adjacent runs, while the two
 * single-element variants look an element up by ID. Failures are logged through m_LogType rather
 * than thrown.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenlaNix;
using IpdConnection;
using MagicManager;
using MonitoringManager;
using PlayerControler;
using MetadataII;
using IpdDataObject;
using TimeLineObjects;
using UndoManager;
using XFileManager;
using IpdUtilities;
using ZaltaRel;


namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Public Method

        /// <summary>
        /// Mothod for moving some elems together in the Playlist
        /// /!/ BE CAREFULL /!/ one playlistElem can't have ElemType 2 //END /!/
        /// ///////////// Sample of use /////////////
        /// List<PlaylistCtrlPlaylistElem> selectedItemList = new List<PlaylistCtrlPlaylistElem>();
        ///
        /// PlaylistCtrlPlaylistElem ItemOne = (PlaylistCtrlPlaylistElem)Playlist.PlaylistElem[0].Value;
        /// PlaylistCtrlPlaylistElem ItemTwo = (PlaylistCtrlPlaylistElem)Playlist.PlaylistElem[1].Value;
        /// PlaylistCtrlPlaylistElem ItemThree = (PlaylistCtrlPlaylistElem)Playlist.PlaylistElem[4].Value;
        ///
        /// selectedItemList.Add(ItemThree);
        /// selectedItemList.Add(ItemOne);
        /// selectedItemList.Add(ItemTwo);
        ///
        /// ____________Sample of use for TC and Loop________
        ///
        /// Dictionary<int, Guid> ElemGuidDestDico = new Dictionary<int, Guid>();
        /// ElemGuidDestDico = this.GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, from.Value, ElementGuid);
        ///
        ///</summary>
        ///
        public bool MoveElems(List<PlaylistCtrlPlaylistElem> _itemList, Dictionary<int, Guid> _ElemGuidDestDico,
            bool _AppendToGroup, bool _appendLoop, Guid _OperationGroupGuid, uint _AppendLoopID)
        {
            // Stays false unless a direct m_PlaylistsXT.MoveElems call runs, and then holds the
            // result of the last such call; runs handed off as enqueued commands in the multi-item
            // path do not change it.
            bool updateQueue = false;

            // Any exception is logged and the method returns whatever updateQueue held at that
            // point, so earlier runs may already have been registered or moved.
            try
            {
                // Per-playlist Guid maps for the end (Dest) and start (Source) of the run being
                // moved; they are distinct from the _ElemGuidDestDico parameter, which is the
                // caller's target.
                Dictionary<int, Guid> ElemGuidDestDico = new Dictionary<int, Guid>();
                Dictionary<int, Guid> ElemGuidSourceDico = new Dictionary<int, Guid>();
                List<RemoveLoopCommand> rmvLoopCommandList = new List<RemoveLoopCommand>();
                // FromElemGuid and EndElemGuid are the first and last elements of the current run
                // in the local playlist.
                Guid FromElemGuid = Guid.Empty;
                Guid EndElemGuid = Guid.Empty;
                int LoopLength = 0;
                // groupBegin is raised when a new group is met and lowered again when that group
                // turns out to be fully selected; togrouppID remembers the last group id met.
                bool groupBegin = false;
                int togrouppID = -1;

                // With several items the selection is rebuilt in position order and split into
                // runs, so grouped items move as a block rather than in the order the caller
                // listed them.
                if (_itemList.Count > 1)
                {
                    List<PlaylistCtrlPlaylistElem> translateList = new List<PlaylistCtrlPlaylistElem>();
                    List<PlaylistCtrlPlaylistElem> groupList = new List<PlaylistCtrlPlaylistElem>();
                    List<int> groupIdList = new List<int>();

                    // The case of ItemList > 1 bc we need to moves items by there position not by the list order (like blocks, when
                    // we wanted to move or coppy only one item of a bloack, we actualy move all items of the block)

                    #region translateList

                    foreach (PlaylistCtrlPlaylistElem item in _itemList)
                    {
                        // A positive IsInGroupID names a group; its value equals the ID of the
                        // loop element that heads the group, which the lookup below relies on.
                        if (item.IsInGroupID.Value > 0)
                        {
                            // Each group is handled once, on its first selected member; later
                            // members are skipped through groupIdList.
                            if (!groupIdList.Contains(item.IsInGroupID.Value))
                            {
                                if (togrouppID != item.IsInGroupID.Value)
                                {
                                    togrouppID = item.IsInGroupID.Value;
                                    groupBegin = true;
                                }
                                groupIdList.Add(item.IsInGroupID.Value);
                                groupList = new List<PlaylistCtrlPlaylistElem>();

                                // Collects every selected member of this group, wherever it sits
                                // in _itemList.
                                foreach (PlaylistCtrlPlaylistElem itemGroup in _itemList)
                                {
                                    if (itemGroup.IsInGroupID.Value == item.IsInGroupID.Value)
                                    {
                                        if (!groupList.Contains(itemGroup))
                                            groupList.Add(itemGroup);
                                    }
                                }

                                // When all members of the group are selected, the loop element
                                // itself is added and the whole block is reordered before joining
                                // translateList. Example: group 42 holds three clips and all three
                                // are selected, so the element whose ID is 42 is appended too.
                                if (groupList.Count == GetNbElemOfAGroup(item.IsInGroupID.Value, m_PlaylistItem.ID.Value))
                                {
                                    groupBegin = false;
                                    foreach (DataObject<PlaylistCtrlPlaylistElem> playlistElem in m_PlaylistItem.PlaylistElems)
                                    {
                                        PlaylistCtrlPlaylistElem groupLoop = (PlaylistCtrlPlaylistElem)playlistElem;
                                        if (groupLoop.ID.Value == item.IsInGroupID.Value)
                                        {
                                            groupList.Add(groupLoop);
                                            ReorderSelectedItems(groupList);
                                            translateList.AddRange(groupList);
                                            break;
                                        }
                                    }
                                    // continue skips the partial-group branch below for a fully
                                    // selected group.
                                    continue;
                                }

                                // Partly selected group: only the selected members are moved,
                                // without their loop element.
                                for (int inGroup = 0; inGroup < groupList.Count; inGroup++)
                                {
                                    if (!translateList.Contains(groupList[inGroup]))
                                        translateList.Add(groupList[inGroup]);
                                }
                            }
                        }
                        else
                        {
                            // An ungrouped loop element is left out here; loop elements only enter
                            // translateList through the full-group branch above.
                            if (!translateList.Contains(item) && item.ElemType.Value != CIPRemoteConstants.ElemPlsType.Ippl_loop)
                                translateList.Add(item);
                        }
                    }

                    // Members of the last group met are appended if not already there; the
                    // Contains check keeps translateList free of duplicates.
                    if (groupBegin)
                    {
                        for (int inGroup = 0; inGroup < groupList.Count; inGroup++)
                        {
                            if (!translateList.Contains(groupList[inGroup]))
                                translateList.Add(groupList[inGroup]);
                        }
                    }
                    #endregion translateList

                    // i is the index in the sorted list where the current run starts; -1 means the
                    // run starts at index 0.
                    int i = -1;
                    // copyMove stays true while the current run has no video element and then
                    // selects the command-building path below; it is reset after each run.
                    bool copyMove = true;
                    Dictionary<int, Guid> sourceElemGuid = _ElemGuidDestDico;
                    // _itemList is rebuilt as translateList sorted by IpdPosition.
                    _itemList = new List<PlaylistCtrlPlaylistElem>();
                    bool insered = false;

                    // Insertion sort by ascending IpdPosition: an item goes before the first one
                    // with a strictly greater position, so equal positions keep translateList
                    // order. Example: positions 7, 2, 5 give 2, 5, 7.
                    for (int paste = 0; paste < translateList.Count; paste++)
                    {
                        insered = false;
                        #region ORDER BY POS
                        for (int inList = 0; inList < _itemList.Count; inList++)
                        {
                            if (_itemList[inList].IpdPosition.Value > translateList[paste].IpdPosition)
                            {
                                _itemList.Insert(inList, translateList[paste]);
                                insered = true;
                                break;
                            }
                        }

                        if (!insered)
                        {
                            _itemList.Add(translateList[paste]);
                        }
                        #endregion
                    }

                    // Reached when nothing survived the filtering, for instance when only
                    // ungrouped loop elements were selected; false is returned.
                    if (_itemList.Count == 0)
                    {
                        return updateQueue;
                    }
                    // loopBegin tracks the position of the last item known to belong to the
                    // current run and advances as adjacent items are found.
                    int loopBegin = _itemList[0].IpdPosition.Value;
                    bool isNotInALoop = false;
                    bool isNotInALoopWithNext = false;
                    bool isNotInALoopWithPrev = false;
                    int isInGrouID = -1;
                    int nextIsInGroupID = -1;
                    bool group = false;
                    // When m_PlaylistsXT finds exactly one full loop between the first and last
                    // selected elements, group is set and the group-boundary split test below is
                    // skipped, so adjacent items stay in one run.
                    if (m_PlaylistsXT.CheckIfOnlyOneFullLoopBetweenElems(GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1,
                        _itemList[0].ElemGuid.Value),
                        GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1,
                        _itemList[_itemList.Count - 1].ElemGuid.Value), _OperationGroupGuid) == true)
                    {
                        group = true;
                    }
                    // For every item but the last, decides whether the run continues with the next
                    // item or ends here; the last item falls into the else branch, which moves the
                    // final run.
                    for (int loop = 0; loop < _itemList.Count; loop++)
                    {
                        // Check here if the PlaylistElem is a Loop (to chose what method we want to call (Move item by item or by group))
                        if (_itemList[loop].ElemType.Value == CIPRemoteConstants.ElemPlsType.Ippl_video)
                        {
                            copyMove = false;
                        }
                        isNotInALoop = false;

                        if (loop < _itemList.Count - 1)
                        {
                            // isNotInALoopWithPrev is true when the current item is a loop
                            // element, and isNotInALoopWithNext when the next one is.
                            if (_itemList[loop].ElemType.Value == CIPRemoteConstants.ElemPlsType.Ippl_loop)
                            {
                                isNotInALoopWithPrev = true;
                            }
                            else
                            {
                                isNotInALoopWithPrev = false;
                            }

                            if (_itemList[loop + 1].ElemType.Value == CIPRemoteConstants.ElemPlsType.Ippl_loop)
                            {
                                isNotInALoopWithNext = true;
                            }
                            else
                            {
                                isNotInALoopWithNext = false;
                            }


                            // isInGrouID is the current item's group, or -1 when it is ungrouped
                            // or is itself a loop element; nextIsInGroupID is worked out the same
                            // way for the next item.
                            if ((_itemList[loop]).ElemType.Value != CIPRemoteConstants.ElemPlsType.Ippl_loop)
                            {
                                if ((_itemList[loop]).IsInGroupID.Value > 0)
                                {
                                    isInGrouID = (_itemList[loop]).IsInGroupID.Value;
                                }
                                else
                                {
                                    isInGrouID = -1;
                                }
                            }
                            else
                            {
                                isInGrouID = -1;
                            }

                            if (_itemList[loop + 1].ElemType.Value != CIPRemoteConstants.ElemPlsType.Ippl_loop)
                            {
                                if ((_itemList[loop + 1]).IsInGroupID.Value > 0)
                                {
                                    nextIsInGroupID = (_itemList[loop + 1]).IsInGroupID.Value;
                                }
                                else
                                {
                                    nextIsInGroupID = -1;
                                }
                            }
                            else
                            {
                                nextIsInGroupID = -1;
                            }




                            // For an adjacent next item, forces a split when the pair crosses a
                            // group boundary: two non-loop items in different groups, a loop
                            // element followed by an item outside it, or an item followed by a
                            // loop element it does not belong to. Example: position 3 in group 10
                            // then position 4 ungrouped gives 10 versus -1, so the run ends at
                            // position 3.
                            if (group != true)
                            {
                                if ((_itemList[loop + 1].IpdPosition == (loopBegin + 1)))
                                {
                                    if (((isInGrouID != nextIsInGroupID) && (isNotInALoopWithNext != true) &&
                                        (isNotInALoopWithPrev != true)) ||
                                        (((isNotInALoopWithPrev == true)
                                        && (isNotInALoopWithNext != true) &&
                                        ((_itemList[loop]).ID.Value != nextIsInGroupID)) || ((isNotInALoopWithPrev != true)
                                        && (isNotInALoopWithNext == true)
                                        && (isInGrouID != (_itemList[loop + 1]).ID.Value))))
                                    {
                                        isNotInALoop = true;
                                    }
                                }
                            }

                            // The run continues when the next item sits right after loopBegin, or
                            // when the PlaylistElem entry at index loopBegin + 1 is a selected
                            // loop element, unless isNotInALoop forced a split.
                            if ((_itemList[loop + 1].IpdPosition == (loopBegin + 1))
                                || ((PlaylistElem.Count > (loopBegin + 1))
                                && (_itemList.Contains(PlaylistElem[loopBegin + 1].Value))
                                && ((PlaylistElem[loopBegin + 1].Value).ElemType.Value ==
                                    CIPRemoteConstants.ElemPlsType.Ippl_loop)))
                            {
                                if (isNotInALoop != true)
                                {
                                    loopBegin = _itemList[loop + 1].IpdPosition.Value;
                                    continue;
                                }
                            }

                            // The run ends here and spans from its start index (0 for the first
                            // run) to the current item.
                            if (i == -1)
                            {
                                FromElemGuid = _itemList[0].ElemGuid.Value;
                                EndElemGuid = _itemList[loop].ElemGuid.Value;
                            }
                            else
                            {
                                FromElemGuid = _itemList[i].ElemGuid.Value;
                                EndElemGuid = _itemList[loop].ElemGuid.Value;
                            }
                            LoopLength++;

                            // Run without video: move commands are built rather than executed, and
                            // queued as pending operations on each playlist.
                            if (copyMove)
                            {
                                // Copy the group entirely:

                                ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, FromElemGuid);
                                ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, EndElemGuid);

                                // The target for this run is the next sorted item, looked up with
                                // position loop + 1, not the caller's destination.
                                sourceElemGuid = new Dictionary<int, Guid>();
                                sourceElemGuid = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, (loop + 1), (_itemList[loop + 1].ElemGuid.Value));

                                // Loop-removal commands needed between the run's two ends are
                                // collected before the move commands are built.
                                rmvLoopCommandList.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(ElemGuidSourceDico, ElemGuidDestDico, _OperationGroupGuid));
                                List<MoveElemsCommand> cmdList = m_PlaylistsXT.BuildMoveElemsCommand(ElemGuidSourceDico, ElemGuidDestDico,
                                    sourceElemGuid, _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);

                                // Removal commands reach the undo manager only ahead of the first
                                // move command, since the list is cleared after the first pass;
                                // each move command is then marked MustBeEnqueued, recorded for
                                // undo and added as a pending operation, in that order.
                                for (int moveLoop = 0; moveLoop < cmdList.Count; moveLoop++)
                                {
                                    for (int rmvLoop = 0; rmvLoop < rmvLoopCommandList.Count; rmvLoop++)
                                    {
                                        rmvLoopCommandList[rmvLoop].PlaylistXT.AddCommandToUndoManager(rmvLoopCommandList[rmvLoop]);
                                    }

                                    cmdList[moveLoop].MustBeEnqueued = true;
                                    cmdList[moveLoop].PlaylistXT.AddCommandToUndoManager(cmdList[moveLoop]);
                                    cmdList[moveLoop].PlaylistXT.AddPendingOperation(cmdList[moveLoop]);

                                    rmvLoopCommandList.Clear();
                                }
                                // The next run is measured from the next item's position.
                                loopBegin = _itemList[loop + 1].IpdPosition.Value;
                            }
                            else
                            {
                                // Run with video: removal commands are recorded for undo but not
                                // executed here, and the run is moved at once to the caller's
                                // destination; updateQueue takes this call's result.
                                sourceElemGuid = _ElemGuidDestDico;
                                ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, FromElemGuid);
                                ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, EndElemGuid);

                                rmvLoopCommandList.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(ElemGuidSourceDico, ElemGuidDestDico, _OperationGroupGuid));

                                for (int rmvLoop = 0; rmvLoop < rmvLoopCommandList.Count; rmvLoop++)
                                {
                                    rmvLoopCommandList[rmvLoop].PlaylistXT.AddCommandToUndoManager(rmvLoopCommandList[rmvLoop]);
                                }

                                updateQueue = m_PlaylistsXT.MoveElems(ElemGuidSourceDico, ElemGuidDestDico, _ElemGuidDestDico, _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);
                                loopBegin = _itemList[loop + 1].IpdPosition.Value;
                                rmvLoopCommandList.Clear();
                            }

                            //new loop has been distribute
                            copyMove = true;

                            //we skip the loop
                            i = loop + 1;
                        }
                        else
                        {
                            // Last item: the final run, from index i (0 if no split happened) to
                            // the end, is always moved directly to the caller's destination,
                            // whatever copyMove holds.
                            if (i == -1)
                            {
                                i = 0;
                            }

                            FromElemGuid = _itemList[i].ElemGuid.Value;
                            EndElemGuid = _itemList[loop].ElemGuid.Value;
                            LoopLength++;

                            ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, FromElemGuid);
                            ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, EndElemGuid);


                            rmvLoopCommandList.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(ElemGuidSourceDico, ElemGuidDestDico, _OperationGroupGuid));

                            // On this path removal commands are executed, then recorded for undo,
                            // and the calling thread is blocked 2.5 seconds after each one before
                            // the move.
                            for (int rmvLoop = 0; rmvLoop < rmvLoopCommandList.Count; rmvLoop++)
                            {
                                rmvLoopCommandList[rmvLoop].Execute();
                                rmvLoopCommandList[rmvLoop].PlaylistXT.AddCommandToUndoManager(rmvLoopCommandList[rmvLoop]);
                                System.Threading.Thread.Sleep(2500);
                            }

                            rmvLoopCommandList.Clear();

                            // updateQueue keeps the result of this final move.
                            updateQueue = m_PlaylistsXT.MoveElems(ElemGuidSourceDico, ElemGuidDestDico, _ElemGuidDestDico, _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);
                        }
                    }
                }
                else if (_itemList.Count > 0)
                {
                    // Single item: the start and end maps come from the same element, so the range
                    // covers it alone.
                    ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, _itemList[0].ElemGuid.Value);
                    ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, _itemList[_itemList.Count - 1].ElemGuid.Value);

                    rmvLoopCommandList.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(ElemGuidSourceDico, ElemGuidDestDico, _OperationGroupGuid));

                    // Removal commands are only recorded for undo on this path, not executed,
                    // before the direct move.
                    for (int rmvLoop = 0; rmvLoop < rmvLoopCommandList.Count; rmvLoop++)
                    {
                        rmvLoopCommandList[rmvLoop].PlaylistXT.AddCommandToUndoManager(rmvLoopCommandList[rmvLoop]);
                    }

                    rmvLoopCommandList.Clear();

                    updateQueue = m_PlaylistsXT.MoveElems(ElemGuidSourceDico, ElemGuidDestDico, _ElemGuidDestDico, _AppendToGroup, _appendLoop, _OperationGroupGuid, _AppendLoopID);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged, not rethrown.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return updateQueue;
        }

        /// <summary>
        /// Moves one element, found by ID, to a list index for the roll controller. Returns an
        /// empty string once the move is handed off, or a message when the ID is not positive, the
        /// position is past Count, or no element has that ID. An exception is logged and still
        /// yields an empty string, and the result of m_PlaylistsXT.MoveElems is discarded.
        /// </summary>
        public string MoveElemForRollControler(int _PlaylistElemID, int _NewPosition, bool _AppendToGroup, bool _AppendLoop, Guid _OperationGroupGuid)
        {
            string retString = String.Empty;
            try
            {
                PlaylistCtrlPlaylistElem elemInitalPosition = null;
                Dictionary<int, Guid> ElemGuidSourceDico = null;
                Dictionary<int, Guid> ElemGuidDestDico = null;
                PlaylistCtrlPlaylistElem concernedClip = null;
                Dictionary<int, Guid> FounseTiti = null;

                // A negative _NewPosition, or one equal to the element count (the end), is accepted
                // and passed on with Guid.Empty as the target element.
                if ((_PlaylistElemID > 0) && (_NewPosition <= PlaylistElem.Count))
                {
                    // Linear search by ID that stops at the first match.
                    for (int i = 0; (i < PlaylistElem.Count) && (elemInitalPosition == null); ++i)
                    {
                        if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID)
                        {
                            elemInitalPosition = PlaylistElem[i].Value;
                        }
                    }

                    if (elemInitalPosition != null)
                    {
                        // For a loop element, the source range ends at the last element in list
                        // order whose IsInGroupID equals the loop's ID, so its members move with
                        // it; otherwise the range is the element alone. Example: loop ID 42 with
                        // members at indexes 4 and 5 gives index 5.
                        if (elemInitalPosition.ElemType.Value == CIPRemoteConstants.ElemPlsType.Ippl_loop)
                        {
                            for (int i = 0; i < PlaylistElem.Count; i++)
                            {
                                if (PlaylistElem[i].Value.IsInGroupID.Value == elemInitalPosition.ID.Value)
                                {
                                    concernedClip = PlaylistElem[i].Value;
                                }
                            }
                        }

                        ElemGuidDestDico = new Dictionary<int, Guid>();

                        ElemGuidSourceDico = new Dictionary<int, Guid>();
                        // The start map is always the moved element itself.
                        ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, elemInitalPosition.ElemGuid.Value);

                        if (concernedClip != null)
                        {
                            ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, concernedClip.ElemGuid.Value);
                        }
                        else
                        {
                            ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, elemInitalPosition.ElemGuid.Value);
                        }

                        // An index inside the list targets that element's Guid; a negative index
                        // or one equal to Count sends Guid.Empty with the raw position.
                        if (_NewPosition >= 0 && _NewPosition < PlaylistElem.Count)
                        {
                            FounseTiti = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, _NewPosition, PlaylistElem[_NewPosition].Value.ElemGuid.Value);
                        }
                        else
                        {
                            FounseTiti = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, _NewPosition, Guid.Empty);
                        }

                        // The caller's operation group is reused and AppendLoopID is 0.
                        m_PlaylistsXT.MoveElems(ElemGuidSourceDico, ElemGuidDestDico, FounseTiti, _AppendToGroup, _AppendLoop, _OperationGroupGuid, 0);
                    }
                    else
                    {
                        retString = "PlaylistElem not found";
                    }
                }
                else
                {
                    retString = "ID or Position are incorrect";
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return retString;
        }

        /// <summary>
        /// Same single-element move for API callers, but it returns the MoveElems result, which is
        /// false when the element is missing or anything fails. The work is bracketed by a
        /// pending-operation ticket numbered uint.MaxValue, opened first and closed in finally.
        /// </summary>
        public bool MoveElemForAPI(int _PlaylistElemID, int _NewPosition, bool _AppendToGroup, bool _AppendLoop)
        {
            bool updateQueue = false;
            try
            {
                PlaylistCtrlPlaylistElem elemInitalPosition = null;
                Dictionary<int, Guid> ElemGuidSourceDico = null;
                Dictionary<int, Guid> ElemGuidDestDico = null;
                PlaylistCtrlPlaylistElem concernedClip = null;
                Dictionary<int, Guid> FounseTiti = null;

                // Opened before any validation so the finally block closes it on every exit.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "MoveElemForAPI");

                // Any position outside 0..Count-1 becomes -1, the end; after this the range check
                // below only really tests the ID.
                if (_NewPosition >= PlaylistElem.Count || _NewPosition < 0)
                {
                    _NewPosition = -1;
                }


                if ((_PlaylistElemID > 0) && (_NewPosition <= PlaylistElem.Count))
                {
                    for (int i = 0; (i < PlaylistElem.Count) && (elemInitalPosition == null); ++i)
                    {
                        if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID)
                        {
                            elemInitalPosition = PlaylistElem[i].Value;
                        }
                    }

                    if (elemInitalPosition != null)
                    {
                        if (elemInitalPosition.ElemType.Value == CIPRemoteConstants.ElemPlsType.Ippl_loop)
                        {
                            for (int i = 0; i < PlaylistElem.Count; i++)
                            {
                                if (PlaylistElem[i].Value.IsInGroupID.Value == elemInitalPosition.ID.Value)
                                {
                                    concernedClip = PlaylistElem[i].Value;
                                }
                            }
                        }

                        ElemGuidDestDico = new Dictionary<int, Guid>();

                        ElemGuidSourceDico = new Dictionary<int, Guid>();
                        ElemGuidSourceDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, elemInitalPosition.ElemGuid.Value);

                        if (concernedClip != null)
                        {
                            ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, concernedClip.ElemGuid.Value);
                        }
                        else
                        {
                            ElemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, elemInitalPosition.ElemGuid.Value);
                        }

                        bool indicatePlaylistItemChange = false;

                        // When the element sits at or after the target index (its index i gives i
                        // + 1 > position), the target drops by one, except at 0. Example: element
                        // at index 5 with target 2 gives 1; element at index 1 with target 4 stays
                        // 4.
                        if (_NewPosition != -1)
                        {
                            for (int i = 0; i < PlaylistElem.Count; i++)
                            {
                                if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID && i + 1 > _NewPosition)
                                {
                                    indicatePlaylistItemChange = true;
                                    break;
                                }
                            }

                            if (indicatePlaylistItemChange && _NewPosition != 0)
                            {
                                _NewPosition--;
                            }
                        }

                        // After the normalisation above the position is -1 or a valid index, so
                        // the indexer stays in range.
                        if (_NewPosition >= 0)
                        {
                            FounseTiti = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, _NewPosition, PlaylistElem[_NewPosition].Value.ElemGuid.Value);
                        }
                        else
                        {
                            FounseTiti = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, _NewPosition, Guid.Empty);
                        }

                        // Each API call gets a fresh operation group Guid.
                        updateQueue = m_PlaylistsXT.MoveElems(ElemGuidSourceDico, ElemGuidDestDico, FounseTiti, _AppendToGroup, _AppendLoop, Guid.NewGuid(), 0);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The ticket is closed even on failure or when the element was not found; the null
                // checks and the inner try keep a failed close from escaping.
                try
                {
                    //may have an exception, when no operation has been done yet ...
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return updateQueue;
        }

        /// <summary>
        /// Delegates the EDL export of playlist _PK to PlaylistElemManager; errors are only logged.
        /// </summary>
        public void ExportPlaylist(Form _ParentForm, int _PK, bool _tcTrack, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            try
            {
                PlaylistElemManager.PlaylistElemMgr.ExportPlaylist(_ParentForm, _PK, _tcTrack, _exportMode);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ImportPlaylist(Form _ParentForm)
        {
            try
            {
                // -1 is passed unless the player is linked to PGM and has channel info, in which
                // case that channel's LsmSerialNumber is used.
                int noPr = -1;
                if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null)
                {
                    noPr = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                }

                // Hands this controller and a fresh ImportContext to the import.
                PlaylistElemManager.PlaylistElemMgr.ImportPlaylist(_ParentForm, new ImportContext(), noPr, this);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ShowDebug(Keys _keyCode)//if ctrl+alt+d
        {
            try
            {
                // Ctrl and Alt must both be held when D is pressed; extra modifiers such as Shift
                // do not block it.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
                    (Control.ModifierKeys & Keys.Alt) == Keys.Alt &&
                    _keyCode == Keys.D
                    )
                {
                    m_PlayerControler.ShowDebugScreen();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        internal void channelMenuClick()
        {
        }

        /// <summary>
        /// Asks the user in a modal dialog placed over m_View whether to delete the current
        /// playlist, and deletes it through m_PlaylistsXT only on OK.
        /// </summary>
        public void DeleteCurrentPlaylist()
        {
            DeletePlaylist dlgDP = null;
            try
            {
                string lbl = string.Concat(PlaylistItem.Name.Value.Trim(), " ", PlaylistItem.DisplayLsmPlaylistNum.Value);

                // The dialog is built with the offline-copy offer only when the playlist has a
                // non-null, positive LsmSerialNum; the user's KeepOfflineCopy answer then goes to
                // DeletePlaylist.
                bool offer = false;
                if (PlaylistItem.LsmSerialNum.IsNull == false && PlaylistItem.LsmSerialNum.Value > 0)
                {
                    offer = true;
                }

                dlgDP = new DeletePlaylist(offer);

                // Manual start position lets ScreenManager place the dialog relative to the view.
                dlgDP.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(dlgDP, (Control)m_View);

                DialogResult result = dlgDP.ShowDialog(m_View.ParentForm);
                if (result == DialogResult.OK)
                {
                    m_PlaylistsXT.DeletePlaylist(dlgDP.KeepOfflineCopy);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs on every exit: the view is reactivated and the dialog disposed, inside its
                // own try so a cleanup failure is logged rather than thrown.
                try
                {
                    ActivateView();

                    if (dlgDP != null)
                    {
                        dlgDP.Dispose();
                        dlgDP = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Same dialog flow as DeleteCurrentPlaylist, but the dialog returns an
        /// IPClipManager.SelectedAssetItemsChoice that is passed to DeletePlaylistAndClips on OK.
        /// </summary>
        public void DeletePlAndClips()
        {
            DeletePlaylistAndClips dlgDP = null;
            try
            {

                dlgDP = new DeletePlaylistAndClips();

                dlgDP.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(dlgDP, (Control)m_View);

                DialogResult result = dlgDP.ShowDialog(m_View.ParentForm);
                if (result == DialogResult.OK)
                {
                    IPClipManager.SelectedAssetItemsChoice choice = dlgDP.userChoice;
                    m_PlaylistsXT.DeletePlaylistAndClips(choice);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // View reactivation and dialog disposal happen even when the dialog or the
                // deletion throws.
                try
                {
                    ActivateView();

                    if (dlgDP != null)
                    {
                        dlgDP.Dispose();
                        dlgDP = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion
    }
}
