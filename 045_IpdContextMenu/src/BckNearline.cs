/*
 * Builds a "backup to nearline" submenu under a given menu item and copies the selected elements
 * to the chosen storage's directory. The constructor adds a placeholder item and hooks the
 * parent's opening and closing events. On opening, the nearline storages are read from the
 * database and listed with default ones first. Each storage becomes an item tagged with its
 * directory ID and enabled by the user's write right. On closing, the placeholder comes back. A
 * click passes ListID and that tag to SendToNearLine, which picks the asset-item or asset copy
 * from CurrentType, so callers set ListID, TCIN, TCOUT and ParentControl before the menu is used.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IpdDataObject;
using IPClipManager;
using XFileManager;
using static RenlaNix.CIPRemoteConstants;

namespace IpdContextMenu
{
    /// <summary>
    /// "Backup to nearline" submenu: lists the nearline storages the user may write to (the default
    /// one first) and copies the elements of ListID there. Built like RestoreTo: the submenu is
    /// rebuilt each time it opens and reset to a placeholder when it closes.
    /// </summary>
    public class BckNearline : IDisposable
    {
        /// <summary>
        /// Event ID passed with every exception this class logs.
        /// </summary>
        private Int32 m_LogType = 93;
        private ToolStripMenuItem m_Father;
        private CIPClipManager m_IPClipManager;

        public List<Int32> ListID { get; set; }
        public GridElementType CurrentType { get; set; }
        public Control ParentControl { get; set; }
        public PlayerControler.CPlayerControler PlayerControler { get; set; }
        public TimeCode TCIN { get; set; }
        public TimeCode TCOUT { get; set; }
        public TimeCode TODTCIN { get; set; }
        public TimeCode TODTCOUT { get; set; }
        public bool? IsOnlyTrainSelectedCache { get; set; }

        public BckNearline(ToolStripMenuItem _Father, CIPClipManager _IPClipManager, GridElementType _ElementType)
        {
            m_IPClipManager = _IPClipManager;
            CurrentType = _ElementType;
            // With no parent item no events are hooked, but SendToNearLine can still be called
            // directly.
            if (_Father != null)
            {
                m_Father = _Father;
                // Placeholder so the parent has a drop-down to open; it is replaced by the storage
                // list on each opening.
                m_Father.DropDownItems.Add("ToLoad");
                m_Father.DropDownOpening += new EventHandler(m_Father_DropDownOpening);
                m_Father.DropDownClosed += new EventHandler(m_Father_DropDownClosed);
            }
        }

        private void m_Father_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a null query result below leaves the submenu empty rather than
                // showing the placeholder.
                m_Father.DropDownItems.Clear();
                List<Storage> storages = new Storage { Type = { Value = StorageType.eNEARLINE } }.SelectFromDB<Storage>(false);
                if (storages == null)
                    return;
                // Descending on Default with null counted as false, so defaults come first: for a
                // default A and a non-default B, false.CompareTo(true) is -1 and A sorts before B.
                // List.Sort is unstable, so order among equal storages is not kept.
                storages.Sort((a, b) => (b.Default.IsNull ? false : b.Default.Value).CompareTo(a.Default.IsNull ? false : a.Default.Value));
                foreach (Storage storage in storages)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(storage.Name.IsNull ? "" : storage.Name.Value);
                    // the storage's root directory, where SendToNearLine copies
                    item.Tag = storage.DirectoryID.Value;
                    // Storages without write permission are still listed, only greyed out.
                    item.Enabled = UserManager.CUserManager.UserManager.CanI(UserManager.DIRECTORYOp.WRITE, storage.ID.Value, true);
                    item.Click += new EventHandler(toolStripMenuItem_Click);
                    m_Father.DropDownItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_Father_DropDownClosed(object sender, EventArgs e)
        {
            m_Father.DropDownItems.Clear();
            m_Father.DropDownItems.Add("ToLoad");
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // A click with nothing selected does nothing and leaves the menu open.
                if (item == null || ListID == null || ListID.Count == 0)
                    return;
                SendToNearLine(ListID, (int)item.Tag);
                // Closes the whole menu chain, not just this submenu, once the copy has been
                // started.
                Tools.HideWholeMenu(item);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Copies the elements to the nearline directory (also called by the Remote B send-to keys).</summary>
        public void SendToNearLine(List<Int32> _ListID, Int32 _DirectoryID)
        {
            // These four grid types are copied as asset items; every other type goes through the
            // asset copy. Both use the TCIN and TCOUT set by the caller.
            if (CurrentType == GridElementType.ASSETITEM || CurrentType == GridElementType.ASSETITEMS || CurrentType == GridElementType.GE_ASSET_ITEM || CurrentType == GridElementType.AssetItemElement)
                CXFileManager.XFileManager.CopyAssetItemToDirectoryWithMessage(_DirectoryID, ParentControl, TCIN, TCOUT, _ListID.ToArray());
            else
                CXFileManager.XFileManager.CopyAssetToDirectoryWithMessage(_DirectoryID, ParentControl, TCIN, TCOUT, _ListID.ToArray());
        }

        /// <summary>
        /// Only drops references; the parent item's event handlers stay attached.
        /// </summary>
        public void Dispose()
        {
            m_IPClipManager = null;
            ParentControl = null;
            PlayerControler = null;
        }
    }
}
