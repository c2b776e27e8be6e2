/*
 * Shifts the audio level on one tag of a playlist element by a signed increment, and can build the
 * opposite change for undo. Execute first finds the element with the same ElemGuid in the live
 * playlist, then the tag with the same TagGuid. It copies that tag's LsmTagNum into the tag to be
 * sent and marks LsmTagNum, Command, Param and TcField as changed. It then calls
 * Command_AudioLevel, which also fills m_ticket. Undo returns a new AudioLevelCommand with the
 * negated increment, or null when no tag matches.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Command = UndoManager.Command;
using System;
using Log.CLog;
using CLog = Log.CLog;
using IpdDataObject;
using UndoManager;
using ErrorManager;

namespace PlaylistControler
{
    public class AudioLevelCommand : PlaylistCommand
    {
        private IpdDataObject.PlaylistCtrlPlaylistElem m_ElemPl = new PlaylistCtrlPlaylistElem();

        private DataObject<IpdDataObject.PlaylistTag> m_TagToModify = new DataObject<PlaylistTag>();

        private PlaylistXT m_plXT = null;

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        private short m_increment;

        #region Constructor

        /// <summary>
        /// Only stores the arguments. The tag is brought in line with the playlist's copy later, in
        /// Execute.
        /// </summary>
        public AudioLevelCommand(PlaylistXT plXT, IpdDataObject.PlaylistCtrlPlaylistElem _ElemPl, DataObject<IpdDataObject.PlaylistTag> _TagToModify, short _increment, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_ElemPl = _ElemPl;
                m_TagToModify = _TagToModify;
                m_plXT = plXT;
                m_ticket = 0;
                m_increment = _increment;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region UndoManageInterface implementation
        /// <summary>
        /// Searches the element stored at construction, not the live playlist. It matches tags by
        /// ID rather than TagGuid and uses that element's own tag wrapper. For example, an
        /// increment of +3 is undone by -3. The cast is needed because negating a short yields an
        /// int.
        /// </summary>
        public override Command Undo()
        {
            AudioLevelCommand aL = null;
            if (m_ElemPl.tags.Count > 0)
            {
                for (int a = 0; a < m_ElemPl.tags.Count; a++)
                {
                    if ((m_ElemPl.tags[a].Value).ID.Value == m_TagToModify.Value.ID.Value)
                    {
                        aL = new AudioLevelCommand(m_plXT, m_ElemPl, m_ElemPl.tags[a], (short)(-m_increment), m_OperationGroupGuid);
                        break;
                    }
                }
            }
            return aL;
        }

        #endregion
        #region Command Implementation

        public override bool Execute()
        {
            int i = 0;
            try
            {
                // A tag with an empty TagGuid skips the lookup and is sent as passed in.
                if ((m_TagToModify.Value.TagGuid.Value != Guid.Empty))
                {
                    for (int elemIndex = 0; elemIndex < m_plXT.PlaylistItem.PlaylistElems.Count; elemIndex++)
                    {
                        // The break below leaves only the tag loop, so the scan over the remaining
                        // elements goes on.
                        if (m_plXT.PlaylistItem.PlaylistElems[elemIndex].Value.ElemGuid.Value == m_ElemPl.ElemGuid.Value)
                        {
                            for (i = 0; i < m_plXT.PlaylistItem.PlaylistElems[elemIndex].Value.tags.Count; i++)
                            {
                                if (m_TagToModify.Value.TagGuid.Value == m_plXT.PlaylistItem.PlaylistElems[elemIndex].Value.tags[i].Value.TagGuid.Value)
                                {
                                    // The LsmTagNum comes from the tag already in the playlist.
                                    // The four fields are then flagged as changed before the tag
                                    // is sent.
                                    m_TagToModify.Value.LsmTagNum.Value = m_plXT.PlaylistItem.PlaylistElems[elemIndex].Value.tags[i].Value.LsmTagNum.Value;
                                    m_TagToModify.Value.LsmTagNum.WasChanged = true;
                                    m_TagToModify.Value.Command.WasChanged = true;
                                    m_TagToModify.Value.Param.WasChanged = true;
                                    m_TagToModify.Value.TcField.WasChanged = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // This call sits outside the try block. The audio level change is still sent after a
            // lookup exception has been logged, and exceptions from this call reach the caller.
            return m_plXT.Command_AudioLevel(m_ElemPl, m_TagToModify, m_increment, out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                return "Modify Tag" + m_TagToModify.ToString() + " to ElemID " + m_ElemPl.ID.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return "";
        }


        #endregion
        #region Plugin Command implementation

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion
    }
}
