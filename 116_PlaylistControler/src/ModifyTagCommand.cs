/// <summary>
/// ModifyTagCommand should be used to modify a tag in the playlist
///
/// <summary>
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using UndoManager;
using IpdDataObject;
using ControlPanel;

namespace PlaylistControler
{
    /// <summary>
    /// This class is used to modify a tag in the playlist
    /// </summary>
    public class ModifyTagCommand : PlaylistCommand
    {
		#region Constructors
        /// <summary>
        /// Default constructor : Create an ModifyTagCommand 
        /// </summary>
        /// <param name="plXT">Concerned Playlist</param>
        /// <param name="_ElemPl">Playlist Element which the tag belongs to</param>
        /// <param name="_TagToModify">Tag to modify</param>
        /// <param name="_OperationGroupGuid">Guid of the Group of Operation which this tag belongs to</param>
        public ModifyTagCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _ElemPl, DataObject<PlaylistTag> _TagToModify, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_ElemPl = _ElemPl;
                // The tag is kept by reference, not cloned, so caller edits are still seen when
                // the command runs.
                m_TagToModify = _TagToModify;
                m_plXT = plXT;
                m_ticket = 0;
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
		
		#endregion
		
		#region Command Methods
        /// <summary>
        /// Undo command
        /// </summary>
        /// <returns></returns>
        public override UndoManager.Command Undo()
        {
            ModifyTagCommand playlistCommand = null;
            // The reverse is built from the element's tag list as it stands when Undo is called,
            // with the matching tag by ID; it is null if no tag matches.
            for (int i = 0; i < m_ElemPl.tags.Count; i++)
            {
                if (m_ElemPl.tags[i].Value.ID.Value == m_TagToModify.Value.ID.Value)
                {
                    playlistCommand = new ModifyTagCommand(m_plXT, m_ElemPl, m_ElemPl.tags[i], m_OperationGroupGuid);
                    break;
                }
            }
            return playlistCommand;
        }

        /// <summary>
        /// Execute method
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            int i;
            bool find = false;
            try
            {
                // A tag with an empty guid cannot be matched, so find stays false and nothing is
                // sent.
                if (m_TagToModify.Value.TagGuid.Value != Guid.Empty)
                {
                    for (i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                    {
                        if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemPl.ElemGuid.Value)
                        {
                            // The element's ID is refreshed from the playlist so the modify is
                            // sent to its current ID.
                            m_ElemPl.ID.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                            int j;
                            for (j = 0; j < m_plXT.PlaylistItem.PlaylistElems[i].Value.tags.Count; j++)
                            {
                                if (m_TagToModify.Value.TagGuid.Value == m_plXT.PlaylistItem.PlaylistElems[i].Value.tags[j].Value.TagGuid.Value)
                                {
                                    find = true;
                                    // The playlist's tag number is copied onto the edited tag,
                                    // which keeps the one already in the playlist.
                                    m_TagToModify.Value.LsmTagNum.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.tags[j].Value.LsmTagNum.Value;
                                    //Force modification !
                                    m_TagToModify.Value.LsmTagNum.WasChanged = true;
                                    // Flagging these fields forces them all to be sent, whether or
                                    // not their values differ.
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
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            // The playlist is only called when the tag was found; the short-circuit skips it
            // otherwise.
            return find && m_plXT.Command_ModifyTag(m_ElemPl, m_TagToModify, out m_ticket);
           
        }

        /// <summary>
        /// ToString method
        /// </summary>
        /// <returns>String with the Command Name and the main parameters</returns>
        public override string ToString()
        {
            try
            {
                // The element ID shown is the one refreshed by Execute, if it has run.
                return ("Modify Tag" + m_TagToModify.ToString() + " to ElemID " + m_ElemPl.ID.Value.ToString());
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return "";
        }
		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
		{
		}
		#endregion
		
		#region Member Variables
		
        //Concerned Playlist
        PlaylistXT m_plXT;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }
        // element owning the tag, and tag to modify
        PlaylistCtrlPlaylistElem m_ElemPl = new PlaylistCtrlPlaylistElem();
        DataObject<PlaylistTag> m_TagToModify = new DataObject<PlaylistTag>();
		
		#endregion
    }
}
