using System;
using IpdDataObject;

namespace PlaylistControler
{
    /// <summary>
    /// La commande de supprimer un Comment de la playlist. A comment lives only in the database,
    /// so it is removed there even when the playlist is online; undo inserts it again before the
    /// element that followed it, in its group and loop.
    /// </summary>
    public class RemoveCommentCommand : PlaylistCommand
    {
        private PlaylistCtrlPlaylistElem m_PlaylistElem;
        private PlaylistXT m_plXT;
        private Guid m_NextElemGuid = Guid.Empty;

        public RemoveCommentCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _PlaylistElem, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_plXT = plXT;
                m_PlaylistElem = (PlaylistCtrlPlaylistElem)_PlaylistElem.Clone();
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count - 1; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_PlaylistElem.ElemGuid.Value)
                    {
                        m_NextElemGuid = m_plXT.PlaylistItem.PlaylistElems[i + 1].Value.ElemGuid.Value;
                        break;
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        public override UndoManager.Command Undo()
        {
            return new InsertCommentCommand(m_plXT, m_PlaylistElem, m_NextElemGuid, m_PlaylistElem.IsInGroupID.Value > 0, m_PlaylistElem.IDLoop.Value != 0, m_OperationGroupGuid);
        }

        public override bool Execute()
        {
            foreach (var elem in m_plXT.PlaylistItem.PlaylistElems)
            {
                if (elem.Value.ElemGuid.Value == m_PlaylistElem.ElemGuid.Value)
                    return m_plXT.Command_RemoveAssetItem(elem.Value.ID.Value, elem.Value.ID.Value, true, out m_ticket);
            }
            return false;
        }

        public override string ToString()
        {
            return "Remove Comment:" + m_PlaylistElem.Comment.Value + " from playlist:" + m_plXT.PlaylistItem.ID.Value;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
    }
}
