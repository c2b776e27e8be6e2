/*
 * Moves a contiguous run of playlist elements, named by the GUIDs of its first and last element,
 * to a destination element, and builds the command that moves them back. The constructor takes a
 * snapshot while the playlist still has its old layout: clones of the run, the element that
 * followed it, and its group and loop membership. Execute turns the GUIDs into element IDs, works
 * out which group ID and loop ID the run should join at its new place, queues a
 * SendPostProcessCommand on the shared PlaylistXT, then calls Command_MoveElems. Undo reads only
 * the snapshot fields and returns new MoveElemsCommand objects, chained through AdditionalCommands
 * when the run must be split. For that reason each instance must be built before its own Execute
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlaylistControler;
using UndoManager;
using IpdDataObject;
using RenlaNix;

using Log.CLog;
using RemoteM = RemoteManager;

namespace PlaylistControler
{
	/// <summary>
	/// One move of the run from m_FirstElemGuid through m_LastElemGuid, plus the undo data that the
	/// constructor records for that move.
	/// </summary>
	public class MoveElemsCommand : PlaylistCommand 
	{
		/// <summary>
		/// The playlist that every scan in this class reads, and the target of Command_MoveElems
		/// and AddPendingOperation.
		/// </summary>
		private PlaylistXT m_plXT;
		/// <summary>
		/// The first and last GUIDs bound the run inclusively. Each scan walks PlaylistElems in
		/// order and starts collecting at the first GUID, so the first element must come before the
		/// last one.
		/// </summary>
		internal Guid m_FirstElemGuid;
		internal Guid m_LastElemGuid;
		/// <summary>
		/// Destination GUID. Execute resolves it to an element ID and also uses it to derive the
		/// group and loop. Guid.Empty takes the append-at-end branches.
		/// </summary>
		private Guid m_ElemGuidDest;
		private bool m_AppendToLoop;
		/// <summary>
		/// Loop ID that Execute tries first when m_AppendToLoop is set; the command that Undo
		/// builds receives m_UndoLoopID here.
		/// </summary>
		private uint m_OldLoopID;
		/// <summary>
		/// Loop ID of the first video/audio element or ungrouped command at or after the run's
		/// start, taken only when that loop has more than one element.
		/// </summary>
		private uint m_UndoLoopID;
		/// <summary>
		/// Second loop ID that Execute tries when no element carries m_OldLoopID. Undo always
		/// passes 0.
		/// </summary>
		private uint m_AppendLoopID;
		private bool m_AppendToGroup;
		/// <summary>
		/// GUID of the element right after the run before the move. It is set to the run's own
		/// first GUID when that next element already was the destination, or when the run ended the
		/// playlist and the destination was empty.
		/// </summary>
		private Guid m_UndoElemGuidDest;
		/// <summary>
		/// True when the run's first element had a group ID above zero.
		/// </summary>
		private bool m_UndoAppendToGroup;
		/// <summary>
		/// GUID of the Group element whose ID matched the first element's group ID.
		/// </summary>
		private Guid m_UndoAppendToGroupGuid;
		private bool m_UndoAppendToLoop;
		/// <summary>
		/// Copied onto each command that Undo builds; no other shown code reads it.
		/// </summary>
		private bool m_UndoElemWasInLoop;
		/// <summary>
		/// First non-Group element from two positions after the run's last element onward. Undo
		/// uses it as the destination when m_UndoElemGuidDest has left the playlist.
		/// </summary>
		private Guid m_UndoElemGuidDestWithoutGroup;

		/// <summary>
		/// Stays true unless the constructor finds a video/audio element in the run. It is passed
		/// to Command_MoveElems and drives IsUndoMoveCommentOnly.
		/// </summary>
		private bool m_forceOfflineCommandForMoveCommentOnly = true;

		/// <summary>
		/// Clones of the run's elements, taken at construction with their IDs cleared. Undo splits
		/// this snapshot into the commands that move the elements back.
		/// </summary>
		private List<PlaylistCtrlPlaylistElem> m_UndoPlaylistElem = new List<PlaylistCtrlPlaylistElem>();

        /// <summary>
        /// The constructor replaces this default instance with its argument, which may be null.
        /// Undo passes a single command element here when it moves that element alone.
        /// </summary>
        private PlaylistCtrlPlaylistElem m_ElemToMove = new PlaylistCtrlPlaylistElem();

        /// <summary>
        /// When this is not empty, Execute takes the group ID from the element with this GUID
        /// instead of deriving it from the destination.
        /// </summary>
        private Guid m_AppendToGroupGuid = Guid.Empty;


        /// <summary>
        /// Get the PlaylistElem of the elem use by the macro command.
        /// </summary>
        public PlaylistCtrlPlaylistElem ElemToMove
        {
            get
            {
                return m_ElemToMove;
            } 

            set
            {
                m_ElemToMove = value;
            }
        }

        /// <summary>
        /// Get the PlaylistXT
        /// </summary>
        public PlaylistXT PlaylistXT
        {
            get
            {
                return m_plXT;
            }

            set
            {
                m_plXT = value;
            }
        }


        public Guid mUndoElemGuidDestWithoutGroup
        {
            get
            {
                return m_UndoElemGuidDestWithoutGroup;
            }

            set
            {
                m_UndoElemGuidDestWithoutGroup = value;
            }
        }

        public bool IsUndoMoveCommentOnly
        {
            get
            {
                // True only if no video/audio element was in the run, an element to move was given
                // and its GUID is not empty. With the sample run [Command C], ElemToMove = C:
                // true. With [Video V] the flag was cleared, so false.
                return m_forceOfflineCommandForMoveCommentOnly && m_ElemToMove != null && m_ElemToMove.ElemGuid.Value != Guid.Empty;
            }
        }
		
        
        
        /// <summary>
		/// Constructor
		/// </summary>
        public MoveElemsCommand(PlaylistXT _plXT,
                                Guid _FirstElemGuid,
                                Guid _LastElemGuid,
                                Guid _ElemGuidDest,
                                bool _AppendToGroup,
                                bool _AppendLoop,
                                Guid _OperationGroupGuid,
                                Guid _AppendToGroupGuid,
                                PlaylistCtrlPlaylistElem _ElemToMove,
                                uint _oldLoopID,
                                uint _AppendLoopID): base(_OperationGroupGuid)
		{
		    try
			{
                //Undo Info
			    m_UndoElemGuidDest = Guid.Empty;
			    m_ElemToMove = _ElemToMove;
			    m_AppendToGroupGuid = _AppendToGroupGuid;
                // The inner loops advance this same i, so after they run the outer scan resumes
                // past the positions they looked at.
                for (int i = 0; i < _plXT.PlaylistItem.PlaylistElems.Count; i ++)
			    {
			        if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _LastElemGuid)
			        {
			            // An element follows the run, so it is the natural place to move the run
			            // back to.
			            if (i + 1 < _plXT.PlaylistItem.PlaylistElems.Count)
			            {
			                //Select the next element, the element to move is under the first element of the next group.
			                for(i++; i < _plXT.PlaylistItem.PlaylistElems.Count; i ++)
			                {
			                    // The for loop always stops on its first pass, so only index
			                    // last+1 is read. Sample: [A,B,C,D] with run B..B and destination
			                    // D gives C. If C itself were the destination, the run already sat
			                    // before it, so the run's first GUID is used instead.
			                    m_UndoElemGuidDest = _plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value;
			                    
			                    if (m_UndoElemGuidDest != _ElemGuidDest)
			                    {
			                        break;
			                    }
			                    m_UndoElemGuidDest = _FirstElemGuid;
			                    break;
			                }

			                // This loop starts at last+2, because the first loop left i at last+1
			                // and the increment runs first. It records the first element there
			                // that is not a Group as the fallback destination.
			                for (i++; i < _plXT.PlaylistItem.PlaylistElems.Count; i++)
                            {
                                if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.Group)
                                {
                                    m_UndoElemGuidDestWithoutGroup = _plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value;
                                    break;
                                }
                            }
			            }
                        else
			            {
                            // When the run was at the end of the playlist and is also being
                            // appended at the end, the run's own first GUID serves as the undo
                            // destination.
                            if (_ElemGuidDest == Guid.Empty)
                            {
                                m_UndoElemGuidDest = _FirstElemGuid;
                            }
			            }
                    }
			    }

			    //Find the undo IsInGroupID
			    bool SearchGroup = false;
			    // Tracks the group ID of the elements passed since the run's start, so that
			    // commands inside that group are skipped.
			    int GroupElem = -1;
                for (int i = 0; i < _plXT.PlaylistItem.PlaylistElems.Count; i ++)
			    {
			        if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _FirstElemGuid)
			        {
			            // Group IDs above zero mean membership. The matching header is the Group
			            // element whose ID equals this value; if several match, the last one wins
			            // because there is no break.
			            m_UndoAppendToGroup = _plXT.PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value > 0;
			            if (m_UndoAppendToGroup)
			            {
			                for (int j = 0; j < _plXT.PlaylistItem.PlaylistElems.Count; j++)
			                {
			                    if (_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Group &&
			                        _plXT.PlaylistItem.PlaylistElems[j].Value.ID.Value == _plXT.PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value)
			                    {
			                        m_UndoAppendToGroupGuid = _plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value;
			                    }
			                }
			            }
                        // From the first element onward, the scan below looks for the first
                        // video/audio element or ungrouped command to read its loop.
                        SearchGroup = true;
			        }

			        if (SearchGroup)
			        {
			            if (_plXT.PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value > 0)
			            {
			                // GroupElem has just been set to this element's own group ID when it
			                // is above zero. A grouped command therefore fails the command test
			                // below, and only commands outside any group qualify.
			                GroupElem = _plXT.PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value;
			            }
			            if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio ||
			                                (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Command &&
			                                (GroupElem <= 0 || GroupElem != _plXT.PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value)))
			            {
			                // An element that is both first and last of its loop is a one-element
			                // loop. Moving it back does not rejoin a loop, so m_UndoLoopID stays
			                // 0.
			                if ((_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 &&
			                    _plXT.PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop.Value && 
			                    _plXT.PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value))
			                {
			                    m_UndoAppendToLoop = false;
			                }
			                else
			                {
			                    // Sample: IDLoop 7 on a loop with several elements gives
			                    // m_UndoAppendToLoop = true and m_UndoLoopID = 7. IDLoop 0 gives
			                    // false and 0.
			                    m_UndoAppendToLoop = _plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value != 0;
			                    m_UndoLoopID = _plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
			                }
			                break;
			            }
			        }
			    }

                //Find the elem to move
                bool SerachElem = false;
                for (int i = 0; i < _plXT.PlaylistItem.PlaylistElems.Count; i++)
			    {
			        // Collecting starts at the first GUID and includes both ends of the run. If
			        // the first GUID is not present, no clone is taken and the flag keeps its
			        // default.
			        if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _FirstElemGuid)
			        {
			            SerachElem = true;
			        }	
			        if(SerachElem)
			        {
			            //Find the element for the force offline set to false or not.
			            if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio)
			            {
			                // One video/audio element in the run is enough for the move not to
			                // count as comment-only.
			                m_forceOfflineCommandForMoveCommentOnly = false;
			            }
			            // When appending into a group, Group header elements are left out of the
			            // snapshot, so Undo moves back only their content.
			            if (!_AppendToGroup || _plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.Group)
			            {
                            m_UndoPlaylistElem.Add((PlaylistCtrlPlaylistElem)_plXT.PlaylistItem.PlaylistElems[i].Value.Clone());
			                // The clone's ID is cleared so the snapshot carries no stale element
			                // ID. Execute always resolves fresh IDs from GUIDs.
			                m_UndoPlaylistElem[m_UndoPlaylistElem.Count - 1].ID.SetToNull();
			            }
			        }

			        //Stop at the last elem to move
			        if (_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _LastElemGuid)
			        {
			            break;
			        }
			    }

                
				// Assigned only after the scans, so a throw above leaves m_plXT null.
				m_plXT = _plXT;
				m_FirstElemGuid = _FirstElemGuid;
				m_LastElemGuid = _LastElemGuid;
				m_ElemGuidDest = _ElemGuidDest;
				m_AppendToGroup = _AppendToGroup;
				m_AppendToLoop = _AppendLoop;
				m_OldLoopID = _oldLoopID;
				m_AppendLoopID = _AppendLoopID;
                // Reset here; Execute later overwrites it through the out argument of
                // Command_MoveElems.
                m_ticket = 0;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

		}


        /// <summary>
        /// Undo command
        /// </summary>
        public override Command Undo()
        {
            
			// Builds, without changing the playlist, the command that returns the run to its
			// recorded place. A one-element snapshot gives one plain move. A larger snapshot is
			// split twice: first each command element becomes its own move, then the remaining
			// elements form one move per run of equal group ID. Every move after the first is
			// added to the first command's AdditionalCommands. Returns null if an exception occurs
			// before any command is made.
			int groupElem = 0;
            Guid undoGroupGuid = Guid.Empty;
            int nextElemGrpId = 0;
            // These locals start from the recorded bounds and destination and are overwritten per
            // sub-move in the splitting loops.
            Guid thisElemGuid = m_FirstElemGuid, thisLastElemGuid = m_LastElemGuid, undoElemGuidDest = m_UndoElemGuidDest, undoLastElemGuidDest = m_UndoElemGuidDest;
            MoveElemsCommand com = null;
            PlaylistCtrlPlaylistElem specElem = null;
            List<PlaylistCtrlPlaylistElem> ElemToMoveList = new List<PlaylistCtrlPlaylistElem>();
            try
            {
                //Verify the destination GUID in the Playlist
                bool PreviousDestFind = false;

                // The recorded destination may have been deleted or moved since; this scan checks
                // that it still exists.
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_UndoElemGuidDest)
                    {
                        PreviousDestFind = true;
                        break;
                    }
                }

                if (!PreviousDestFind)
                {
                    // Falls back to the first non-Group element recorded after the run.
                    undoElemGuidDest = m_UndoElemGuidDestWithoutGroup;
                    undoLastElemGuidDest = m_UndoElemGuidDestWithoutGroup;
                }

                //Get the list of the PlaylistCtrlPlaylistElem previous the move of the elem.
                for (int i = 0; i < m_UndoPlaylistElem.Count; i++)
                {
                    // Copies the references into a separate list, so that RemoveAt below never
                    // shortens the stored snapshot.
                    ElemToMoveList.Add(m_UndoPlaylistElem[i]);
                }

                //Separate the list of elem in more list of elem for managing the different loop, group and loop create.
                //If one of the element had into a loop, is position will change after the execute Undo.
                //So the element before they'll be set in loop should be managed separately.
                if (ElemToMoveList.Count > 1)
                {
                    for (int i = 0; i < ElemToMoveList.Count; i ++)
                    {
                        specElem = null;

                        if (!PreviousDestFind)
                        {
                            // Each pass starts from the shared destination, and a command element
                            // may then replace it.
                            undoLastElemGuidDest = m_UndoElemGuidDestWithoutGroup;
                        }
                        else
                        {
                            undoLastElemGuidDest = m_UndoElemGuidDest;
                        }

                        //Determine the groupID of this list
                        if (ElemToMoveList[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Group)
                        {
                            // A Group header's group ID is read from the element that follows it,
                            // and the header's GUID becomes the group to append into.
                            groupElem = ElemToMoveList[i + 1].IsInGroupID.Value;
                            undoGroupGuid = ElemToMoveList[i].ElemGuid.Value;
                        }
                        else
                        {
                            if (ElemToMoveList[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Command)
                            {
                                specElem = ElemToMoveList[i];
                                // A command element goes back before the element that followed it
                                // in the snapshot, skipping Group headers when the original move
                                // appended into a group. Sample: snapshot [Cmd1, V2] gives Cmd1
                                // the destination V2.
                                for (int j = i + 1; j < ElemToMoveList.Count; j++)
                                {
                                    if (!m_AppendToGroup || ElemToMoveList[j].ElemType.Value != CIPRemoteConstants.ElemPlsType.Group)
                                    {
                                        undoLastElemGuidDest = ElemToMoveList[j].ElemGuid.Value;
                                        break;
                                    }
                                }
                            }
                            // The element's own group ID decides whether its sub-move appends into
                            // a group, and the header in the snapshot with that ID supplies the
                            // group GUID.
                            if (ElemToMoveList[i].IsInGroupID.Value != 0)
                            {
                                groupElem = ElemToMoveList[i].IsInGroupID.Value;
                                for (int j = 0; j < ElemToMoveList.Count; j++)
                                {
                                    if (ElemToMoveList[j].ElemType.Value == CIPRemoteConstants.ElemPlsType.Group &&
                                        ElemToMoveList[j].ID.Value == groupElem)
                                    {
                                        // This is the GUID of the group header that was found.
                                        undoGroupGuid = ElemToMoveList[j].ElemGuid.Value;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                groupElem = 0;
                            }
                        }

                            //Determine the groupID of the next list of elem.
                        if (i + 1 < ElemToMoveList.Count)
                        {
                            if (ElemToMoveList[i + 1].ElemType.Value == CIPRemoteConstants.ElemPlsType.Group)
                            {
                                nextElemGrpId = ElemToMoveList[i + 2].IsInGroupID.Value;
                            }
                            else
                                nextElemGrpId = ElemToMoveList[i + 1].IsInGroupID.Value;
                        }

                        //Determine the size of the move.
                        thisElemGuid = ElemToMoveList[i].ElemGuid.Value;
                        // A command element moves alone, so its first and last GUIDs are the same.
                        thisLastElemGuid = ElemToMoveList[i].ElemGuid.Value;

                        //Set the specific condition (specific elem, specific group, loop or elem)
                        if (ElemToMoveList[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Command)
                        {
                            if (com == null)
                            {
                               
                                // The first sub-move becomes the returned command. The group GUID
                                // falls back to the recorded m_UndoAppendToGroupGuid when no
                                // header was found in the snapshot.
                                com = new MoveElemsCommand(m_plXT, thisElemGuid, thisLastElemGuid, undoLastElemGuidDest, groupElem > 0, m_UndoAppendToLoop, m_OperationGroupGuid, (undoGroupGuid != Guid.Empty ? undoGroupGuid : m_UndoAppendToGroupGuid), specElem, m_UndoLoopID, 0);
                                com.m_UndoElemWasInLoop = m_UndoAppendToLoop;
                            }
                            else
                            {
                                
                                if (com.AdditionalCommands == null)
                                {
                                    com.AdditionalCommands = new List<Command>();
                                }
                                // Later command sub-moves are chained on the first command and run
                                // as part of the same undo.
                                MoveElemsCommand comToAdd = new MoveElemsCommand(m_plXT, thisElemGuid, thisLastElemGuid, undoLastElemGuidDest, groupElem > 0, m_UndoAppendToLoop, m_OperationGroupGuid, (undoGroupGuid != Guid.Empty ? undoGroupGuid : m_UndoAppendToGroupGuid), specElem, m_UndoLoopID, 0);
                                comToAdd.m_UndoElemWasInLoop = m_UndoAppendToLoop;
                                com.AdditionalCommands.Add(comToAdd);
                            }
                            // The command is removed from the list and i is stepped back, so the
                            // element that moved into slot i is examined next and the second loop
                            // sees no commands.
                            ElemToMoveList.RemoveAt(i);
                            i--;
                        }
                    }
                    // The second loop starts its first sub-move at the run's original first GUID.
                    thisElemGuid = m_FirstElemGuid;
                    
                    //Separate the lists in more lists of elem for managing the different loop, group and loop create if needed and create the appropriate commands
                    for (int i = 0; i < ElemToMoveList.Count; i++)
                    {
                        specElem = null;

                        if (!PreviousDestFind)
                        {
                            undoElemGuidDest = m_UndoElemGuidDestWithoutGroup;
                        }
                        else
                        {
                            undoElemGuidDest = m_UndoElemGuidDest;
                        }
                        
                        //Determine the groupID of this list
                        if (ElemToMoveList[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Group)
                        {
                            // For a Group header the group ID comes from the next element. If the
                            // header is last in the list, the previous value is kept.
                            groupElem = i + 1 < ElemToMoveList.Count ? ElemToMoveList[i + 1].IsInGroupID.Value : groupElem;
                        }
                        else
                        {
                            // An ungrouped element (ID 0) keeps the current group ID, so it joins
                            // the group run before it.
                            if (ElemToMoveList[i].IsInGroupID.Value != 0)
                            {
                                groupElem = ElemToMoveList[i].IsInGroupID.Value;
                            }
                        }


                        //Determine the groupID of the next list of elem
                        if (i + 1 < ElemToMoveList.Count)
                        {
                            if (ElemToMoveList[i + 1].ElemType.Value == CIPRemoteConstants.ElemPlsType.Group)
                            {
                                // When the next entry is a header, its group is read one element
                                // further. If there is nothing there, 0 is used.
                                nextElemGrpId = i + 2 < ElemToMoveList.Count ? ElemToMoveList[i + 2].IsInGroupID.Value : 0;
                            }
                            else
                                nextElemGrpId = ElemToMoveList[i + 1].IsInGroupID.Value;
                        }

                        //Determine the size of the move.
                        thisLastElemGuid = ElemToMoveList[i].ElemGuid.Value;

                        //Set the specific condition (specific group or a group of elem)
                        if (groupElem != nextElemGrpId || i == ElemToMoveList.Count - 1)
                        {
                            if (com == null)
                            {
                                // Group runs use the recorded m_UndoAppendToGroup flag, not the
                                // per-run groupElem.
                                com = new MoveElemsCommand(m_plXT, thisElemGuid, thisLastElemGuid, undoElemGuidDest, m_UndoAppendToGroup, m_UndoAppendToLoop, m_OperationGroupGuid, (undoGroupGuid != Guid.Empty ? undoGroupGuid : m_UndoAppendToGroupGuid), specElem, m_UndoLoopID, 0);
                                com.m_UndoElemWasInLoop = m_UndoAppendToLoop;
                                com.m_UndoAppendToGroup = m_UndoAppendToGroup;
                            }
                            else
                            {
                                if (com.AdditionalCommands == null)
                                {
                                    com.AdditionalCommands = new List<Command>();
                                }
                                MoveElemsCommand comToAdd = new MoveElemsCommand(m_plXT, thisElemGuid, thisLastElemGuid, undoElemGuidDest, m_UndoAppendToGroup,m_UndoAppendToLoop, m_OperationGroupGuid, (undoGroupGuid != Guid.Empty ? undoGroupGuid : m_UndoAppendToGroupGuid), specElem, m_UndoLoopID, 0);
                                comToAdd.m_UndoElemWasInLoop = m_UndoAppendToLoop;
                                com.m_UndoAppendToGroup = m_UndoAppendToGroup;
                                com.AdditionalCommands.Add(comToAdd);
                            }
                            //Determine the next elem to start
                            if (i + 1 < ElemToMoveList.Count)
                            {
                                // The next run starts at the element after the one that closed
                                // this run.
                                thisElemGuid = ElemToMoveList[i + 1].ElemGuid.Value;
                            }
                        }
                    }
                                       
                }
                else //Only one elem
                {
                    // Single element: one move with the original bounds. Here undoGroupGuid is
                    // still empty, so the recorded group GUID is used.
                    com = new MoveElemsCommand(m_plXT, m_FirstElemGuid, m_LastElemGuid, undoElemGuidDest, m_UndoAppendToGroup, m_UndoAppendToLoop, m_OperationGroupGuid, (undoGroupGuid != Guid.Empty ? undoGroupGuid : m_UndoAppendToGroupGuid), specElem, m_UndoLoopID, 0);
                    com.m_UndoElemWasInLoop = m_UndoAppendToLoop;
                }
               
            }
            catch (System.Exception exp)
            {
                // Logged only. Whatever was built before the exception is returned, possibly null.
                Log.CLog.Log.AddException(m_LogType, exp);
            }

            

            return com;
        }


		/// <summary>
		/// Execute the command
		/// </summary>
		public override bool Execute()
		{
			// Resolves everything Command_MoveElems needs from the current playlist: the group ID
			// to append into, the loop ID and run count to join, the IDs of the run's first and
			// last elements, and the destination's ID. It then queues the post-process operation
			// and performs the move. A value that cannot be resolved keeps the default set here.
			int groupElem = 0;
			// These two hold the element IDs of the run's first and last elements, despite their
			// names; both stay -1 if not resolved.
			int firstElemInGroup = -1;
			int lastElemInGroup = -1;
            // ID of the destination element; stays -1 when no element has the destination GUID.
            int elemDest = -1;
            // Stays 0 with a count of 0 unless an existing loop is found to join.
            uint loopID = 0;
            ushort loopCount = 0;

            bool elemUndoWasInLoop = false;
            try
			{
				//Group's ID initialization
				if (m_AppendToGroup)
				{
                    //If the command is a redo command AppendToGroupGuid is set
					if (m_AppendToGroupGuid != Guid.Empty)
					{
						// An explicit group GUID, as set by Undo, wins. There is no break, so the
						// last element with that GUID supplies the ID.
						for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
						{
                            if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_AppendToGroupGuid)
							{
                                groupElem = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
							}
						}
					}
					else
					{
                        //If the command is a normal move the groupID should be set to append in the group
                        if (m_ElemGuidDest != Guid.Empty)
                        {
                            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                            {
                                // The group is derived from what precedes the destination. A Group
                                // header directly before it gives the header's ID; otherwise that
                                // element's group, or the group of the element two back.
                                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidDest)
                                {
                                    //If the command is first in the playlist, it's not possible to append in a group, so cancel the append group.
                                    if (i > 0)
                                    {
                                        if (m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Group)
                                        {
                                            groupElem = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.ID.Value;
                                        }
                                        else
                                        {
                                            groupElem = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IsInGroupID.Value;

                                            // Only used for i of at least 3, since i-2 > 0
                                            // excludes index 0. Sample: destination at index 3,
                                            // index 2 ungrouped and index 1 in group 4 gives 4.
                                            if (groupElem <= 0 && i - 2 > 0)
                                            {
                                                groupElem = m_plXT.PlaylistItem.PlaylistElems[i - 2].Value.IsInGroupID.Value;
                                            }
                                        }
                                    }
                                    // A destination at index 0 leaves groupElem at 0, which
                                    // cancels the append into a group.
                                    break;
                                }
                            }
                        }
                        else 
                        {
                            // With no destination the run goes to the end, so it joins the group
                            // of the playlist's last element, if any.
                            if (m_plXT.PlaylistItem.PlaylistElems.Count > 0 &&
                                m_plXT.PlaylistItem.PlaylistElems[m_plXT.PlaylistItem.PlaylistElems.Count - 1].Value.IsInGroupID.Value > 0)
                            {
                                groupElem = m_plXT.PlaylistItem.PlaylistElems[m_plXT.PlaylistItem.PlaylistElems.Count - 1].Value.IsInGroupID.Value;
                            }
                        }
					}
				}

                //Loop ID initialization
                if (m_AppendToLoop)
                {
                    // Sources are tried in order: the recorded old loop ID, then m_AppendLoopID,
                    // then neighbours of the destination, or the tail of the playlist when there
                    // is no destination.
                    bool IdFound = false, SearchElemInLoop = false;
                    if (m_OldLoopID > 0)
                    {
                        //Search for append in a loop with a lopp ID
                        for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                        {
                            // The loop is joined only if some element still carries that ID; its
                            // run count comes from the first such element.
                            if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == m_OldLoopID)
                            {
                                loopID = m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                loopCount = m_plXT.PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                                IdFound = true;
                                break;
                            }
                        }
                    }
                    
                    //If the appending element as loop create but include other elem.
                    if (!IdFound && m_AppendLoopID > 0)
                    {
                        for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                        {
                            if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == m_AppendLoopID)
                            {
                                loopID = m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                loopCount = m_plXT.PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                                IdFound = true;
                                break;
                            }
                        }
                    }
                    if (!IdFound)
                    {
                        if (m_ElemGuidDest != Guid.Empty)
                        { 
                            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                            {
                                // Set once the run's first element is seen before the destination,
                                // which means the run moves down the playlist.
                                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_FirstElemGuid)
                                {
                                    SearchElemInLoop = true;
                                }

                                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidDest)
                                {
                                    //If the destination destination is not the first element of the element search the last position of a loop element, then adding a loop ID if found.
                                    if (i > 0)
                                    {
                                        // The element just above the destination is checked first;
                                        // if it is in a loop, that loop is joined.
                                        loopID = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value;
                                        loopCount = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.NbRunLoop.Value;
                                        if (loopID > 0)
                                        {
                                            break;
                                        }     
                                   
                                        //If the loop element move at the first position of a group element.
                                        if (SearchElemInLoop)
                                        {
                                            // Moving down: check the element below the
                                            // destination, then the destination itself. If neither
                                            // is in a loop and i is above 1, search upward.
                                            if (m_plXT.PlaylistItem.PlaylistElems.Count > i + 1)
                                            {
                                                loopID = m_plXT.PlaylistItem.PlaylistElems[i + 1].Value.IDLoop.Value;
                                                loopCount = m_plXT.PlaylistItem.PlaylistElems[i + 1].Value.NbRunLoop.Value;
                                            }            

                                            if (loopID <= 0)
                                            {
                                                loopID = m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                                loopCount = m_plXT.PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                                            }

                                            if (loopID > 0 || i <= 1)
                                            {
                                                break;
                                            }

                                            // Walks up from the destination, not counting the
                                            // run's first element. The first video/audio element
                                            // with a loop supplies it, and a video/audio element
                                            // without a loop stops the search.
                                            for (int j = i; j >= 0; j--)
                                            {
                                                if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&                 
                                                    m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                                    m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0)
                                                {
                                                    loopID = m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                                    loopCount = m_plXT.PlaylistItem.PlaylistElems[j].Value.NbRunLoop.Value;
                                                    break;
                                                }
                                                
                                                if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                                    m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                                    m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value == 0)
                                                {
                                                    break;
                                                }          
                                            }
                                            break;
                                        }
                                        //Grab the first loop Element after this one or this element if this element is the last.
                                        for (int j = i; j >= 0; j--)
                                        {
                                            if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                                (m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio ||
                                                (m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Command && m_plXT.PlaylistItem.PlaylistElems[j].Value.IsFirstElemOfGroup.Value)))
                                            {
                                                if (m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0)
                                                {
                                                    loopID = m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                                    loopCount = m_plXT.PlaylistItem.PlaylistElems[j].Value.NbRunLoop.Value;
                                                    break;
                                                }
                                            }

                                            if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value == 0)
                                            {
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                    //If it's the first element of the playlist.
                                    else if (i == 0 && m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.Group)
                                    {
                                        //Grab the first elem
                                        for (int j = 0; j < m_plXT.PlaylistItem.PlaylistElems.Count; j++)
                                        {
                                            if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0)
                                            {
                                                loopID = m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                                loopCount = m_plXT.PlaylistItem.PlaylistElems[j].Value.NbRunLoop.Value;
                                                break;
                                            }
                                            
                                            if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                                m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value == 0)
                                            {
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // Destination at index 0 is a Group header, so no loop is
                                        // joined.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This value is overwritten after the try block, before it is read.
                            elemUndoWasInLoop = true;
                            //Grab the last element used for the append command.
                            if (m_plXT.PlaylistItem.PlaylistElems.Count > 0)
                            {
                                // Appending at the end: walks back from the last element. The
                                // first video/audio element with a loop gives loopID, and one
                                // without a loop ends the search.
                                for (int j = m_plXT.PlaylistItem.PlaylistElems.Count - 1; j >= 0; j--)
                                {
                                    if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                        m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                        m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0)
                                    {

                                        loopID = m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                        loopCount = m_plXT.PlaylistItem.PlaylistElems[j].Value.NbRunLoop.Value;
                                        break;
                                    }
                                    
                                    if (m_FirstElemGuid != m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value &&
                                        m_plXT.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio &&
                                        m_plXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value == 0)
                                    {

                                        break;
                                    }
                                }
                            }
                        }

                    }

                }

			    //Calculate the size of the move (number of elems).
			    for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
			    {
			        // Records the first element's ID, then the last element's ID once it appears
			        // with the first already resolved above zero. When the first and last GUIDs
			        // are the same, one element supplies both.
			        if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_FirstElemGuid)
			        {
                        firstElemInGroup = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
			        }
                    if (firstElemInGroup > 0 && m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_LastElemGuid)
			        {
                        lastElemInGroup = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
			        }
                    if (lastElemInGroup > 0)
                    {
                        break;
                    }
			    }

                // Converts the destination GUID to its current element ID.
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidDest)
                    {
                        elemDest = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                        break;
                    }
                }


			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

            // The choice below does not depend on the loop search; only element positions decide
            // the post-process target.
            elemUndoWasInLoop = false;

            bool found2 = false; bool found3 = false; Guid destGuid = Guid.Empty;
            // Moving down with a video/audio element after the run's first element and before the
            // destination: that element is the target. Sample: [A first, B video, C, D
            // destination] targets B. Reaching the destination first sets the flag with destGuid
            // still Guid.Empty. Moving up never sets it.
            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
            {
                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_FirstElemGuid)
                {
                    found2 = true;
                }
                else if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidDest)
                {
                    if (found2)
                    {
                        elemUndoWasInLoop = true;
                    }
                    found3 = true;
                }
                else if (found2 && !found3 && (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.VideoAudio))
                {
                    destGuid = m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value;
                    elemUndoWasInLoop = true;
                    break;
                }
            }
            if (elemUndoWasInLoop)
            {
                // The post-process operation is queued before the move is sent, whether or not the
                // move then succeeds.
                m_plXT.AddPendingOperation(new SendPostProcessCommand(m_plXT, destGuid, -1, m_OperationGroupGuid));
            }
            else
            {
                // When nothing was flagged, the run's first element is the target.
                m_plXT.AddPendingOperation(new SendPostProcessCommand(m_plXT, m_FirstElemGuid, -1, m_OperationGroupGuid));
            }
           

            // Returns the move's result and stores its ticket in m_ticket.
            return m_plXT.Command_MoveElems(firstElemInGroup, lastElemInGroup, elemDest, m_forceOfflineCommandForMoveCommentOnly, groupElem, loopID, loopCount,out m_ticket);
			
		}



        
		/// <summary>
		/// Return the informations of the class as a string.
		/// </summary>
		public override string ToString()
		{
			// Builds a one-line description from the bounds, the destination and the comment-only
			// flag. Returns an empty string if formatting throws.
			string move = "";
			
			try
			{
				// The wording calls m_LastElemGuid the end of the range and m_ElemGuidDest the
				// element the range is placed before.
				move = "Move Element " + this.m_FirstElemGuid + " To element " + this.m_LastElemGuid +
						" before element  " + this.m_ElemGuidDest + " Is a comment Command " +
						this.m_forceOfflineCommandForMoveCommentOnly;
			}
			catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
			}

			return move;
		}

		#region Unused Methods
		/// <summary>
		/// unused methode from command.
		/// </summary>
		public override void XTCommand(global::CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
		{

		}
		#endregion Unused Methods
	}
}
