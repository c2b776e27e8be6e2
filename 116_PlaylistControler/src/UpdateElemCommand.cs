/*
 * Undoable command that updates one playlist element, found by its Guid, through
 * Command_UpdateElem. Execute first searches the current list for that Guid and copies the live
 * element's ID into the stored new element. When the command is built for a virtual element,
 * Execute refuses to go on if the live element is not flagged IsVirtualClip. Undo swaps old and
 * new but keeps the virtual flag, so the undo passes the same check.
 */
#region Using directives

using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class UpdateElemCommand : PlaylistCommand
    {
        int m_ElemIDFirst;
        int m_ElemIDLast;
        PlaylistXT m_plXT = null;

        /// <summary>
        /// When true, Execute updates only an element whose IsVirtualClip is set.
        /// </summary>
        bool m_IsAnUpdateCmdOFVirtualElem;

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        /// <summary>
        /// Exposes the new element state, including the ID that Execute overwrites.
        /// </summary>
        public PlaylistCtrlPlaylistElem PlaylistElem
        {
            get { return m_PlaylistElem; }
        }


        PlaylistCtrlPlaylistElem m_PlaylistElem = new PlaylistCtrlPlaylistElem();
        PlaylistCtrlPlaylistElem m_OldPlaylistElem = new PlaylistCtrlPlaylistElem();

        /// <summary>
        /// this command has been add to manage virtualelem
        /// if _IsAnUpdateCmdOFVirtualElem == TRUE
        /// the update command deals with a virtualclip (IsVirtualClip flag should be true) else it's dropped
        /// </summary>
        /// <param name="plXT"></param>
        /// <param name="_PlaylistElem"></param>
        /// <param name="_OldPlaylistElem"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <param name="_IsAnUpdateCmdOFVirtualElem"></param>
        public UpdateElemCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _PlaylistElem, PlaylistCtrlPlaylistElem _OldPlaylistElem, Guid _OperationGroupGuid, bool _IsAnUpdateCmdOFVirtualElem)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElem = _PlaylistElem;
                m_OldPlaylistElem = _OldPlaylistElem;
                m_plXT = plXT;
                m_ticket = 0;

                m_IsAnUpdateCmdOFVirtualElem = _IsAnUpdateCmdOFVirtualElem;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {
            return new UpdateElemCommand(m_plXT, m_OldPlaylistElem, m_PlaylistElem, m_OperationGroupGuid, m_IsAnUpdateCmdOFVirtualElem);
        }

        public override bool Execute()
        {

            bool result = false;

            // The match uses the Guid, not the stored ID, and the matched element's ID is written
            // into m_PlaylistElem before the update is sent.
            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
            {
                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_PlaylistElem.ElemGuid.Value)
                {
                    result = true;
                    m_PlaylistElem.ID.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;


                    // Example: the flag is true and the live element is an ordinary clip, so
                    // result becomes false, Command_UpdateElem is never called, and Execute
                    // returns false.
                    if (m_IsAnUpdateCmdOFVirtualElem)
                    {
                        if (!m_plXT.PlaylistItem.PlaylistElems[i].Value.IsVirtualClip.Value)
                        {
                            result = false;
                            break;
                        }

                    }
                    break;
                }
            }

            // If no Guid matched, result stays false and the && skips the update call, so m_ticket
            // is left unchanged.
            return (result && m_plXT.Command_UpdateElem(m_PlaylistElem, out m_ticket));
        }

        public override string ToString()
        {
            try
            {
                return ("Update Clip " + m_PlaylistElem.ID.ToString());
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
