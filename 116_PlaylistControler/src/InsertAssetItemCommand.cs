/*
 * Wraps the insertion of one playlist element as an undoable command. The constructor stores the
 * element, the destination guid, the append mode and the restore action. Execute scans the
 * playlist's current elements to find the destination's numeric ID and the loop data, queues a
 * post-process command, and limits the out point to the clip's protect-out. It then hands the work
 * to PlaylistXT.Command_InsertAssetItem. Undo builds a RemoveAssetItemCommand for the inserted
 * element's guid.
 */
using System;
using UndoManager;
using IpdDataObject;
using ControlPanel;
using RenlaNix;
using IPClipManager;
using Log.CLog;
using MetadataII;
namespace PlaylistControler
{
    /// <summary>
    /// InsertAssetItemCommand is used to insert a new Element in the playlist
    /// </summary>
    public class InsertAssetItemCommand : PlaylistCommand
    {
        #region Constructors
        /// <summary>
        /// Default Constructor <see cref="PlaylistControler.InsertAssetItemCommand"/>
        /// </summary>
        /// <param name="plXT">Concerned Playlist</param>
        /// <param name="_PlaylistElem">The New Playlist Element to Insert</param>
        /// <param name="_ElemGuidDest">The Playlist Element destination (can be Guid.Empty if not specified)</param>
        /// <param name="_AppendGroupID">0 : simple insert or append ; 1 or -1, insert or append on a empty line ; more than 2 : only append and line selected</param>
        /// <param name="_OperationGroupGuid">Guid of the Group of Operation which the command is called</param>
        public InsertAssetItemCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _PlaylistElem, Guid _ElemGuidDest, int _AppendGroupID, Guid _OperationGroupGuid, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElem = _PlaylistElem;
                // A PROTECTION out type with a negative video out point is turned into
                // ORIGINALE_FIN before the element is stored.
                if ((_PlaylistElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.PROTECTION) && (_PlaylistElem.VideoBorneOut < 0))
                {
                    m_PlaylistElem.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.ORIGINALE_FIN;
                }

                m_plXT = plXT;
                m_AppendGroupID = _AppendGroupID;
                m_ElemGuidDest = _ElemGuidDest;
                m_ActionRestoreForElemPlaylist = _ActionRestoreForElemPlaylist;
            }
            catch (Exception _ex)
            {
                // Exceptions are logged and swallowed, so any field assigned after the failing
                // step keeps its default value.
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        #endregion

        #region Command Methods
        public override UndoManager.Command Undo()
        {

            RemoveAssetItemCommand playlistCommand = null;
            try
            {
                // The inserted element's guid is passed in both guid positions. If construction
                // throws, the method returns null.
                playlistCommand = new RemoveAssetItemCommand(m_plXT, m_PlaylistElem.ElemGuid.Value, m_PlaylistElem.ElemGuid.Value, m_OperationGroupGuid);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return playlistCommand;
        }

        public override bool Execute()
        {
            // Stays -1 when no destination guid was given or none of the elements matches it.
            int PrevElemId = -1;
            // Cleared when an existing element has a positive loop ID equal to the new element's.
            // The new element then takes that element's NbRunLoop.
            bool bFoundIdLoop = true;///<only when true we can remove the ElemID Loop
            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
            {
                if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == m_PlaylistElem.IDLoop.Value)
                    {
                        m_PlaylistElem.NbRunLoop.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                        bFoundIdLoop = false;
                    }
                }
                // The loop does not break on a match because the loop-ID scan must also visit
                // every element. If several elements carry the destination guid, the last one
                // wins.
                if (m_ElemGuidDest != Guid.Empty)
                {////<Dest has been specified in the command, we are doing a append or insert in another place
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_ElemGuidDest)
                    {
                        PrevElemId = m_plXT.PlaylistItem.PlaylistElems[i].Value.ID.Value;
                    }
                }

            }
            // No existing element shares the loop ID, which includes the case where the new ID is
            // zero or null. The element is detached from any loop and NbRunLoop is set to 0xFFFF.
            if (bFoundIdLoop)
            {
                m_PlaylistElem.IDLoop.SetToNull();
                m_PlaylistElem.NbRunLoop.Value = 0xFFFF;
            }

            // The post-process command is queued before the insert runs, and -1 is passed as its
            // numeric argument.
            m_plXT.AddPendingOperation(new SendPostProcessCommand(m_plXT, m_PlaylistElem.ElemGuid.Value, -1, m_OperationGroupGuid));

            #region adjust borne out to protect out
            PlaylistCtrlPlaylistElem tmp = CPlaylistControler.LoadClipInfoInElemPls(m_PlaylistElem.AssetItemID.Value, true, m_plXT.PlaylistItem);
            // Example: with a protect-out of 500 and an element out point of 800, the video out,
            // audio out and protect-out all become 500. A protect-out of 0, or one at or beyond
            // the out point, leaves the element unchanged.
            if (tmp.VideoBorneOut.IsNull == false && tmp.ProtectOut.Value > 0 && tmp.ProtectOut.Value < m_PlaylistElem.VideoBorneOut.Value)
            {
                m_PlaylistElem.VideoBorneOut.Value = tmp.ProtectOut.Value;
                m_PlaylistElem.AudioBorneOut.Value = tmp.ProtectOut.Value;
                m_PlaylistElem.ProtectOut.Value = tmp.ProtectOut.Value;
            }
            #endregion
            // m_ticket is filled through the out parameter, and the playlist's success flag is
            // returned as is.
            return m_plXT.Command_InsertAssetItem(m_PlaylistElem, PrevElemId, out m_ticket, false, m_AppendGroupID, m_OperationGroupGuid, m_ActionRestoreForElemPlaylist);
        }

        public override string ToString()
        {
            try
            {
                return String.Format("Insert Clip {0} --- {1}", m_PlaylistElem.ClipName.Value, m_PlaylistElem.ElemGuid.Value);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            // Returns an empty string when formatting fails, for example when the element is null.
            return "";
        }
        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion

        #region Member Variables
        PlaylistCtrlPlaylistElem m_PlaylistElem;
        //Concerned Playlist
        PlaylistXT m_plXT;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can read or change the append mode before
        /// Execute runs.
        /// </summary>
        internal int m_AppendGroupID;
        public PlaylistCtrlPlaylistElem PlaylistElem
        {
            get { return m_PlaylistElem; }
            set { m_PlaylistElem = value; }
        }
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }
        /// <summary>
        /// Guid.Empty means no destination was given, so Execute passes -1 as the previous element
        /// ID.
        /// </summary>
        Guid m_ElemGuidDest;
        CIPRemoteConstants.ActionRestoreForElemPlaylist m_ActionRestoreForElemPlaylist;
        #endregion
    }

}
