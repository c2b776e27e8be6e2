/*
 * Builds and runs the right-click menu for timeline rows in a grid. InitToolStrip creates the
 * items and sets their order, ChangeLanguage fills their texts from resource keys, and RefreshMenu
 * sets each item's visibility and enabled state from the current selection. The caller supplies
 * the selection through ListID, the bin through IDGroup and whether the grid shows a bin through
 * IsBin, and every ICan... check and action reads these fields. A click is routed by the MenuItem
 * stored in the item's Tag to the matching ICan... test and then to the action, which usually
 * repeats the test itself. Send-to, flatten and nearline backup are handed to helper objects built
 * in the constructor, which receive the selection list on each refresh and click.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static RenlaNix.CIPRemoteConstants;
using RenlaNix;
using IpdDataGridControl;
using System.Windows.Forms;
using static ErrorManager.CErrorManager;
using IpdDataObject;
using Log.CLog;
using UserManager;
using BinManager;
using static TimeLineObjects.TimeLineDBManager;
using IPClipManager;

namespace IpdContextMenu
{
    /// <summary>
    /// Timeline context menu built on ContextMenuBase. It also implements IDisposable so the clip
    /// manager and the three helper menus it creates in the constructor are released in Dispose.
    /// </summary>
    public class TimelineGridView : ContextMenuBase, IDisposable
    {
        #region constructeur

        /// <summary>
        /// The clip manager is created first because all three helpers take it as an argument. The
        /// helpers are bound to tsmiSendTo, tsmiFlattenToXT and tsmiBckNearline, which in this
        /// class are only assigned by InitToolStrip, so those items must already exist when this
        /// body runs.
        /// </summary>
        public TimelineGridView(System.ComponentModel.IContainer _Container, System.Windows.Forms.Control _ParentControl)
            : base(_Container, _ParentControl)
        {
            m_IPClipManager = new CIPClipManager(this, "IpdContextMenu", "");
            m_SentoMenu = new SendTo(tsmiSendTo, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);
            m_SentoMenu.CurrentType = CIPRemoteConstants.GridElementType.TIMELINE;
            m_SentoMenu.ParentControl = c;
            // Send-to is limited to bins: playlist and archive targets are hidden and only normal
            // targets are listed.
            m_SentoMenu.DisplaySendToBin = true;
            m_SentoMenu.DisplaySendToPL = false;
            m_SentoMenu.DisplaySendToArchive = false;
            m_SentoMenu.OnlyShowNormalTarget = true;
            // Flatten-to-XT gets only its item, the clip manager and the element type, and no
            // further properties are set on it here.
            m_FlattenToXT = new CopyByGigE(tsmiFlattenToXT, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);

            // Nearline backup takes its parent from the constructor argument, not from the
            // ParentControl property.
            m_BckNearline = new BckNearline(tsmiBckNearline, m_IPClipManager, CIPRemoteConstants.GridElementType.TIMELINE);
            m_BckNearline.CurrentType = CIPRemoteConstants.GridElementType.TIMELINE;
            m_BckNearline.ParentControl = _ParentControl;
        }

        #endregion

        #region Properties
        /// <summary>
        /// IDs of the selected timelines. The value may be null, so RefreshMenu and the click
        /// handler test for null before most uses. RefreshMenu passes this same list reference to
        /// the three helpers.
        /// </summary>
        public List<int> ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }

        public Control ParentControl
        {
            get { return c; }
            set { c = value; }
        }

        /// <summary>
        /// ID of the bin the grid shows. It starts at -1, and bin-only removal requires a value
        /// above zero, so that item stays disabled until a real ID is set.
        /// </summary>
        public int IDGroup
        {
            get { return m_IdGroup; }
            set { m_IdGroup = value; }
        }

        // grid type
        public CIPRemoteConstants.PluginGridType Plugin
        {
            get { return m_Plugin; }
            set { m_Plugin = value; }
        }

        public GridContainerType GridContainer
        {
            get { return m_GridContainer; }
            set { m_GridContainer = value; }
        }

        /// <summary>
        /// Gates every bin operation. While it is false, cut, paste and bin-only removal return
        /// false or do nothing, and the bin-only item is hidden.
        /// </summary>
        public bool IsBin
        {
            get { return m_IsBin; }
            set { m_IsBin = value; }
        }
        #endregion

        #region Enumeration

        private int m_IdGroup = -1;
        private PluginGridType m_Plugin;
        private GridContainerType m_GridContainer;
        private List<int> m_ListID;
        private bool m_IsBin;
        private BckNearline m_BckNearline;
        private SendTo m_SentoMenu;
        private CopyByGigE m_FlattenToXT;
        private CIPClipManager m_IPClipManager;

        private ToolStripMenuItem tsmiCut;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiDeleteTimelineAndClips;
        private ToolStripMenuItem tsmiPublish;
        private ToolStripMenuItem tsmiDeleteBinOnly;
        private ToolStripMenuItem tsmiCreateOnlineCopy;
        private ToolStripMenuItem tsmiCopyClipsLocally;
        private ToolStripMenuItem tsmiCopyShort;
        private ToolStripMenuItem tsmiCopyLong;
        private ToolStripMenuItem tsmiConvertTimeline;
        private ToolStripMenuItem tsmiExport;
        private ToolStripMenuItem tsmiSendTo;
        private ToolStripMenuItem tsmiFlattenToXT;
        private ToolStripMenuItem tsmiEditRename;
        private ToolStripMenuItem tsmiBckNearline;
        private ToolStripSeparator tsmiSeparator1;
        private ToolStripSeparator tsmiSeparator2;
        private ToolStripSeparator tsmiSeparator3;
        private ToolStripSeparator tsmiSeparator4;
        private ToolStripSeparator tsmiSeparator5;

        /// <summary>
        /// Classic and IPLOGEXPLORE are aliases of ClientDB (0), and IPEDIT is an alias of IPEdit
        /// (1), so an alias and its target compare as the same value.
        /// </summary>
        public enum GridContainerType
        {
            ClientDB = 0,

            IPEdit = 1,

            // the names of the grid: a classic or IP Logger explorer grid is the ClientDB one
            Classic = ClientDB, IPLOGEXPLORE = ClientDB, IPEDIT = IPEdit
        }

        /// <summary>
        /// Each value is stored as the Tag of its menu item and read back by
        /// toolStripMenuItem_Click. Nearline has no explicit value, so it takes 16, one more than
        /// FlattenToXT.
        /// </summary>
        public enum MenuItem
        {
            Cut = 0,
            Copy = 1,
            Paste = 2,

            Delete = 3,
            DeleteTimelineAndClips = 4,
            DeleteBinOnly = 5,

            CreateOnlineCopy = 6,
            CopyClipsLocally = 7,
            CopyLong = 8,
            CopyShort = 9,

            ConvertTimeline = 10,
            Publish = 11,
            Export = 12,
            sendTo = 13,
            EditRename = 14,
            FlattenToXT = 15,
            Nearline
        }

        #endregion

        #region ContextMenuBase Members and Events
        /// <summary>
        /// Sets every item text from a resource key, including the copy short and copy long
        /// subitems. All assignments share one try block, so if one lookup throws, the items after
        /// it keep their old text and the exception is only logged.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                // language
                tsmiCut.Text = JallaDex.JallaDex.RsxMgr.GetString("CUT");
                tsmiCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("COPY");
                tsmiPaste.Text = JallaDex.JallaDex.RsxMgr.GetString("PASTE");

                tsmiCreateOnlineCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CREATEONLINECOPY");
                tsmiCopyClipsLocally.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPYPLLOCAL");
                tsmiCopyShort.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_COPYSHORT");
                tsmiCopyLong.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_COPYLONG");

                tsmiDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE");
                tsmiDeleteTimelineAndClips.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE_TIMELINEANDCLIPS");
                tsmiPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_PUBLISH");

                tsmiEditRename.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EDIT_RENAME_TIMELINE");
                tsmiDeleteBinOnly.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELFROMBINONLY");

                tsmiConvertTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CONVERTTIMELINE");
                tsmiExport.Text = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_TLVIEW_EXPORT");
                tsmiSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDTO");
                tsmiFlattenToXT.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_FLATTENTOXT");
                tsmiBckNearline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        /// <summary>
        /// Creates each item with NewTSMenuItem, passing its MenuItem value and the one shared
        /// click handler. The items are then added to Items in the order the user sees them.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                // Cut
                tsmiCut = this.NewTSMenuItem<MenuItem>("tsmiCut", MenuItem.Cut, new EventHandler(toolStripMenuItem_Click));

                // Copy
                tsmiCopy = this.NewTSMenuItem<MenuItem>("tsmiCopy", MenuItem.Copy, new EventHandler(toolStripMenuItem_Click));

                // Paste
                tsmiPaste = this.NewTSMenuItem<MenuItem>("tsmiPaste", MenuItem.Paste, new EventHandler(toolStripMenuItem_Click));

                // Delete
                tsmiDelete = this.NewTSMenuItem<MenuItem>("tsmiDelete", MenuItem.Delete, new EventHandler(toolStripMenuItem_Click));

                // Delete Timeline And Clips
                tsmiDeleteTimelineAndClips = this.NewTSMenuItem<MenuItem>("tsmiDeleteTimelineAndClips", MenuItem.DeleteTimelineAndClips, new EventHandler(toolStripMenuItem_Click));
             
                // Publish timeline
                tsmiPublish = this.NewTSMenuItem<MenuItem>("tsmiPublish", MenuItem.Publish, new EventHandler(toolStripMenuItem_Click));

                // Edit rename
                tsmiEditRename = this.NewTSMenuItem<MenuItem>("tsmiEditRename", MenuItem.EditRename, new EventHandler(toolStripMenuItem_Click));

                // All three delete items use the same image from the 16x16 list.
                tsmiDelete.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[79];
                tsmiDeleteTimelineAndClips.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[79];

                tsmiDeleteBinOnly = this.NewTSMenuItem<MenuItem>("tsmiDeleteBinOnly", MenuItem.DeleteBinOnly, new EventHandler(toolStripMenuItem_Click));
                tsmiDeleteBinOnly.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[79];

                tsmiCreateOnlineCopy = this.NewTSMenuItem<MenuItem>("tsmiCreateOnlineCopy", MenuItem.CreateOnlineCopy, new EventHandler(toolStripMenuItem_Click));
                tsmiCopyClipsLocally = this.NewTSMenuItem<MenuItem>("tsmiCopyClipsLocally", MenuItem.CopyClipsLocally, new EventHandler(toolStripMenuItem_Click));
                tsmiCopyShort = this.NewTSMenuItem<MenuItem>("tsmiCopyShort", MenuItem.CopyShort, new EventHandler(toolStripMenuItem_Click));
                tsmiCopyLong = this.NewTSMenuItem<MenuItem>("tsmiCopyLong", MenuItem.CopyLong, new EventHandler(toolStripMenuItem_Click));

                // convert timeline
                tsmiConvertTimeline = this.NewTSMenuItem<MenuItem>("tsmiConvertTimeline", MenuItem.ConvertTimeline, new EventHandler(toolStripMenuItem_Click));

                // Export timelines
                tsmiExport = this.NewTSMenuItem<MenuItem>("tsmiExport", MenuItem.Export, new EventHandler(toolStripMenuItem_Click));

                // Send To...
                tsmiSendTo = this.NewTSMenuItem<MenuItem>("tsmiSendTo", MenuItem.sendTo, new EventHandler(toolStripMenuItem_Click));

                tsmiFlattenToXT = this.NewTSMenuItem<MenuItem>("tsmiFlattenToXT", MenuItem.FlattenToXT, new EventHandler(toolStripMenuItem_Click));
                tsmiBckNearline = this.NewTSMenuItem<MenuItem>("tsmiBckNearline", MenuItem.Nearline, new EventHandler(toolStripMenuItem_Click));
                // Copy short and copy long become a submenu of the copy-locally item, which is why
                // they are not in the top-level list below.
                tsmiCopyClipsLocally.DropDownItems.AddRange(new ToolStripItem[] { tsmiCopyShort, tsmiCopyLong });

                // Five separators split the menu into six groups: clipboard, online copy, local
                // copy and convert, publish and rename, deletions, then transfer and export.
                tsmiSeparator1 = new ToolStripSeparator();
                tsmiSeparator2 = new ToolStripSeparator();
                tsmiSeparator3 = new ToolStripSeparator();
                tsmiSeparator4 = new ToolStripSeparator();
                tsmiSeparator5 = new ToolStripSeparator();

                // Menu
                Items.AddRange(new ToolStripItem[] {tsmiCut,
                tsmiCopy,
                tsmiPaste,
                tsmiSeparator1,
                tsmiCreateOnlineCopy,
                tsmiSeparator2,
                tsmiCopyClipsLocally,
                tsmiConvertTimeline,
                tsmiSeparator3,
                tsmiPublish,
                tsmiEditRename,
                tsmiSeparator4,
                tsmiDelete,
                tsmiDeleteTimelineAndClips,
                tsmiDeleteBinOnly,
                tsmiSeparator5,
                tsmiSendTo,
                tsmiFlattenToXT,
                tsmiBckNearline,
                tsmiExport
                });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        /// <summary>
        /// Recomputes the menu from the current selection. It first passes ListID to the three
        /// helpers, then resets convert and rename to disabled and sets each item from its ICan...
        /// check, with each check guarded against a null list.
        /// </summary>
        protected override void RefreshMenu()
        {
            try
            {
                base.RefreshMenu();

                // update menu
                m_SentoMenu.ListID = m_ListID;
                m_FlattenToXT.ListID = m_ListID;
                m_BckNearline.ListID = m_ListID;

                // désactivation des menus
                tsmiConvertTimeline.Enabled = false;
                // Convert and rename start disabled and are only enabled again in the
                // single-selection block at the end.
                tsmiEditRename.Enabled = false;

                tsmiCopy.Visible = true;
                tsmiCopy.Enabled = (m_ListID != null && ICanCopy(m_ListID));
                tsmiCut.Visible = true;
                tsmiCut.Enabled = (m_ListID != null && ICanCut(m_IdGroup));
                tsmiPaste.Visible = true;
                // Paste does not look at the selection. It depends only on the bin and on the
                // clipboard contents.
                tsmiPaste.Enabled = ICanPaste(m_IdGroup);

                tsmiSendTo.Visible = true;
                tsmiFlattenToXT.Visible = true;
                tsmiBckNearline.Visible = true;
                tsmiExport.Visible = true;

                tsmiCreateOnlineCopy.Visible = true;
                tsmiCopyClipsLocally.Visible = true;
                tsmiCopyShort.Visible = true;
                tsmiCopyLong.Visible = true;
                tsmiSeparator2.Visible = true;
                // Convert stays hidden even though its Enabled value is still computed below.
                tsmiConvertTimeline.Visible = false;

                tsmiCreateOnlineCopy.Enabled = (m_ListID != null && ICanCreateOnlineCopy(m_ListID));

                // The parent copy-locally item follows the same rule as copy short: exactly one
                // timeline and the timeline create right.
                tsmiCopyClipsLocally.Enabled = (m_ListID != null && ICanCopyShort(m_ListID));
                tsmiCopyShort.Enabled = (m_ListID != null && ICanCopyShort(m_ListID));
                tsmiCopyLong.Enabled = (m_ListID != null && ICanCopyLong(m_ListID));

                tsmiDelete.Enabled = (m_ListID != null && ICanDelete(m_ListID));
                tsmiDeleteTimelineAndClips.Enabled = (m_ListID != null && ICanDelete(m_ListID));

                tsmiPublish.Enabled = (m_ListID != null && ICanPublish(m_ListID));

                tsmiDeleteBinOnly.Visible = m_IsBin;
                // Count > 0 is checked here as well as inside ICanDeleteBinOnly, and an empty list
                // gives false either way.
                tsmiDeleteBinOnly.Enabled = (m_ListID != null && m_ListID.Count > 0 && ICanDeleteBinOnly(m_ListID, m_IdGroup));

                // Example: with ListID {42}, convert and rename take their ICan results for 42,
                // and export, send-to, flatten and nearline are switched on. With no IDs or with
                // two or more, this block is skipped, so those four items keep whatever Enabled
                // value they already had.
                if (m_ListID != null && m_ListID.Count == 1)
                {
                    tsmiConvertTimeline.Enabled = ICanConvertTimeline(m_ListID[0]);
                    tsmiEditRename.Enabled = ICanEditRenameTimeline(m_ListID[0]);
                    tsmiExport.Enabled = true;
                    tsmiSendTo.Enabled = true;
                    tsmiFlattenToXT.Enabled = true;
                    tsmiBckNearline.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }
        #endregion

        #region Function Copy

        /// <summary>
        /// Always allows copying. The callers' null checks on the list are the only guard.
        /// </summary>
        public bool ICanCopy(List<int> _ListID)
        {
            return true;
        }

        /// <summary>
        /// Hands the selection to CopyCut with the last argument false, where Cut passes true. Here
        /// the group is the m_IdGroup field, while Cut takes it as a parameter.
        /// </summary>
        public void Copy(List<int> _ListID)
        {
            try
            {
                CopyCut(GridElementType.TIMELINE, m_Plugin, _ListID, m_IdGroup, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Function Cut

        /// <summary>
        /// Returns true only when IsBin is set, m_IdGroup resolves through GetBin to a LOCAL bin,
        /// and the user has BIN.MODIFY on that group. The test reads the m_IdGroup field rather
        /// than the argument. Any exception is logged and gives false.
        /// </summary>
        public bool ICanCut(int _IdGroup)
        {
            bool _ret_ = false;
            try
            {
                if (m_IsBin)
                {
                    Bin _bin = GetBin(m_IdGroup, m_Plugin);
                    if (_bin != null && _bin.Type.Value == CIPRemoteConstants.BinType.LOCAL)
                    {
                        if (CUserManager.UserManager.CanI(UserManager.BIN.MODIFY, m_IdGroup))
                        {
                            _ret_ = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _ret_;
        }

        public void Cut(List<int> _ListID, int _IdGroup)
        {
            try
            {
                CopyCut(GridElementType.TIMELINE, m_Plugin, _ListID, _IdGroup, true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Function Paste

        /// <summary>
        /// Runs the same test as cut, plus IsDataInClipboard for the resolved bin, so paste is
        /// offered only when the clipboard holds something for that bin. The bin is looked up from
        /// the argument, but the rights check uses m_IdGroup.
        /// </summary>
        public bool ICanPaste(int _IdGroup)
        {
            Bin _bin;
            bool _bOk = false;
            try
            {
                if (m_IsBin)
                {
                    _bin = GetBin(_IdGroup, m_Plugin);
                    if (_bin != null && _bin.Type.Value == CIPRemoteConstants.BinType.LOCAL && IsDataInClipboard(_bin))
                    {
                        if (CUserManager.UserManager.CanI(UserManager.BIN.MODIFY, m_IdGroup))
                        {
                            _bOk = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _bOk;
        }

        /// <summary>
        /// Moves or copies timelines from the clipboard into bin _IdGroup. It checks again that the
        /// bin is LOCAL and that the user has BIN.MODIFY on the bin's own ID before it reads the
        /// clipboard.
        /// </summary>
        public void Paste(List<int> _ListID, int _IdGroup)
        {
            Bin _bin = null;
            System.Windows.Forms.IDataObject _IDataObject = null;
            try
            {
                if (m_IsBin)
                {
                    _bin = GetBin(_IdGroup, m_Plugin);

                    if (_bin != null && _bin.Type.Value == CIPRemoteConstants.BinType.LOCAL)
                    {
                        if (CUserManager.UserManager.CanI(UserManager.BIN.MODIFY, _bin.ID.Value))
                        {
                            _IDataObject = Clipboard.GetDataObject();
                            if (_IDataObject != null)
                            {
                                // Only the first format reported by the data object is read.
                                // Content that is not a List<CExchangeObject> is ignored.
                                Object _content = _IDataObject.GetData(_IDataObject.GetFormats()[0]);
                                if (_content is List<CExchangeObject>)
                                {
                                    List<CExchangeObject> _list = (List<CExchangeObject>)_content;
                                    foreach (CExchangeObject _exchange in _list)
                                    {
                                        //transfer between bins or copy from element grid
                                        if (_exchange.Type == ExchangeObjectType.ELEMENTGRID_COPYCUT && _exchange.Params != null && _exchange.Params != null)
                                        {
                                            // Params must be an object array of {operation, source
                                            // bin ID}. The removal below casts the ID straight to
                                            // Int32, so it must be boxed as an int.
                                            object[] _params = (object[])_exchange.Params;

                                            // Items whose source bin is the target bin are
                                            // skipped. Example: {"CUT", 12} pasted into bin 30
                                            // removes the timeline from bin 12 and inserts it into
                                            // bin 30, while the same item pasted into bin 12 does
                                            // nothing.
                                            if (_params.Length == 2 && Convert.ToInt32(_params[1]) != _bin.ID.Value)
                                            {
                                                if (_params[0].ToString() == "CUT")
                                                {
                                                    // For a cut, the element is removed from the source
                                                    // bin before it is inserted into the target. A copy
                                                    // only inserts.
                                                    BinManager.BinManager.Instance.RemoveElemFromBin(((Int32)_params[1]), _exchange.PrimaryKey, CIPRemoteConstants.BinElemType.TIMELINE);
                                                    BinManager.BinManager.Instance.InsertElemInBin(_IdGroup, _exchange.PrimaryKey, CIPRemoteConstants.BinElemType.TIMELINE);
                                                }
                                                else if (_params[0].ToString() == "COPY")
                                                {
                                                    BinManager.BinManager.Instance.InsertElemInBin(_IdGroup, _exchange.PrimaryKey, CIPRemoteConstants.BinElemType.TIMELINE);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Function Create online copy

        /// <summary>
        /// Requires exactly one selected ID and the TIMELINE.CREATE right, checked with -1 as the
        /// second argument, so the result does not depend on the bin.
        /// </summary>
        public bool ICanCreateOnlineCopy(List<int> _ListID)
        {
            bool _bOk = false;
            try
            {
                if (_ListID != null && _ListID.Count == 1)
                {
                    if (CUserManager.UserManager.CanI(UserManager.TIMELINE.CREATE, -1))
                    {
                        _bOk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _bOk;
        }

        /// <summary>
        /// Runs the check again, then calls copyTimeLine. Inside a bin the call also passes -1 and
        /// the bin ID; outside a bin it passes the list alone.
        /// </summary>
        public void CreateOnlineCopy(List<int> _ListID)
        {
            try
            {
                if (ICanCreateOnlineCopy(_ListID))
                {
                    if (m_IsBin)
                    {
                        TimeLineDBMgr.copyTimeLine(_ListID, -1, m_IdGroup);
                    }
                    else
                    {
                        TimeLineDBMgr.copyTimeLine(_ListID);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        /// <summary>
        /// Same rule as ICanCreateOnlineCopy: exactly one ID and the TIMELINE.CREATE right.
        /// </summary>
        public bool ICanCopyShort(List<int> _ListID)
        {
            bool _ret_ = false;
            try
            {
                if (_ListID != null && _ListID.Count == 1)
                {
                    if (CUserManager.UserManager.CanI(UserManager.TIMELINE.CREATE, -1))
                    {
                        _ret_ = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _ret_;
        }

        /// <summary>
        /// Copies only the first ID, which the check guarantees is the only one. True selects the
        /// short copy, and Copylong passes false for the long one.
        /// </summary>
        public void CopyShort(List<int> _ListID)
        {
            try
            {
                if (ICanCopyShort(_ListID))
                {
                    TimeLineDBMgr.copyShortLong(_ListID[0], true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        public bool ICanCopyLong(List<int> _ListID)
        {
            bool _ret_ = false;
            try
            {
                if (_ListID != null && _ListID.Count == 1)
                {
                    if (CUserManager.UserManager.CanI(UserManager.TIMELINE.CREATE, -1))
                    {
                        _ret_ = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _ret_;
        }

        public void Copylong(List<int> _ListID)
        {
            try
            {
                if (ICanCopyLong(_ListID))
                {
                    TimeLineDBMgr.copyShortLong(_ListID[0], false);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Funtion Publish

        /// <summary>
        /// RefreshMenu and the click handler pass the single selected timeline ID as _IdGroup. An
        /// ID of zero or below gives false; otherwise the result is the TIMELINE.MODIFY right on
        /// that ID.
        /// </summary>
        public bool ICanEditRenameTimeline(int _IdGroup)
        {
            bool _ret_ = false;
            try
            {
                if (_IdGroup > 0)
                {
                    if (CUserManager.UserManager.CanI(UserManager.TIMELINE.MODIFY, _IdGroup))
                    {
                        _ret_ = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _ret_;
        }

        /// <summary>
        /// Does no rights check itself, so callers must run ICanEditRenameTimeline first, as the
        /// click handler does.
        /// </summary>
        public void EditRenameTimeline(int _IdGroup)
        {
            try
            {
                TimeLineDBMgr.EditRenameTimeline(c, _IdGroup);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Function ConvertTimeline

        /// <summary>
        /// Same test as ICanEditRenameTimeline: a positive ID and TIMELINE.MODIFY on it.
        /// </summary>
        public bool ICanConvertTimeline(int _IdGroup)
        {
            bool _bIsOk = false;
            try
            {
                if (_IdGroup > 0)
                {
                    if (CUserManager.UserManager.CanI(UserManager.TIMELINE.MODIFY, _IdGroup))
                    {
                        _bIsOk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _bIsOk;
        }

        /// <summary>
        /// Calls ChangeTimelineConfig without checking rights. The click handler runs
        /// ICanConvertTimeline first.
        /// </summary>
        public void ConvertTimeline(int _IdGroup)
        {
            try
            {
                TimeLineDBMgr.ChangeTimelineConfig(_IdGroup);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion

        #region Function Delete

        /// <summary>
        /// A null or empty list gives false. Otherwise TIMELINE.DELETE is checked in one call over
        /// the whole array of IDs.
        /// </summary>
        public bool ICanDelete(List<int> _ListID)
        {
            bool _bIsOk = false;
            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    _bIsOk = CUserManager.UserManager.CanI(UserManager.TIMELINE.DELETE, _ListID.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _bIsOk;
        }

        /// <summary>
        /// Same shape as ICanDelete, but checks the TIMELINE.COLLABORATIVE right.
        /// </summary>
        public bool ICanPublish(List<int> _ListID)
        {
            bool _bIsOk = false;
            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    _bIsOk = CUserManager.UserManager.CanI(UserManager.TIMELINE.COLLABORATIVE, _ListID.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _bIsOk;
        }

        /// <summary>
        /// Repeats the check, then publishes the IDs as TIMELINE_ANNOTATION elements through
        /// PublishWithSave.
        /// </summary>
        public void Publish(List<int> _ListID)
        {
            try
            {
                if (ICanPublish(_ListID))
                {
                    // publish timeLine
                    CUserManager.UserManager.PublishWithSave(c, UserManager.Elements.TIMELINE_ANNOTATION, _ListID.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        /// <summary>
        /// Deletes the timelines only and keeps their clips.
        /// </summary>
        public void Delete(List<int> _ListID)
        {
            Delete(_ListID, false);
        }

        /// <summary>
        /// supprime un timeline, si _deleteClips est a true, on supprime
        /// egalement les clips.
        /// </summary>
        /// <param name="_ListID"></param>
        /// <param name="_deleteClips"></param>
        public void Delete(List<int> _ListID, bool _deleteClips)
        {
            try
            {
                if (ICanDelete(_ListID))
                {
                    // Asks for confirmation, replacing %1 in the message with the count, so three
                    // IDs show 3. Any answer other than Yes cancels the deletion.
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETETIMELINE").Replace("%1", _ListID.Count.ToString()), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETETIMELINE_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        TimeLineDBMgr.DeleteTimeLine(_ListID, _deleteClips);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }
        #endregion

        #region Function DeleteBinOnly

        /// <summary>
        /// Needs a non-empty list, a positive group ID and IsBin. For a LOCAL bin the answer is
        /// BIN.MODIFY on that bin. For any other bin, all descendant bins are collected and
        /// BIN.MODIFY is required on each one, and a bin with no descendants gives false.
        /// </summary>
        public bool ICanDeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            bool _ret_ = false;
            Bin _bin = null;

            try
            {
                if (_ListID != null && _ListID.Count > 0 && _IdGroup > 0 && m_IsBin)
                {
                    _bin = GetBin(_IdGroup, m_Plugin);
                    if (_bin != null)
                    {
                        if (_bin.Type.Value == CIPRemoteConstants.BinType.LOCAL)
                        {
                            _ret_ = CUserManager.UserManager.CanI(UserManager.BIN.MODIFY, _bin.ID.Value);
                        }
                        else
                        {
                            List<Bin> _listSons = new List<Bin>();
                            // GetSonListRecursiv fills _listSons with the bin's descendants, and
                            // the bin is fetched again for this call.
                            BinManager.BinManager.Instance.RootNode.MyTree.GetSonListRecursiv(GetBin(_IdGroup, m_Plugin), _listSons);
                            if (_listSons != null && _listSons.Count > 0)
                            {
                                _ret_ = true;
                                foreach (Bin _son in  _listSons)
                                {
                                    // Once any descendant fails the check, _ret_ stays false.
                                    // Example: with descendants A and B and rights on A only, the
                                    // result is false.
                                    _ret_ = CUserManager.UserManager.CanI(UserManager.BIN.MODIFY, _son.ID.Value) ? _ret_ : false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
            return _ret_;
        }

        /// <summary>
        /// Removes the timelines from bin _IdGroup without deleting them. It does nothing if the
        /// list is empty, the ID is not positive or the bin cannot be loaded. Callers run
        /// ICanDeleteBinOnly first, as the click handler does.
        /// </summary>
        public void DeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            try
            {
                Bin _bin = new Bin();
                String _msg = "";
                String _title = "";
                if (_ListID != null && _ListID.Count > 0 && _IdGroup > 0)
                {
                    _bin.ID.Value = _IdGroup;
                    // Loads the bin whose ID was just set, so its name can appear in the prompt.
                    // If loading fails, no prompt is shown.
                    if (_bin.LoadFromDB(false))
                    {
                        _title = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN_TITLE");

                        // For one timeline the message uses the bin name as %1. For several, it
                        // uses the count as %1 and the bin name as %2.
                        if (_ListID.Count == 1)
                        {
                            _msg = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_1TL_FROM_BIN").Replace("%1", _bin.Name.Value);
                        }
                        else
                        {
                            _msg = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN").Replace("%1", _ListID.Count.ToString()).Replace("%2", _bin.Name.Value);
                        }

                        if ((TORVOLINMessageBox.ZensaRo.MessageBox.Show(_msg, _title, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                        {
                            // Any return code other than OK is reported through the error manager.
                            // Answering No at the prompt leaves the bin unchanged.
                            if (BinManager.BinManager.Instance.RemoveElemFromBin(_IdGroup, _ListID.ToArray(), CIPRemoteConstants.BinElemType.TIMELINE) != TorvoLinReturnCode.General.Default.OK)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTREMOVECLIPFROMBIN");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }
        #endregion
        #region Function toolbar event

        /// <summary>
        /// Reads the MenuItem from the clicked item's Tag and raises PerformMenuClick with it
        /// before running the matching action. Most actions sit behind their own ICan... check.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    // The cast needs Tag to hold a MenuItem value; anything else throws and is
                    // logged.
                    MenuItem _id = (MenuItem)((ToolStripMenuItem)sender).Tag;
                    PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(_id));
                    switch (_id)
                    {
                        case MenuItem.Copy: { if (m_ListID != null && ICanCopy(m_ListID)) Copy(m_ListID); break; }
                        // Cut and paste depend on the bin rather than the selection, so the list
                        // is not tested here.
                        case MenuItem.Cut: { if (ICanCut(m_IdGroup)) Cut(m_ListID, m_IdGroup); break; }
                        case MenuItem.Paste: { if (ICanPaste(m_IdGroup)) Paste(m_ListID, m_IdGroup); break; }

                        case MenuItem.CreateOnlineCopy: { if (m_ListID != null && ICanCreateOnlineCopy(m_ListID)) CreateOnlineCopy(m_ListID); break; }
                        case MenuItem.CopyShort: { if (m_ListID != null && ICanCopyShort(m_ListID)) CopyShort(m_ListID); break; }
                        case MenuItem.CopyLong: { if (m_ListID != null && ICanCopyLong(m_ListID)) Copylong(m_ListID); break; }

                        // convert timeline
                        case MenuItem.ConvertTimeline: { if (m_ListID != null && m_ListID.Count == 1 && ICanConvertTimeline(m_ListID[0])) ConvertTimeline(m_ListID[0]); break; }

                        case MenuItem.EditRename: { if (m_ListID != null && m_ListID.Count == 1 && ICanEditRenameTimeline(m_ListID[0])) EditRenameTimeline(m_ListID[0]); break; }

                        //Publish
                        case MenuItem.Publish: { if (m_ListID != null && ICanPublish(m_ListID)) Publish(m_ListID); break; }

                        case MenuItem.Delete: { if (m_ListID != null && ICanDelete(m_ListID)) Delete(m_ListID, false); break; }
                        case MenuItem.DeleteTimelineAndClips: { if (m_ListID != null && ICanDelete(m_ListID)) Delete(m_ListID, true); break; }
                        case MenuItem.DeleteBinOnly: { if (m_ListID != null && ICanDeleteBinOnly(m_ListID, m_IdGroup)) DeleteBinOnly(m_ListID, m_IdGroup); break; }

                        // Export needs only a non-null list, with no rights check.
                        case MenuItem.Export: { if (m_ListID != null) TimeLineDBMgr.ExportTimeline(m_ListID); break; }
                        
                        // These three items were handed to their helpers in the constructor, so
                        // here the helpers only receive the current list.
                        case MenuItem.sendTo:
                            {
                                this.m_SentoMenu.ListID = this.m_ListID;
                                break;
                            }
                        case MenuItem.FlattenToXT:
                            {
                                this.m_FlattenToXT.ListID = this.m_ListID;
                                break;
                            }
                        case MenuItem.Nearline:
                            {
                                this.m_BckNearline.ListID = this.m_ListID;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Declared with new, so it hides the base Dispose and runs only when called through this
        /// type. The clip manager and the helpers are disposed before the base. If one call throws,
        /// the calls after it are skipped and the exception is logged.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                if (m_IPClipManager != null) m_IPClipManager.Dispose();
                if (m_SentoMenu != null) m_SentoMenu.Dispose();
                if(m_FlattenToXT != null) m_FlattenToXT.Dispose();
                if (m_BckNearline != null) m_BckNearline.Dispose();
                base.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(d, ex);
            }
        }

        #endregion
    }
}
