/*
 * Undoable command that sets an auxiliary clip, given by an asset item ID, on the playlist held by
 * PlaylistXT. Execute passes the ID to Command_SetAuxClip, which fills m_ticket. Undo returns a
 * RemoveAuxClipCommand for the same asset ID and operation group.
 */
#region Using directives

using System;
#endregion

namespace PlaylistControler
{
    public class SetAuxClipCommand : PlaylistCommand
    {
        int m_AssetItemID = 0;
  
        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        public SetAuxClipCommand(PlaylistXT plXT, int _AssetItemID, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_AssetItemID = _AssetItemID;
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
            RemoveAuxClipCommand cmd = new RemoveAuxClipCommand(m_plXT, m_AssetItemID, m_OperationGroupGuid);
            return cmd;
        }

        /// <summary>
        /// There is no try/catch here, so an exception from Command_SetAuxClip reaches the caller
        /// instead of being logged.
        /// </summary>
        public override bool Execute()
        {
            return m_plXT.Command_SetAuxClip(m_AssetItemID, out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                return ("Set Aux Clip " + m_AssetItemID.ToString() + "To Playlist ID " + m_plXT.PlaylistItem.ID.Value);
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
