/*
 * Undoable command that replaces a playlist element's Guid. Execute passes the new and old Guids
 * to Command_UpdateGuidElem, which also fills m_ticket. Undo returns another UpdateGuidCommand
 * with the two Guids swapped, which changes the Guid back to its old value.
 */
#region Using directives

using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class UpdateGuidCommand : PlaylistCommand
    {
        int m_ElemIDFirst;
        int m_ElemIDLast;
        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        /// <summary>
        /// new System.Guid() equals Guid.Empty; the constructor replaces both values.
        /// </summary>
        System.Guid m_playlistCtrlPlaylistElemGuid = new System.Guid();
        System.Guid m_OldplaylistCtrlPlaylistElemGuid = new System.Guid();
        /// <summary>
        /// The argument order is new Guid, then old Guid, and Undo relies on it by passing them
        /// reversed.
        /// </summary>
        public UpdateGuidCommand(PlaylistXT plXT, System.Guid _playlistCtrlPlaylistElemGuid, System.Guid _OldplaylistCtrlPlaylistElemGuid, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_playlistCtrlPlaylistElemGuid = _playlistCtrlPlaylistElemGuid;
                m_OldplaylistCtrlPlaylistElemGuid = _OldplaylistCtrlPlaylistElemGuid;
                m_plXT = plXT;
                m_ticket = 0;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {
            UpdateGuidCommand cmd = new UpdateGuidCommand(m_plXT, m_OldplaylistCtrlPlaylistElemGuid, m_playlistCtrlPlaylistElemGuid, m_OperationGroupGuid);
            return cmd;
        }

        public override bool Execute()
        {
            // There is no try/catch here, so an exception from Command_UpdateGuidElem reaches the
            // caller.
            return m_plXT.Command_UpdateGuidElem(m_playlistCtrlPlaylistElemGuid,m_OldplaylistCtrlPlaylistElemGuid,out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                // Only the new Guid goes into the description.
                return ("Update Guid " + m_playlistCtrlPlaylistElemGuid.ToString());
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
