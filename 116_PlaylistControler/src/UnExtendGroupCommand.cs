/*
 * Undoable command that reverses a group extension by passing a list of playlist elements to
 * Command_UnExtendGroup. The group Guid and the append loop ID are not used by Execute. They are
 * kept so that Undo can build an ExtendGroupCommand with the same elements, group, operation group
 * and loop ID.
 */
#region Using directives

using System;
using IpdDataObject;
using System.Collections.Generic;
#endregion

namespace PlaylistControler
{
    public class UnExtendGroupCommand : PlaylistCommand
    {
        Guid m_GroupGuid;
        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        /// <summary>
        /// The constructor stores the caller's list reference, not a copy. Later changes to that
        /// list are seen by Execute and by the command Undo creates.
        /// </summary>
        List<PlaylistCtrlPlaylistElem> m_PlaylistElems = new List<PlaylistCtrlPlaylistElem>();
        /// <summary>
        /// Stays -1 unless the constructor sets it; its only use is being passed to
        /// ExtendGroupCommand.
        /// </summary>
        int m_AppenLoopID=-1;
        public UnExtendGroupCommand(PlaylistXT plXT, List<PlaylistCtrlPlaylistElem> _PlaylistElems, Guid _GroupGuid, Guid _OperationGroupGuid, int _AppenLoopID)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElems = _PlaylistElems;
                m_GroupGuid = _GroupGuid;
                m_AppenLoopID = _AppenLoopID;
                m_plXT = plXT;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {
            ExtendGroupCommand cmd = new ExtendGroupCommand(m_plXT, m_PlaylistElems, m_GroupGuid, m_OperationGroupGuid,m_AppenLoopID);
            return cmd;
        }

        public override bool Execute()
        {
            return (m_plXT.Command_UnExtendGroup (m_PlaylistElems));
        }

        public override string ToString()
        {
            try
            {
                return "UnExtend group " + m_GroupGuid.ToString();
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
