/*
 * Undoable playlist command that creates a group element spanning the playlist elements from one
 * Guid to another. Execute passes both Guids and the new group element to
 * PlaylistXT.Command_Group, which reports the new group's id through m_newGroupID. Undo looks the
 * group up by its ElemGuid in the current playlist, so the UnGroupCommand works on the element
 * actually held there, and falls back to the element given to the constructor. ToString builds a
 * description from the group comment, the playlist item id and both Guids.
 */
using System;
using IpdDataObject;
using CAVSP;

namespace PlaylistControler
{
    public class GroupCommand : PlaylistCommand   
    {
         private PlaylistXT m_plXT;

        private PlaylistCtrlPlaylistElem m_Group;
        /// <summary>
        /// Filled through the out parameter of Command_Group on each Execute. It is internal, so
        /// other classes in the assembly can read the new group id.
        /// </summary>
        internal Int32 m_newGroupID;
        private Guid m_FirstElemGuid;
        private Guid m_LastElemGuid;

        public Guid ElemGuid
        {
            // Reads m_Group.ElemGuid.Value, so it needs the group element passed to the
            // constructor and its ElemGuid to be set.
            get { return m_Group.ElemGuid.Value; }
        }
        public Guid FirstElemGuid
        {
            get { return m_FirstElemGuid; }
        }

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public GroupCommand(PlaylistXT plXT,
                          Guid _FirstElemGuid,
                          Guid _LastElemGuid,
                          PlaylistCtrlPlaylistElem _NewGroup,
                          Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_FirstElemGuid = _FirstElemGuid;
                m_LastElemGuid = _LastElemGuid;
                m_Group = _NewGroup;

                m_plXT = plXT;
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        public override UndoManager.Command Undo()
        {
            Boolean GroupFound = false;
            UnGroupCommand Command = null;
            try
            {
                for (Int32 i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    // Matches on ElemGuid, so the element found in the current playlist is used
                    // even if it is not the same instance as m_Group.
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_Group.ElemGuid.Value)
                    {
                        GroupFound = true;
                        Command = new UnGroupCommand(m_plXT, m_plXT.PlaylistItem.PlaylistElems[i].Value, m_OperationGroupGuid);
                        break;
                    }
                }
                if(!GroupFound)
                {
                    // When no element in the playlist has that Guid, the element held since
                    // construction is used instead.
                    Command = new UnGroupCommand(m_plXT, m_Group, m_OperationGroupGuid);
                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }

            // Null if the search threw, since the exception is only logged.
            return Command;
        }

        /// <summary>
        /// Execute
        /// </summary>
        public override Boolean Execute()
        {
            return m_plXT.Command_Group(m_FirstElemGuid, m_LastElemGuid, m_Group,out m_newGroupID);

        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            try
            {
                return  "create group "
                        + m_Group.Comment.Value.Trim()
                        + " --- PlaylistItemID " + m_plXT.PlaylistItem.ID.Value
                        + " --- From " + m_FirstElemGuid
                        + " to " + m_LastElemGuid;
            }
            catch (Exception exp)
            {
                // If the comment, the playlist item id or another part cannot be read, the
                // exception is logged and an empty string is returned.
                Log.CLog.Log.AddException(m_LogType, exp);
            }
            return "";
        }

        //CAV
        #region Connexion au serveur
        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, UInt32 _rout)
        {
        }
        #endregion

    }
}
