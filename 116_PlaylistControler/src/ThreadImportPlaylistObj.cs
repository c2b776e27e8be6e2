/*
 * Gathers the inputs of one playlist import into a single object: the item and its import context,
 * the xt list, a playlist ID to replace, an LSM serial number, two import flags and the
 * controller. The constructor copies each argument into its public field, so reference arguments
 * stay shared with the caller.
 */
using System.Collections.Generic;
using IpdDataObject;

namespace PlaylistControler
{
    /// <summary>
    /// Class ThreadImportPlaylistObj
    /// </summary>
    internal class ThreadImportPlaylistObj
    {
        public PlaylistItemImport m_paylistItem;
        public ImportContext m_importCtxt;
        public List<int> m_xtList;
        public int m_plIDToReplace;
        public int m_lsmSerialNum;
        public bool m_importClips;
        public bool m_fromV2Import;
        public CPlaylistControler m_playListControler;

        public ThreadImportPlaylistObj(PlaylistItemImport _paylistItem, ImportContext _importCtxt, List<int> xtList, int plIDToReplace, int _lsmSerialNum, bool _importClips, bool _fromV2Import, CPlaylistControler _playListControler)
        {
            m_paylistItem = _paylistItem;
            m_importCtxt = _importCtxt;
            m_xtList = xtList;
            m_plIDToReplace = plIDToReplace;
            m_lsmSerialNum = _lsmSerialNum;
            m_importClips = _importClips;
            m_fromV2Import = _fromV2Import;
            m_playListControler = _playListControler;
        }
    }
}
