using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using IpdDataObject;

namespace EdlManager
{
    /// <summary>
    /// Media of the virtual playlist elements (export) and the playlist built back from an
    /// imported EDL edit (ImportPlaylists).
    /// </summary>
    public partial class EdlManager
    {
        /// <summary>
        /// A black (or white) clip exports as virtual media; the colour is found from the clip ID
        /// in the colour table that the import reads it back through.
        /// </summary>
        private static CEdlMedia BlackElemToEdlMedia(string _clipLouthID)
        {
            CEdlMedia media = new CEdlMedia();
            media.IsVirtual = true;
            media.VirtualType = virtuelTypeEnum.blackclip;
            string whiteID;
            if (RenlaNix.CUtilities.s_BlackClipColorDico.TryGetValue(System.Drawing.Color.White, out whiteID) && whiteID == _clipLouthID)
            {
                media.VirtualType = virtuelTypeEnum.whiteclip;
            }
            return media;
        }

        /// <summary>A virtual clip exports its VarID and boundaries mode.</summary>
        private static CEdlMedia VirtualElemToEdlMedia(string _varID, CIPRemoteConstants.BoundariesMode _boundariesMode)
        {
            CEdlMedia media = new CEdlMedia();
            media.IsVirtual = true;
            media.VirtualType = virtuelTypeEnum.virtualclip;
            media.VarID = _varID;
            media.BoundaryMode = _boundariesMode;
            return media;
        }

        /// <summary>
        /// Builds the playlist of an imported edit: its identity from the edit info, its auxiliary
        /// track (empty when the edit has none), and one
        /// playlist element per element or commentary of its tracks, groups and loops, in order.
        /// _count is increased by one per element added.
        /// </summary>
        private static PlaylistItemImport EdlEditToPlaylist(CEdlEdit _edit, ref uint _count)
        {
            PlaylistItemImport playlist = new PlaylistItemImport();
            try
            {
                byte videoFormat = 0;
                playlist.AuxTrackUmID.Value = _edit.AuxTrackUmId;
                if (_edit.EditInfo != null)
                {
                    playlist.Name.Value = _edit.EditInfo.Name;
                    playlist.Description.Value = _edit.EditInfo.Description;
                    playlist.Guid.Value = _edit.EditInfo.Guid;
                    playlist.VarID.Value = _edit.EditInfo.VarId;
                    playlist.UmID.Value = _edit.EditInfo.UmId;
                    videoFormat = _edit.EditInfo.VideoSystem;
                    playlist.VideoFormat.Value = (CIPRemoteConstants.LSM_Video)videoFormat;
                }
                Int16 pos = 0;
                Int16 ipdPosition = 0;
                if (_edit.Tracks != null)
                {
                    foreach (CEdlTrack track in _edit.Tracks)
                    {
                        AddEdlItemsToPlaylist(playlist, track.ItemList, videoFormat, ref pos, ref ipdPosition, ref _count);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return playlist;
        }

        private static void AddEdlItemsToPlaylist(PlaylistItemImport _playlist, List<CEdlItem> _items, byte _videoFormat, ref Int16 _pos, ref Int16 _ipdPosition, ref uint _count)
        {
            if (_items == null)
            {
                return;
            }
            foreach (CEdlItem item in _items)
            {
                if (item is CEdlElement)
                {
                    _playlist.PlaylistElems.Add(EdlElementToPlElem(ref _pos, ref _ipdPosition, (CEdlElement)item, _videoFormat));
                    _pos++;
                }
                else if (item is CEdlCommentary)
                {
                    _playlist.PlaylistElems.Add(EdlCommentToPlElem(ref _pos, ref _ipdPosition, (CEdlCommentary)item));
                }
                else if (item is CEdlGroup)
                {
                    AddEdlItemsToPlaylist(_playlist, ((CEdlGroup)item).ItemList, _videoFormat, ref _pos, ref _ipdPosition, ref _count);
                    continue;
                }
                else if (item is CEdlLoop)
                {
                    AddEdlItemsToPlaylist(_playlist, ((CEdlLoop)item).ItemList, _videoFormat, ref _pos, ref _ipdPosition, ref _count);
                    continue;
                }
                else
                {
                    continue;
                }
                _ipdPosition++;
                _count++;
            }
        }
    }
}
