/// <summary>
/// InsertTagCommand should be used to insert a tag in the playlist
/// <summary>
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using UndoManager;
using IpdDataObject;
using ControlPanel;

namespace PlaylistControler
{
    /// <summary>
    /// This class is used to insert a tag in the playlist
    /// </summary>
    public class InsertTagCommand : PlaylistCommand
    {
        #region Constructors

        /// <summary>
        /// Default constructor : Create an InsertTagCommand to the given Playlist Element
        /// </summary> 
        /// <param name="plXT">Playlist  </param>
        /// <param name="_ElemGuid">Guid of the Playlist Element to insert the Tag</param>
        /// <param name="_newTag">Tag to insert</param>
        /// <param name="_OperationGroupGuid">Guid of the Group of Operation which this tag belongs to</param>
        public InsertTagCommand(PlaylistXT plXT, Guid _ElemGuid, DataObject<PlaylistTag> _newTag, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_ElemGuid = _ElemGuid;
                // The tag is cloned so later edits by the caller do not change what this command
                // inserts or what its undo removes.
                m_newTag = (DataObject<PlaylistTag>)_newTag.Clone();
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
            // The reverse removes the same cloned tag from the same element guid, in the same
            // operation group.
            RemoveTagCommand playlistCommand = new RemoveTagCommand(m_plXT, m_ElemGuid, m_newTag, m_OperationGroupGuid);
            return playlistCommand;
        }

        /// <summary>
        /// Execute method
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // Zero means no element was resolved; Execute then returns false without calling the
            // playlist.
            int elemID = 0;
            //Find the Element id from the Element guid
            if (!m_newTag.Value.PlaylistElemID.IsNull && m_newTag.Value.PlaylistElemID.Value > 0)
            {
                elemID = m_newTag.Value.PlaylistElemID.Value;
            }
            else
            {
                // The first element whose guid matches wins; if none matches, elemID stays zero.
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuid)
                    {
                        elemID = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                        break;
                    }
                }
            }
            if (elemID > 0)
            {
                // The ticket returned by the playlist is stored in the command.
                return m_plXT.Command_InsertTag(elemID, m_newTag, out m_ticket);
            }
            return false;
        }

        /// <summary>
        /// ToString method
        /// </summary>
        /// <returns>String with the Command Name and the main parameters</returns>
        public override string ToString()
        {
            try
            {
                // The log text names the element by its guid, not its numeric ID.
                return string.Format("Insert Tag ID:{0} Type:{1} cmd:{2} TCField:{3} to ElemID:{4} TagGuid:{5}",
                    m_newTag.Value.ID.Value, m_newTag.Value, m_newTag.Value.Command.Value, m_newTag.Value.TcField.Value, m_ElemGuid, m_newTag.Value.TagGuid.Value);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            // An empty string is returned when any field read above throws.
            return "";
        }
        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion

        #region Member Variables
        //Element id that receives tag
        int m_ElemID;

        Guid m_ElemGuid = Guid.Empty;

        PlaylistXT m_plXT;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        // new tag to insert
        DataObject<PlaylistTag> m_newTag = new DataObject<PlaylistTag>();

        #endregion
    }

}
