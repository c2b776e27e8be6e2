/*
 * Undoable command that dissolves a group element in the playlist. The constructor finds the group
 * element in the current list and records the Guids of the first and last members after it, so
 * that Undo can rebuild the group with a GroupCommand over that range. Execute hands the group to
 * Command_UnGroup. The range is captured at construction time, so it reflects the playlist as it
 * was then.
 */
#region Using directives

using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class UnGroupCommand : PlaylistCommand
    {

        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        /// <summary>
        /// Both stay Guid.Empty when the group ID is not in the list or the group is the last
        /// element.
        /// </summary>
        Guid m_FirstElemGuid = System.Guid.Empty;
        Guid m_LastElemGuid = System.Guid.Empty;
        PlaylistCtrlPlaylistElem m_Group = new PlaylistCtrlPlaylistElem();

        public UnGroupCommand(PlaylistXT plXT,PlaylistCtrlPlaylistElem _Group,  Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_Group = _Group;
                m_plXT = plXT;
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value == m_Group.ID.Value)
                    {
                        // A group at the end of the list has no following elements, so nothing is
                        // recorded.
                        if ((i + 1) >= m_plXT.PlaylistItem.PlaylistElems.Count)
                            break;
                        m_FirstElemGuid = m_plXT.PlaylistItem.PlaylistElems[i + 1].Value.ElemGuid.Value;
                        m_LastElemGuid = m_FirstElemGuid;

                        int j;
                        // The element right after the group is taken as the first member. The scan
                        // starts one further on and stops at the first element whose IsInGroupID
                        // differs. Example: group at index 3, members at 4 to 6, and index 7
                        // outside the group: j stops at 7, so the last member is index 6.
                        for (j = i + 2; j < m_plXT.PlaylistItem.PlaylistElems.Count; j++)
                        {
                            if (m_plXT.PlaylistItem.PlaylistElems[j].Value.IsInGroupID.Value != m_Group.ID.Value)
                            {
                                m_LastElemGuid = m_plXT.PlaylistItem.PlaylistElems[j - 1].Value.ElemGuid.Value;
                                break;
                            }
                        }
                        // An early break means the last member is already set. Otherwise the
                        // members run to the end of the list, and the final element becomes the
                        // last member.
                        if (j < m_plXT.PlaylistItem.PlaylistElems.Count)
                            break;

                        m_LastElemGuid = m_plXT.PlaylistItem.PlaylistElems[m_plXT.PlaylistItem.PlaylistElems.Count - 1].Value.ElemGuid.Value;
                        break;
                    }
                }



            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {
            GroupCommand cmd = new GroupCommand(m_plXT, m_FirstElemGuid, m_LastElemGuid, m_Group, m_OperationGroupGuid);
            return cmd;
        }

        public override bool Execute()
        {
            return m_plXT.Command_UnGroup( m_Group);
        }

        public override string ToString()
        {
            try
            {
                return ("Ungroup " + m_Group.Comment.ToString().Trim() + " --- PlaylistItemID " +m_plXT.PlaylistItem.ID.Value + " --- FirstGuid " + m_FirstElemGuid + " ---  LastGuid " + m_LastElemGuid);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return "";
        }


        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
    }
}
