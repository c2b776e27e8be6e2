/*
 * Undoable command that sends a full element update through Command_UpdateAllElem and keeps the
 * previous state for undo. Undo prepares the old element so that only its ID, plus any speed or
 * effect fields that differ from the new element, are flagged as changed. It then wraps the old
 * element in a new UpdateAllElemCommand with old and new swapped. These change flags are edited in
 * place on the stored old element.
 */
#region Using directives

using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class UpdateAllElemCommand : PlaylistCommand
    {
        int m_ElemIDFirst;
        int m_ElemIDLast;
        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        PlaylistCtrlPlaylistElem m_PlaylistElem = new PlaylistCtrlPlaylistElem();
        PlaylistCtrlPlaylistElem m_OldPlaylistElem = new PlaylistCtrlPlaylistElem();

        public UpdateAllElemCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _PlaylistElem, PlaylistCtrlPlaylistElem _OldPlaylistElem, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElem = _PlaylistElem;
                m_OldPlaylistElem = _OldPlaylistElem;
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
            UpdateAllElemCommand cmd = null;
            try
            {
                // After every flag is cleared, the undo update carries the ID plus any of the six
                // speed and effect fields that differ. A field outside those six is not flagged
                // even if it differs.
                m_OldPlaylistElem.ResetAllWasChanged();
                m_OldPlaylistElem.ID.WasChanged = true;

                // Example: old SpeedD 1 and new SpeedD 2 gives a flagged SpeedD; equal values stay
                // unflagged.
                if (m_OldPlaylistElem.SpeedD.Value != m_PlaylistElem.SpeedD.Value) { m_OldPlaylistElem.SpeedD.WasChanged = true; }
                if (m_OldPlaylistElem.SpeedN.Value != m_PlaylistElem.SpeedN.Value) { m_OldPlaylistElem.SpeedN.WasChanged = true; }
                if (m_OldPlaylistElem.VideoEffectType.Value != m_PlaylistElem.VideoEffectType.Value) { m_OldPlaylistElem.VideoEffectType.WasChanged = true; }
                if (m_OldPlaylistElem.VideoEffectDuration.Value != m_PlaylistElem.VideoEffectDuration.Value) { m_OldPlaylistElem.VideoEffectDuration.WasChanged = true; }
                if (m_OldPlaylistElem.AudioEffectType.Value != m_PlaylistElem.AudioEffectType.Value) { m_OldPlaylistElem.AudioEffectType.WasChanged = true; }
                if (m_OldPlaylistElem.AudioEffectDuration.Value != m_PlaylistElem.AudioEffectDuration.Value) { m_OldPlaylistElem.AudioEffectDuration.WasChanged = true; }

                // The old state becomes the one to apply, and the new state is what a further undo
                // restores. If an exception occurs, null is returned instead.
                cmd = new UpdateAllElemCommand(m_plXT, m_OldPlaylistElem, m_PlaylistElem, m_OperationGroupGuid);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return cmd;
        }


        public override bool Execute()
        {
            // Command_UpdateAllElem fills m_ticket through its out parameter.
            return (m_plXT.Command_UpdateAllElem( m_PlaylistElem,out m_ticket));
        }

        public override string ToString()
        {
            try
            {
                return ("Update All Clip " + m_PlaylistElem.ID.ToString());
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
