/*
 * Playlist context menu offering copy, delete, delete with clips and remove from bin, plus public
 * rights checks and actions other code can call directly. Callers set ListID, IDGroup, IsBin,
 * IsRootNode and Plugin before the menu refreshes. RefreshMenu turns those into enabled and
 * visible states using the current user's rights. A click first raises the base MenuClick event
 * with the chosen value and then runs the matching action itself. DeletePl and DeletePlAndClips
 * recheck the playlist delete right; DeleteBinOnly relies on its caller for that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IpdDataObject;
using UserManager;
using static RenlaNix.CIPRemoteConstants;

namespace IpdContextMenu
{
    /// <summary>
    /// Context menu of the playlists shown in the database tree and grid: copy, delete the
    /// playlists, delete them with their clips, or remove them from the current bin only.
    /// </summary>
    public class PlayListTreeView : ContextMenuBase, IDisposable
    {
        /// <summary>Where the menu was opened from.</summary>
        public enum ContextMenuOrigin
        {
            PLAYLIST_BIN,
            Grid,
            IpdGridView
        }

        /// <summary>Kind of playlists the clicked node or grid lists.</summary>
        public enum PLType
        {
            ALL,
            ONLINE,
            OFFLINE,
            USER,
            Classical,
            Mixtes
        }

        /// <summary>
        /// Explicit values; each is stored as the Tag of its item and read back on click.
        /// </summary>
        public enum MenuItem
        {
            Copy = 0,
            Delete = 1,
            DeletePlAndClips = 2,
            DeleteBinOnly = 3
        }

        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiDeletePlAndClips;
        private ToolStripMenuItem tsmiDeleteBinOnly;

        /// <summary>
        /// IDs of the selected playlists; a null list makes every click do nothing.
        /// </summary>
        public List<int> ListID { get; set; }
        public int IDGroup { get; set; }
        public bool IsBin { get; set; }
        public bool IsRootNode { get; set; }
        public ContextMenuOrigin Origin { get; set; }
        public PLType PlaylistType { get; set; }
        public PluginGridType Plugin { get; set; }
        /// <summary>XT name and page of the clicked node (empty when not on an XT).</summary>
        public string XT { get; set; }
        public string Page { get; set; }

        public PlayListTreeView(System.ComponentModel.IContainer _Container, Control _ParentControl)
            : base(_Container, _ParentControl)
        {
            // A group ID of -1 keeps bin removal disabled, since ICanDeleteBinOnly needs an ID
            // above zero.
            IDGroup = -1;
            XT = string.Empty;
            Page = string.Empty;
        }

        public override void ChangeLanguage()
        {
            try
            {
                tsmiCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("COPY");
                tsmiDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE");
                tsmiDeletePlAndClips.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE_PLAYLISTANDCLIPS");
                tsmiDeleteBinOnly.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELFROMBINONLY");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MY_EVENT_ID, ex);
            }
        }

        protected override void InitToolStrip()
        {
            tsmiCopy = NewTSMenuItem<MenuItem>("tsmiCopy", MenuItem.Copy, new EventHandler(toolStripMenuItem_Click));
            tsmiDelete = NewTSMenuItem<MenuItem>("tsmiDelete", MenuItem.Delete, new EventHandler(toolStripMenuItem_Click));
            tsmiDeletePlAndClips = NewTSMenuItem<MenuItem>("tsmiDeletePlAndClips", MenuItem.DeletePlAndClips, new EventHandler(toolStripMenuItem_Click));
            tsmiDeleteBinOnly = NewTSMenuItem<MenuItem>("tsmiDeleteBinOnly", MenuItem.DeleteBinOnly, new EventHandler(toolStripMenuItem_Click));
            Items.AddRange(new ToolStripItem[] { tsmiCopy, new ToolStripSeparator(), tsmiDelete, tsmiDeletePlAndClips, tsmiDeleteBinOnly });
        }

        protected override void RefreshMenu()
        {
            base.RefreshMenu();
            // An empty selection or the root node disables every action.
            bool selection = ListID != null && ListID.Count > 0 && !IsRootNode;
            tsmiCopy.Enabled = selection;
            tsmiDelete.Enabled = selection && ICanDeletePL(ListID);
            tsmiDeletePlAndClips.Enabled = selection && ICanDeletePLAndClips(ListID);
            // The bin-only item is hidden outside bins, but its enabled state is still computed.
            tsmiDeleteBinOnly.Visible = IsBin;
            tsmiDeleteBinOnly.Enabled = selection && ICanDeleteBinOnly(ListID, IDGroup);
        }

        public bool ICanDeletePL(List<int> _ListID)
        {
            return _ListID != null && _ListID.Count > 0 && CUserManager.UserManager.CanI(PLAYLIST.DELETE_PLAYLIST, _ListID.ToArray());
        }

        /// <summary>Deleting the clips as well also needs the right to delete them.</summary>
        public bool ICanDeletePLAndClips(List<int> _ListID)
        {
            // Needs the playlist delete right plus the asset delete right on every clip the
            // playlists use. The clip IDs from GetPlaylistsAssetItems are passed through
            // GetListAsset before the check. This runs one database query per playlist on each
            // menu refresh.
            return ICanDeletePL(_ListID) && CUserManager.UserManager.CanI(ASSET.DELETE, GetListAsset(GetPlaylistsAssetItems(_ListID)).ToArray());
        }

        /// <summary>Needs a real bin and the right to modify it.</summary>
        public bool ICanDeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            // Checks the IsBin property, not an argument, so callers outside the menu must also
            // set it.
            return _ListID != null && _ListID.Count > 0 && _IdGroup > 0 && IsBin && CUserManager.UserManager.CanI(BIN.MODIFY_BIN, _IdGroup);
        }

        public void DeletePl(List<int> _ListID)
        {
            if (!ICanDeletePL(_ListID))
                return;
            // "%1" in the message is replaced by the playlist count, e.g. 3 selected playlists
            // turn "%1" into "3". Only a Yes answer deletes.
            if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETEPLAYLIST").Replace("%1", _ListID.Count.ToString()), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETEPLAYLIST_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.DeletePl(_ListID, false);
        }

        /// <summary>Asks which clip versions to delete, then deletes the playlists and those clips.</summary>
        public void DeletePlAndClips(List<int> _ListID)
        {
            if (!ICanDeletePL(_ListID))
                return;
            // The dialog is disposed on leaving the block; userChoice is read before that, and
            // only when OK was pressed.
            using (PlaylistControler.DeletePlaylistAndClips dialog = new PlaylistControler.DeletePlaylistAndClips())
            {
                if (dialog.ShowDialog(m_ParentControl) == DialogResult.OK)
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.DeletePlAndClips(_ListID, dialog.userChoice);
            }
        }

        public void DeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            // Any return code other than OK is reported through the error manager rather than
            // thrown.
            if (BinManager.BinManager.Instance.RemoveElemFromBin(_IdGroup, _ListID.ToArray(), BinElemType.PLAYLIST) != TorvoLinReturnCode.General.Default.OK)
                ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTREMOVECLIPFROMBIN");
        }

        /// <summary>IDs of the clips used by the playlists.</summary>
        private List<int> GetPlaylistsAssetItems(List<int> _ListID)
        {
            // Duplicates are skipped with Contains: if playlists 1 and 2 both use clip 7, the
            // result holds 7 once.
            List<int> assetItems = new List<int>();
            foreach (int playlistID in _ListID)
            {
                List<PlaylistElem> elems = new PlaylistElem { PlaylistItemID = { Value = playlistID } }.SelectFromDB<PlaylistElem>(false);
                // A playlist whose element query returns null contributes no clips.
                if (elems == null)
                    continue;
                foreach (PlaylistElem elem in elems)
                {
                    // Elements with no clip ID are skipped.
                    if (!elem.AssetItemID.IsNull && !assetItems.Contains(elem.AssetItemID.Value))
                        assetItems.Add(elem.AssetItemID.Value);
                }
            }
            return assetItems;
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // An empty list still reaches the switch; the delete actions reject it through
                // their own checks.
                if (item == null || ListID == null)
                    return;
                MenuItem id = (MenuItem)item.Tag;
                // Handlers of MenuClick run before any confirmation dialog or deletion below.
                PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(id));
                switch (id)
                {
                    case MenuItem.Copy: CopyCut(GridElementType.PLAYLIST, Plugin, ListID, IDGroup, false); break;
                    case MenuItem.Delete: DeletePl(ListID); break;
                    case MenuItem.DeletePlAndClips: DeletePlAndClips(ListID); break;
                    // Rechecked here because DeleteBinOnly does not check rights itself.
                    case MenuItem.DeleteBinOnly: if (ICanDeleteBinOnly(ListID, IDGroup)) DeleteBinOnly(ListID, IDGroup); break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MY_EVENT_ID, ex);
            }
        }
    }
}
