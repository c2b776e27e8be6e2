using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using IpdDataObject;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// The version 2 exchange file ("edl" root, read by EdlManager): every playlist in it is
        /// created through CreatePlaylistImported. With _withXtListForm the user picks the
        /// server (and whether the clips are imported); otherwise the playlist goes to
        /// _lsmSerialNum when it is positive. The problems EdlManager finds are reported;
        /// newplaylistId is the last playlist created.
        /// </summary>
        private bool Import_PlaylistV2(XmlDocument _Document, ImportContext _importCtxt, Form _ParentForm, int _lsmSerialNum, bool _withXtListForm, out int newplaylistId, CPlaylistControler _playListControler)
        {
            newplaylistId = 0;
            bool returnValue = false;
            try
            {
                List<int> xtList = new List<int>();
                bool importClips = false;
                if (_withXtListForm)
                {
                    using (FormSelectXT form = new FormSelectXT("", true))
                    {
                        if (form.ShowDialog(_ParentForm) != DialogResult.OK)
                            return false;
                        xtList.Add(form.SelectedStorage);
                        importClips = form.ImportClip;
                    }
                }
                else if (_lsmSerialNum > 0)
                {
                    xtList.Add(_lsmSerialNum);
                }

                List<RenlaNix.XMLReturnCode> errors;
                List<PlaylistItemImport> playlists = global::EdlManager.EdlManager.ImportPlaylists(_Document, out errors);
                if (errors != null)
                    foreach (RenlaNix.XMLReturnCode error in errors)
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, _ParentForm, "PLAYLIST_ERROR_BADXMLFILEFORMAT", error.ProblemTag, error.ToString());

                returnValue = playlists != null && playlists.Count > 0;
                foreach (PlaylistItemImport playlist in playlists ?? new List<PlaylistItemImport>())
                    returnValue &= CreatePlaylistImported(playlist, _importCtxt, xtList, -1, _lsmSerialNum, importClips, true, out newplaylistId, _playListControler);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }
    }
}
