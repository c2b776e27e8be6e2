/*
 * Undoable command that removes a playlist's auxiliary clip. Execute asks PlaylistXT to remove the
 * clip and stores the returned ticket. Undo returns a SetAuxClipCommand that restores the asset
 * item whose ID was given at construction, so that ID must be the clip attached before the
 * removal.
 */
using System;

using PlaylistControler.Properties;

namespace PlaylistControler
{
    public class RemoveAuxClipCommand : PlaylistCommand
    {
        #region Constructors
        public RemoveAuxClipCommand(PlaylistXT plXT, int _oldAssetItemID, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_plXT = plXT;
                m_oldAssetItemID = _oldAssetItemID;
                m_ticket = 0;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion


        #region implementation of abstract class PlaylistCommand

        /// <summary>
        /// The redo command reuses this command's operation group guid, which keeps both in the
        /// same group.
        /// </summary>
        public override UndoManager.Command Undo()
        {
            
            SetAuxClipCommand redoPlaylistCommand = new SetAuxClipCommand(m_plXT, m_oldAssetItemID, m_OperationGroupGuid);
            return redoPlaylistCommand;
        }

        
        public override bool Execute()
        {
            // Takes no clip ID because it removes whatever auxiliary clip the playlist holds; the
            // ID stored here is used only by Undo and ToString.
            return m_plXT.Command_RemoveAuxClip(out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                // The playlist ID is read from the live playlist item when the text is built, not
                // at construction.
                return "Remove Aux Clip " + m_oldAssetItemID.ToString() + "To Playlist ID " + m_plXT.PlaylistItem.ID.Value;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
 
            }
            return "";     
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion

        #region Private members

        private PlaylistXT m_plXT;
        /// <summary>
        /// Asset item ID of the clip that was attached before the removal.
        /// </summary>
        private int m_oldAssetItemID;
    
        #endregion

        #region Properties
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        #endregion
    }
}
