/*
 * Undoable command that applies a changed comment on a playlist element through
 * Command_UpdateComment. Undo returns another UpdateCommentCommand with the new and old elements
 * swapped, so repeated undo and redo move back and forth between the two states. Execute logs any
 * exception and returns false.
 */
#region Using directives

using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class UpdateCommentCommand : PlaylistCommand
    {
        /// <summary>
        /// Both start null and are set only from constructor arguments; ToString reads the new
        /// element.
        /// </summary>
        PlaylistCtrlPlaylistElem m_PlaylistElem = null;
        PlaylistCtrlPlaylistElem m_OldPlaylistElem = null;

        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        /// <summary>
        /// The new element comes before the old one; Undo relies on this order when it passes them
        /// reversed.
        /// </summary>
        public UpdateCommentCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _NewPlaylistElem, PlaylistCtrlPlaylistElem _oldPlaylistElem,Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElem = _NewPlaylistElem;
                m_OldPlaylistElem = _oldPlaylistElem;
                m_plXT = plXT;

            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {

            UpdateCommentCommand cmd = new UpdateCommentCommand(m_plXT,m_OldPlaylistElem,m_PlaylistElem,m_OperationGroupGuid);
            return cmd;
        }

        public override bool Execute()
        {
            try
            {
                return m_plXT.Command_UpdateComment(m_PlaylistElem);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        public override string ToString()
        {
            try
            {
                return ("Update Comment " + m_PlaylistElem.ToString());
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
