/*
 * Builds and runs a "send to" submenu. It fills a given parent menu item with entries for the
 * user's default bin, the default playlist and every target the database returns, then carries out
 * the chosen action on the IDs in ListID. The constructor hooks the parent's DropDownOpening and
 * DropDownClosed events: each opening rebuilds the entries through RefreshMenu, and each closing
 * empties them and leaves a placeholder. Every entry's Tag holds an object array of action, target
 * ID and XML unit ID, which toolStripMenuItem_Click unpacks to raise Click and then to pick the
 * matching ICan... check and send method. The checks and sends read CurrentType, ListID and the
 * timecode properties from fields, so the caller sets them before the menu opens or is clicked.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using CIpRemoteDb;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using System.Data.SqlClient;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.General;
using static LorviDor.IpdImages;
using CLog = Log.CLog;
using IPClipManager;
using UserManager;
using ScreenManager;
using PlayerControler;
using CIpRemoteCom;
using XFileManager;
using SourceControler;
using PlaylistControler;
using BinManager;
using TimeLineObjects;
using JallaDex;

namespace IpdContextMenu
{
    /// <summary>
    /// Owns five fixed menu items that are reused on every opening, plus target items built anew
    /// each time. It keeps one nullable train-check result that several methods share.
    /// </summary>
    public class SendTo : IDisposable
    {
        /// <summary>The images of the send-to entries, by their places in LorviDor's 16x16 list.</summary>
        private enum ImageIndex16x16
        {
            /// <summary>
            /// Each member takes its value from LorviDor's Image16x16Index and is cast to int to
            /// index ipdImage.ImageList16x16.Images. XML targets have no member here and get no
            /// icon.
            /// </summary>
            BinLight = Image16x16Index.send_to_default_bin,
            Playlist = Image16x16Index.send_to_default_playlist,
            TargetSearchLight = Image16x16Index.send_to_target,
            cross = Image16x16Index.window_close,
            ArchiveScheduler = Image16x16Index.DefaultArchive,
            Archive = Image16x16Index.send_to_archive,
            braverenLogo = Image16x16Index.send_to_braveren,
            CE = Image16x16Index.send_to_CE,
            Fcplogo = Image16x16Index.SendToFCP,
            xt = Image16x16Index.XTBlue,
            Group = Image16x16Index.Export_To_Group
        }

        /// <summary>
        /// Action codes stored at index 0 of every entry's Tag. DefaultBin through DefaultArchive
        /// belong to the fixed items built in InitToolStrip. RefreshMenu picks one of the seven
        /// SendTo... codes from each database target's type, and toolStripMenuItem_Click routes all
        /// seven to the same check and SendToArchive.
        /// </summary>
        public enum MenuItem
        {
            DefaultBin, DefaultPL, AddArchive, RemoveArchive, DefaultArchive,
            SendToCE, SendToBraveren, SendToArchive, SendToFCP, SendToXT, SendToXML, SendToGroup
        }

        #region Events

        /// <summary>
        /// Raised from toolStripMenuItem_Click before the action runs, with SendToEventArgs
        /// carrying the action, target ID and XML unit ID. The sender is the clicked menu item, not
        /// this object. It is not raised while ListID is null or empty.
        /// </summary>
        public event EventHandler Click;

        #endregion

        #region Attributes

        private int m_BinID = -1;

        /// <summary>
        /// Category passed to every CLog.AddException call and to each CIpRemoteDb connection this
        /// class opens.
        /// </summary>
        private int m_LogType = 93;

        /// <summary>
        /// These three flags decide whether RefreshMenu adds the default bin, default playlist and
        /// default archive entries. A hidden entry is simply not added, rather than shown disabled.
        /// </summary>
        private bool m_DisplaySendToDefaultBin = true;
        private bool m_DisplaySendToDefaultPL = true;
        private bool m_DisplaySendToArchive = true;
        /// <summary>
        /// When false, RefreshMenu runs no target query and adds neither the default archive entry
        /// nor the add and remove target entries.
        /// </summary>
        private bool m_EnableSendToTargets = true;
        private bool m_EnableSendToDefaultPl = true;
        /// <summary>
        /// When true, RefreshMenu stops after the default bin and playlist entries, with no
        /// separator and no targets.
        /// </summary>
        private bool m_EnableOnlyDefault = false;
        private bool m_OnlyShowNormalTarget = false;

        /// <summary>
        /// Selected IDs, read according to m_CurrentType. ASSET means asset IDs, resolved to clips
        /// through GetClipsFromAssets. MONITOR means asset item IDs, matched on AssetItem.ID. BIN
        /// means bin IDs passed to BinManager. TIMELINE means timeline IDs.
        /// </summary>
        List<int> m_ListID = null;
        /// <summary>
        /// Element type of the selection. Nearly every check and send method switches on it, and
        /// types a method does not list fall through to doing nothing or returning false.
        /// </summary>
        CIPRemoteConstants.GridElementType m_CurrentType;
        /// <summary>
        /// Parent item whose DropDownItems this class clears and refills. It stays null when the
        /// constructor gets a null parent, and then no events are hooked.
        /// </summary>
        ToolStripMenuItem m_Father;
        CIPClipManager m_IPClipManager;
        Control m_ParentControl;
        /// <summary>
        /// Optional player. SendToPL routes the clip it is showing through it, and SendToArchive
        /// resets its in and out points after sending a changed range. Every use checks for null.
        /// </summary>
        CPlayerControler m_PlayerControler = null;
        /// <summary>
        /// Marked in and out points. When both are non-null and not IsNull, RefreshMenu lifts the
        /// train restriction, and SendToArchive can send train material as just that range.
        /// </summary>
        TimeCode m_TCIN = null;
        TimeCode m_TCOUT = null;
        /// <summary>
        /// Time-of-day in and out points that MakeShortStream gives the new clip as TCIn, TCOut and
        /// the source of its duration.
        /// </summary>
        TimeCode m_TODTCIN = null;
        TimeCode m_TODTCOUT = null;
        /// <summary>
        /// Result of the last IsOnlyTrainSelected query, or null when none is held. RefreshMenu
        /// clears it only when it finishes, so a value computed during a click stays until the next
        /// completed refresh or until the caller resets it.
        /// </summary>
        private bool? m_IsOnlyTrainSelectedCache = null;
        /// <summary>
        /// Fixed entries, created once by InitToolStrip, added back on each opening and disposed in
        /// Dispose.
        /// </summary>
        private ToolStripMenuItem tsmiDefaultBin;
        private ToolStripMenuItem tsmiDefaultPL;
        private ToolStripMenuItem tsmiAddTarget;
        private ToolStripMenuItem tsmiRemoveTarget;
        private ToolStripMenuItem tsmiDefaultArchive;

        #endregion

        #region Properties

        public int BinID
        {
            get { return m_BinID; }
            set { m_BinID = value; }
        }

        /// <summary>
        /// Must hold at least one ID before an entry is clicked; otherwise the click handler does
        /// nothing at all.
        /// </summary>
        public List<int> ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }

        public bool DisplaySendToArchive
        {
            get { return m_DisplaySendToArchive; }
            set { m_DisplaySendToArchive = value; }
        }

        public bool DisplaySendToBin
        {
            get { return m_DisplaySendToDefaultBin; }
            set { m_DisplaySendToDefaultBin = value; }
        }

        public bool DisplaySendToPL
        {
            get { return m_DisplaySendToDefaultPL; }
            set { m_DisplaySendToDefaultPL = value; }
        }

        public bool EnableSendToTarget
        {
            get { return m_EnableSendToTargets; }
            set { m_EnableSendToTargets = value; }
        }

        public bool EnableSendToDefaultPl
        {
            get { return m_EnableSendToDefaultPl; }
            set { m_EnableSendToDefaultPl = value; }
        }

        public bool EnableOnlyDefault
        {
            get { return m_EnableOnlyDefault; }
            set { m_EnableOnlyDefault = value; }
        }

        public bool OnlyShowNormalTarget
        {
            get { return m_OnlyShowNormalTarget; }
            set { m_OnlyShowNormalTarget = value; }
        }


        /// <summary>
        /// The constructor also sets this. A change takes effect on the next opening or click,
        /// because nothing is cached by type.
        /// </summary>
        public CIPRemoteConstants.GridElementType CurrentType
        {
            get { return m_CurrentType; }
            set { m_CurrentType = value; }
        }

        public Control ParentControl
        {
            get { return m_ParentControl; }
            set { m_ParentControl = value; }
        }

        public CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
            set { m_PlayerControler = value; }
        }

        public TimeCode TCIN
        {
            get { return m_TCIN; }
            set { m_TCIN = value; }
        }

        public TimeCode TCOUT
        {
            get { return m_TCOUT; }
            set { m_TCOUT = value; }
        }

        public TimeCode TODTCIN
        {
            get { return m_TODTCIN; }
            set { m_TODTCIN = value; }
        }

        public TimeCode TODTCOUT
        {
            get { return m_TODTCOUT; }
            set { m_TODTCOUT = value; }
        }

        /// <summary>
        /// Setting null forces IsOnlyTrainSelected to query again; setting true or false makes it
        /// return that value without a query.
        /// </summary>
        public bool? IsOnlyTrainSelectedCache
        {
            get { return m_IsOnlyTrainSelectedCache; }
            set { m_IsOnlyTrainSelectedCache = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitToolStrip runs before ChangeLanguage because ChangeLanguage writes into the items it
        /// creates. A null parent leaves the object with no items and no hooked events. An
        /// exception part way is logged and leaves a partly wired object.
        /// </summary>
        public SendTo(ToolStripMenuItem _Father, CIPClipManager _IPClipManager, CIPRemoteConstants.GridElementType _ElementType)
        {
            try
            {
                if (_Father != null)
                {
                    m_Father = _Father;
                    m_IPClipManager = _IPClipManager;
                    m_CurrentType = _ElementType;
                    InitToolStrip();
                    ChangeLanguage();
                    //needed to trigger DropDownOpening
                    m_Father.DropDownItems.Add("ToLoad");
                    // The placeholder is removed by RefreshMenu's Clear during DropDownOpening,
                    // before the real entries are added.
                    m_Father.DropDownOpening += new EventHandler(m_Father_DropDownOpening);
                    m_Father.DropDownClosed += new EventHandler(m_Father_DropDownClosed);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Private Functions

        #region Functions

        /// <summary>
        /// Only the three archive-target entries get their text here. The default bin and playlist
        /// labels include the current bin or playlist name, so RefreshMenu builds them on each
        /// opening. The constructor and every refresh call this, so a language change shows on the
        /// next opening.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                tsmiAddTarget.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ADDARCHIVE");
                tsmiRemoveTarget.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_REMOVEARCHIVE");
                tsmiDefaultArchive.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ARCHIVE");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Each fixed item carries 0 as target and XML unit ID in its Tag, because its action uses
        /// no target. All items, fixed or built per opening, share one click handler.
        /// </summary>
        private void InitToolStrip()
        {
            try
            {
                tsmiDefaultBin = new ToolStripMenuItem();
                tsmiDefaultBin.Name = "tsmiDefaultBin";
                tsmiDefaultBin.Tag = new Object[] { MenuItem.DefaultBin, 0, 0 };
                // The image is looked up by casting the ImageIndex16x16 member to int; a member
                // that falls outside the image list throws here, and the exception is logged.
                tsmiDefaultBin.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.BinLight];
                tsmiDefaultBin.Click += new EventHandler(toolStripMenuItem_Click);
                tsmiDefaultPL = new ToolStripMenuItem();
                tsmiDefaultPL.Name = "tsmiDefaultPL";
                tsmiDefaultPL.Tag = new Object[] { MenuItem.DefaultPL, 0, 0 };
                tsmiDefaultPL.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.Playlist];
                tsmiDefaultPL.Click += new EventHandler(toolStripMenuItem_Click);
                tsmiAddTarget = new ToolStripMenuItem();
                tsmiAddTarget.Name = "tsmiAddTarget";
                tsmiAddTarget.Tag = new Object[] { MenuItem.AddArchive, 0, 0 };
                tsmiAddTarget.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.TargetSearchLight];
                tsmiAddTarget.Click += new EventHandler(toolStripMenuItem_Click);
                tsmiRemoveTarget = new ToolStripMenuItem();
                tsmiRemoveTarget.Name = "tsmiRemoveTarget";
                tsmiRemoveTarget.Tag = new Object[] { MenuItem.RemoveArchive, 0, 0 };
                tsmiRemoveTarget.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.cross];
                tsmiRemoveTarget.Click += new EventHandler(toolStripMenuItem_Click);
                tsmiDefaultArchive = new ToolStripMenuItem();
                tsmiDefaultArchive.Name = "tsmiDefaultArchive";
                tsmiDefaultArchive.Tag = new Object[] { MenuItem.DefaultArchive, 0, 0 };
                tsmiDefaultArchive.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.ArchiveScheduler];
                tsmiDefaultArchive.Click += new EventHandler(toolStripMenuItem_Click);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clearing detaches the fixed items, which live on in their fields, and drops the
        /// per-opening target items. The placeholder goes back so the parent again has a drop-down
        /// to open.
        /// </summary>
        void m_Father_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                m_Father.DropDownItems.Clear();
                //needed to trigger DropDownOpening
                m_Father.DropDownItems.Add("ToLoad");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilding on each opening means permissions, the default bin and playlist, and the
        /// Target table are read fresh every time the submenu is shown.
        /// </summary>
        void m_Father_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                RefreshMenu(sender);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unpacks the clicked item's Tag, notifies Click subscribers, then runs the action behind
        /// its ICan... check.
        /// </summary>
        void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int _TargetID = -1;
            int _XMLUnitID = -1;
            try
            {
                // The casts below expect the three-element object array set by InitToolStrip or
                // RefreshMenu. Any other Tag, such as the placeholder's null, throws and is only
                // logged.
                if (sender is ToolStripMenuItem && m_ListID != null && m_ListID.Count > 0)
                {
                    MenuItem _MenuItem = (MenuItem)((object[])(((ToolStripMenuItem)sender).Tag))[0];
                    _TargetID = (int)((object[])(((ToolStripMenuItem)sender).Tag))[1];
                    _XMLUnitID = (int)((object[])(((ToolStripMenuItem)sender).Tag))[2];
                    //Call click event handler
                    if (Click != null)
                    {
                        Click(sender, new SendToEventArgs(_MenuItem, _TargetID, _XMLUnitID));
                    }
                    // Each action is checked again at click time, since selection and rights may
                    // have changed since the menu was built. RemoveArchive runs without a check.
                    switch (_MenuItem)
                    {
                        case MenuItem.DefaultArchive:
                            if (ICanSendToDefaultArchive(m_ListID))
                            {
                                SendToDefaultArchive(m_ListID);
                            }
                            break;
                        case MenuItem.AddArchive:
                            if (ICanAddArchiveTarget())
                            {
                                AddArchiveTarget();
                            }
                            break;
                        case MenuItem.RemoveArchive:
                            RemoveArchiveTarget();
                            break;
                        // ICanSendToDefaultBin applies the train check without the in/out override
                        // that RefreshMenu uses for enabling the entry.
                        case MenuItem.DefaultBin:
                            if (ICanSendToDefaultBin(m_ListID))
                            {
                                SendToDefaultBin(m_ListID);
                            }
                            break;
                        case MenuItem.DefaultPL:
                            if (ICanSendToDefaultPL(m_ListID))
                            {
                                SendToDefaultPL(m_ListID);
                            }
                            break;
                        // All seven target kinds share one check and one send. Only the target and
                        // XML unit IDs are passed on, not the action code.
                        case MenuItem.SendToCE:
                        case MenuItem.SendToBraveren:
                        case MenuItem.SendToArchive:
                        case MenuItem.SendToFCP:
                        case MenuItem.SendToXT:
                        case MenuItem.SendToXML:
                        case MenuItem.SendToGroup:
                            if (ICanSendToArchive(m_ListID))
                            {
                                SendToArchive(m_ListID, _TargetID, _XMLUnitID);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #endregion

        #region Public Functions

        /// <summary>
        /// Removing a newly built delegate works because delegates compare equal by target and
        /// method. Only the five fixed items are disposed. Target items still in the parent's
        /// drop-down are not touched. The manager, control and player references are only set to
        /// null, not disposed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_Father != null)
                {
                    m_Father.DropDownOpening -= new EventHandler(m_Father_DropDownOpening);
                    m_Father.DropDownClosed -= new EventHandler(m_Father_DropDownClosed);
                }

                if (tsmiDefaultBin != null)
                {
                    tsmiDefaultBin.Dispose();
                    tsmiDefaultBin = null;
                }

                if (tsmiDefaultPL != null)
                {
                    tsmiDefaultPL.Dispose();
                    tsmiDefaultPL = null;
                }

                if (tsmiAddTarget != null)
                {
                    tsmiAddTarget.Dispose();
                    tsmiAddTarget = null;
                }

                if (tsmiRemoveTarget != null)
                {
                    tsmiRemoveTarget.Dispose();
                    tsmiRemoveTarget = null;
                }

                if (tsmiDefaultArchive != null)
                {
                    tsmiDefaultArchive.Dispose();
                    tsmiDefaultArchive = null;
                }

                if (m_IPClipManager != null)
                {
                    m_IPClipManager = null;
                }

                if (m_ParentControl != null)
                {
                    m_ParentControl = null;
                }

                if (m_PlayerControler != null)
                {
                    m_PlayerControler = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds the entries in this order: default bin, default playlist, a separator, the
        /// database targets grouped by kind, the default archive entry with its separator, then the
        /// add target and remove target entries. An exception part way leaves the entries added so
        /// far, and the connection is still destroyed in finally.
        /// </summary>
        private void RefreshMenu(object sender)
        {
            IpdDataObject.Target _Target = null;
            List<IpdDataObject.Target> _ListTarget = null;
            bool _IsTrainSelected = false;
            ToolStripMenuItem _Item = null;
            List<ToolStripMenuItem> _ListCE = null;
            List<ToolStripMenuItem> _ListBraveren = null;
            List<ToolStripMenuItem> _ListFile = null;
            List<ToolStripMenuItem> _ListFCP = null;
            List<ToolStripMenuItem> _ListXT = null;
            List<ToolStripMenuItem> _ListXML = null;
            List<ToolStripMenuItem> _ListGroup = null;
            CIpRemoteDb.CIpRemoteDb _currentDB = null;

            try
            {
                ChangeLanguage();
                m_Father.DropDownItems.Clear();
                // Only asset and asset item selections can hold train material. For every other
                // type, _IsTrainSelected stays false and nothing is queried.
                if (m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR)
                {
                    _IsTrainSelected = IsOnlyTrainSelected(m_ListID);
                    // With both a TC in and a TC out marked, train material no longer disables the
                    // entries, because SendToArchive then sends only that range.
                    if (m_TCIN != null &&
                        !m_TCIN.IsNull &&
                        m_TCOUT != null &&
                        !m_TCOUT.IsNull)
                    {
                        _IsTrainSelected = false;
                    }
                }

#region Bins

                //Add Send TO Bin Bins andpl target
                if (m_DisplaySendToDefaultBin)
                {
                    // The label is rebuilt from the resource string each time, so the suffix added
                    // below does not pile up over openings.
                    tsmiDefaultBin.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDDEFAULTBIN");
                    if (CUserManager.UserManager.DefaultBin != null)
                    {
                        tsmiDefaultBin.Text += " (" + CUserManager.UserManager.DefaultBin.Name.Value.Trim() + ")";
                        // Enabled only when no unranged train material is selected and the user
                        // holds BIN.INSERT_CLIP on that particular bin.
                        if (!_IsTrainSelected && CUserManager.UserManager.CanI(BIN.INSERT_CLIP, CUserManager.UserManager.DefaultBin.ID.Value))
                        {
                            tsmiDefaultBin.Enabled = true;
                        }
                        else
                        {
                            tsmiDefaultBin.Enabled = false;
                        }
                    }
                    else
                    {
                        // Without a default bin, the entry is still added, disabled and with a "no
                        // bin selected" suffix.
                        tsmiDefaultBin.Text += " " + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NOBINSELECTED");
                        tsmiDefaultBin.Enabled = false;
                    }
                    m_Father.DropDownItems.Add(tsmiDefaultBin);
                }
#endregion

#region PlayLists

                //Playlist target
                if (m_DisplaySendToDefaultPL)
                {
                    tsmiDefaultPL.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDDEFAULTPL");
                    if (CUserManager.UserManager.DefaultPlayList != null)
                    {
                        // A single & in ToolStripMenuItem text marks a mnemonic and is not shown,
                        // so it is doubled; a playlist named A&B then shows as (A&B).
                        tsmiDefaultPL.Text += " (" + CUserManager.UserManager.DefaultPlayList.Name.Value.Trim().Replace("&", "&&") + ")";
                        // Same rule as the bin entry, using the PLAYLIST.INSERT_CLIP right on the
                        // default playlist's ID.
                        if (!_IsTrainSelected && CUserManager.UserManager.CanI(PLAYLIST.INSERT_CLIP, (int)CUserManager.UserManager.DefaultPlayList.ID))
                        {
                            tsmiDefaultPL.Enabled = true;
                        }
                        else
                        {
                            tsmiDefaultPL.Enabled = false;
                        }
                    }
                    else
                    {
                        tsmiDefaultPL.Text += " " + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_NOPLSELECTED");
                        tsmiDefaultPL.Enabled = false;
                    }
                    m_Father.DropDownItems.Add(tsmiDefaultPL);
                }
#endregion
                if (!m_EnableOnlyDefault)
                {
                    // The separator is added only when a default entry sits above it.
                    if (m_DisplaySendToDefaultBin || m_DisplaySendToDefaultPL)
                    {
                        m_Father.DropDownItems.Add("-");
                    }

                    if (m_EnableSendToTargets)
                    {
                        #region Set Select query and init sorted list

                        // One list per target kind lets the kinds be added in a fixed order
                        // afterwards, while each list keeps the query's name order.
                        _Target = new IpdDataObject.Target();
                        _ListTarget = new List<IpdDataObject.Target>();
                        _ListCE = new List<ToolStripMenuItem>();
                        _ListBraveren = new List<ToolStripMenuItem>();
                        _ListFile = new List<ToolStripMenuItem>();
                        _ListFCP = new List<ToolStripMenuItem>();
                        _ListXT = new List<ToolStripMenuItem>();
                        _ListXML = new List<ToolStripMenuItem>();
                        _ListGroup = new List<ToolStripMenuItem>();

                        // One connection serves the target query and is destroyed in the finally
                        // block.
                        _currentDB = new CIpRemoteDb.CIpRemoteDb("RefreshMenu", m_LogType);

                        // AllTypeTargetClause is a WHERE fragment supplied by the user manager
                        // that restricts which targets are listed. ORDER BY Name sets the order
                        // inside each kind.
                        string _Clause = "SELECT * FROM Target WHERE " + CUserManager.UserManager.AllTypeTargetClause + " ORDER BY Name";
#endregion

                        #region Get Targets From DB
                        // When the select does not return OK, no target entries or their
                        // separators appear. The default archive and add and remove entries below
                        // are still added, and remove stays disabled because _ListFile is empty.
                        if (_Target.SelectFromDB(_currentDB, _Clause, new object[] { }, false, out _ListTarget) == (TorvoLinCode)Default.OK)
                        {
                            #region Build List of Items
                            foreach (IpdDataObject.Target element in _ListTarget)
                            {
                                _Item = new ToolStripMenuItem();
                                _Item.Text = element.Name.Value;
                                // m_EnableSendToTargets is always true inside this branch. In
                                // effect a target entry is disabled only when train material is
                                // selected without a marked range.
                                _Item.Enabled = m_EnableSendToTargets && !_IsTrainSelected;
                                _Item.Click += new EventHandler(toolStripMenuItem_Click);
                                // A target whose type matches no case gets an item that is never
                                // added to the menu.
                                switch (element.Type.Value)
                                {
                                    // Archive-type targets go into _ListFile, which also decides
                                    // whether the remove target entry is enabled.
                                    case XFileBackupType.XFILE_BACKUP_TYPE_ARCHIVE:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToArchive, //Action type
                                            element.ID.Value, //Target ID
                                            element.XMLUnitID.Value //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.Archive];
                                        _ListFile.Add(_Item);
                                        break;
                                    case XFileBackupType.XFILE_BACKUP_TYPE_AAF:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToBraveren, //Action type
                                            element.ID.Value, //Target ID
                                            element.XMLUnitID.Value //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.braverenLogo];
                                        _ListBraveren.Add(_Item);
                                        break;
                                    case XFileBackupType.XFILE_BACKUP_TYPE_CLEANEDIT:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToCE, //Action type
                                            element.ID.Value, //Target ID
                                            element.XMLUnitID.Value //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.CE];
                                        _ListCE.Add(_Item);
                                        break;
                                    case XFileBackupType.XFILE_BACKUP_TYPE_FCP:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToFCP, //Action type
                                            element.ID.Value, //Target ID
                                            element.XMLUnitID.Value //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.Fcplogo];
                                        _ListFCP.Add(_Item);
                                        break;
                                    case XFileBackupType.XFILE_BACKUP_TYPE_XT:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToXT, //Action type
                                            element.ID.Value, //Target ID
                                            element.XMLUnitID.Value //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.xt];
                                        _ListXT.Add(_Item);
                                        break;
                                    // XML entries get no image, and a timeline selection gets no
                                    // XML entries at all.
                                    case XFileBackupType.XFILE_BACKUP_TYPE_XML:
                                        //don't add XML target if selected element is a timeline
                                        if (m_CurrentType != CIPRemoteConstants.GridElementType.TIMELINE)
                                        {
                                            _Item.Tag = new Object[] { 
                                                MenuItem.SendToXML, //Action type
                                                element.ID.Value, //Target ID
                                                element.XMLUnitID.Value //XMLUnit ID
                                            };
                                            _ListXML.Add(_Item);
                                        }
                                        break;
                                    // Group targets put -1 in the XML unit slot instead of the
                                    // target's XMLUnitID.
                                    case XFileBackupType.XFILE_BACKUP_TYPE_GROUP:
                                        _Item.Tag = new Object[] { 
                                            MenuItem.SendToGroup, //Action type
                                            element.ID.Value, //Target ID
                                            (int)-1 //XMLUnit ID
                                        };
                                        _Item.Image = ipdImage.ImageList16x16.Images[(int)ImageIndex16x16.Group];
                                        _ListGroup.Add(_Item);
                                        break;
                                    default:
                                        break;
                                }
                            }
#endregion

                            // Groups are added in the order XT, CE, Braveren, FCP, file, XML, group. A
                            // kind with more than three targets goes into its own submenu, which
                            // uses the first target's icon. Each non-empty group ends with a
                            // separator.
                            if (_ListXT.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                // Example: with 5 XT targets, a submenu labelled "XT copy targets"
                                // holds all 5 and shows the first one's icon; with 3, they are
                                // added straight to the parent.
                                if (_ListXT.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("XT copy targets");
                                    itemSub.Name = "XT copy targets";
                                    itemSub.Image = _ListXT[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                // The count is tested again for each item, so itemSub is non-null
                                // exactly in the cases that use it.
                                foreach (ToolStripMenuItem item in _ListXT)
                                {
                                    if (_ListXT.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }

                            if (_ListCE.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListCE.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("Clean Edit Targets");
                                    itemSub.Name = "Clean Edit Targets";
                                    itemSub.Image = _ListCE[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListCE)
                                {
                                    if (_ListCE.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }

                            if (_ListBraveren.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListBraveren.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("Braveren Targets");
                                    itemSub.Name = "Braveren Targets";
                                    itemSub.Image = _ListBraveren[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListBraveren)
                                {
                                    if (_ListBraveren.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }


                            if (_ListFCP.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListFCP.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("Final Cut Pro targets");
                                    itemSub.Name = "Final Cut Pro targets";
                                    itemSub.Image = _ListFCP[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListFCP)
                                {
                                    if (_ListFCP.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }

                            // These are the archive-type targets collected under
                            // XFILE_BACKUP_TYPE_ARCHIVE.
                            if (_ListFile.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListFile.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("File targets");
                                    itemSub.Name = "File targets";
                                    itemSub.Image = _ListFile[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListFile)
                                {
                                    if (_ListFile.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }

                            if (_ListXML.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListXML.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("XML targets");
                                    itemSub.Name = "XML targets";
                                    itemSub.Image = _ListXML[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListXML)
                                {
                                    if (_ListXML.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }

                            // Group entries come last, just before the default archive entry.
                            if (_ListGroup.Count > 0)
                            {
                                ToolStripMenuItem itemSub = null;
                                if (_ListGroup.Count > 3)
                                {
                                    itemSub = new ToolStripMenuItem("Group targets");
                                    itemSub.Name = "Group targets";
                                    itemSub.Image = _ListGroup[0].Image;
                                    m_Father.DropDownItems.Add(itemSub);
                                }
                                foreach (ToolStripMenuItem item in _ListGroup)
                                {
                                    if (_ListGroup.Count > 3)
                                    {
                                        itemSub.DropDownItems.Add(item);
                                    }
                                    else
                                    {
                                        m_Father.DropDownItems.Add(item);
                                    }
                                }
                                m_Father.DropDownItems.Add("-");
                            }
                        }
#endregion

                        //Archive Default
                        if (m_DisplaySendToArchive)
                        {
                            m_Father.DropDownItems.Add(tsmiDefaultArchive);
                            // Enabled only when targets are enabled, no unranged train material is
                            // selected, and ICanSendToDefaultArchive grants the right for the
                            // current selection.
                            tsmiDefaultArchive.Enabled = m_EnableSendToTargets && !_IsTrainSelected && ICanSendToDefaultArchive(m_ListID);
                            m_Father.DropDownItems.Add("-");
                        }
                        //Add an Archive target
                        m_Father.DropDownItems.Add(tsmiAddTarget);
                        // Depends only on the TARGET.ADD right and on the backup unit being
                        // reachable, not on the selection.
                        tsmiAddTarget.Enabled = ICanAddArchiveTarget();
                        //Remove an Archive Target
                        m_Father.DropDownItems.Add(tsmiRemoveTarget);
                        // Removing is offered only when at least one archive-type target was
                        // listed in this opening.
                        tsmiRemoveTarget.Enabled = _ListFile.Count > 0;
                    }
                }

                // Clears the train cache once the menu is built, so the next IsOnlyTrainSelected
                // call queries again. If the refresh throws before this point, the cached value
                // stays.
                m_IsOnlyTrainSelectedCache = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally 
            {
                try
                {
                    // Runs after success or failure alike, so the target query's connection never
                    // outlives the refresh.
                    if (_currentDB != null)
                    {
                        _currentDB.Destroy();
                        _currentDB = null;
                    } 
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Returns true when at least one selected element fails the non-train filter, not only
        /// when all of them are train material. It also returns true for a null or empty list, a
        /// query that does not return OK, or an exception. Other element types give false without a
        /// query. A computed result is cached in m_IsOnlyTrainSelectedCache and returned on later
        /// calls; null or empty input and exceptions leave the cache untouched.
        /// </summary>
        public bool IsOnlyTrainSelected(List<int> _ListID)
        {
            bool _Bool = true;
            CIpRemoteDb.CIpRemoteDb _currentDB = null;

            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    if (m_IsOnlyTrainSelectedCache == null)
                    {                       
                        object _Result = null;
                        StringBuilder _Clause = new StringBuilder();

                        switch (m_CurrentType)
                        {
                        // Counts the selected assets that have no asset item with Online = 1,
                        // Status = 1 and IsTrain = 1.
                        case CIPRemoteConstants.GridElementType.ASSET:
                            _Clause.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE " +
                                " AssetItem.AssetID = Asset.ID AND Online = " + (Int16)1 +
                                " AND Status = " + (byte)1 + " AND IsTrain = 1) = 0 AND ID IN (");
                            break;
                        case CIPRemoteConstants.GridElementType.MONITOR:
                            // Counts the selected asset items with Online = 1, Status = 1 and
                            // IsTrain = 0.
                            _Clause.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE Online = " + (Int16)1 + " AND Status = " + (byte)1 + " AND IsTrain = 0 AND ID IN (");
                            break;
                        // Setting false also skips the query below, and the false is cached.
                        default:
                            _Bool = false;
                            break;
                        }

                        if (_Bool)
                        {

                            // Example: IDs 4, 8 and 15 append "4,8,15,", and the final comma
                            // becomes the closing parenthesis, giving "IN (4,8,15)". The list is
                            // non-empty here, so there is always a trailing comma to replace.
                            foreach (Int32 _Item in _ListID)
                            {
                                _Clause.Append(_Item.ToString() + ",");
                            }
                            _Clause[_Clause.Length - 1] = ')';

                            _currentDB = new CIpRemoteDb.CIpRemoteDb("IsTrainSelected", m_LogType);

                            // Example: three selected IDs and a count of 3 mean none is train, so
                            // the result is false; a count of 2 keeps it true. Duplicate IDs in
                            // the list also keep the count below the list length. When ExecScalar
                            // does not return OK, the && skips the conversion and the result stays
                            // true.
                            if ((_currentDB.ExecScalar(ref _Result, _Clause.ToString(), true) == (TorvoLinCode)Default.OK) &&
                                _ListID.Count == Convert.ToInt32(_Result.ToString()))
                            {
                                _Bool = false;
                            }
                        }

                        // The result is cached even when it came from a failed query.
                        m_IsOnlyTrainSelectedCache = _Bool;
                    }
                    else
                    {
                        // Cache hit: no query is made.
                        _Bool = ((bool?)m_IsOnlyTrainSelectedCache)??(false); 
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // An exception counts as train material, which disables the default bin, default
                // playlist and target entries during a refresh.
                _Bool = true;
            }
            finally
            {
                try
                {
                    if (_currentDB != null)
                    {
                        _currentDB.Destroy();
                        _currentDB = null;
                    } 
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return _Bool;
        }

#region Default Archive

        /// <summary>
        /// Wraps XFileManager.IsXFileAccessible; an exception is logged and reported as false.
        /// </summary>
        public bool IsExistBackupUnit()
        {
            bool _Bool = false;

            try
            {
                _Bool = CXFileManager.XFileManager.IsXFileAccessible();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }

        /// <summary>
        /// False for an empty or null list and for any type other than MONITOR, ASSET or BIN.
        /// Otherwise it asks the user manager for a per-type right over all selected IDs at once.
        /// </summary>
        public bool ICanSendToDefaultArchive(List<Int32> _ListID)
        {
            Boolean _Bool = false;

            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    if (m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR ||
                        m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                        m_CurrentType == CIPRemoteConstants.GridElementType.BIN)
                    {
                        if (m_CurrentType == CIPRemoteConstants.GridElementType.ASSET)
                        {
                            _Bool = CUserManager.UserManager.CanI(ASSET.ARCHIVE_ASSET, _ListID.ToArray());
                        } 
                        else if (m_CurrentType == CIPRemoteConstants.GridElementType.BIN)
                        {
                            // For a bin selection, the right checked against the bin IDs is
                            // ASSET_ITEM.ACTION_DELETE.
                            _Bool = CUserManager.UserManager.CanI(ASSET_ITEM.ACTION_DELETE, _ListID.ToArray());
                        }
                        else
                        {
                            _Bool = CUserManager.UserManager.CanI(ASSET_ITEM.ARCHIVE, _ListID.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }

        /// <summary>
        /// For asset, asset item and timeline selections, the result is true only when a count
        /// query matches the number of selected IDs; a query that does not return OK leaves it
        /// true. Bins need the ASSET_ITEM.ACTION_DELETE right, and playlists always pass. Other
        /// types, an empty list or an exception give false.
        /// </summary>
        public bool ICanSendToArchive(List<Int32> _ListID)
        {
            bool _Bool = false;
            CIpRemoteDb.CIpRemoteDb _currentDB = null;

            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    if (m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR ||
                        m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                        m_CurrentType == CIPRemoteConstants.GridElementType.TIMELINE)
                    {
                        #region Check ID clips only

                        _Bool = true;
                        object _Result = null;
                        StringBuilder _Clause = new StringBuilder();

                        if (m_CurrentType == CIPRemoteConstants.GridElementType.TIMELINE)
                        {
                            // Only timelines with an LsmSerialNum above 0 are counted.
                            _Clause.Append("Select count(distinct(TimeLine.ID)) FROM TimeLine where LsmSerialNum > 0 and ID IN(");
                            foreach (Int32 _Item in _ListID)
                            {
                                _Clause.Append(_Item.ToString() + ",");
                            }
                            _Clause[_Clause.Length - 1] = ')';
                        }
                        else
                        {
                            // Counts distinct parent assets of the selected rows that have Online
                            // = 1 and Status = 1, along with a condition on LsmID and Type.
                            _Clause.Append("SELECT count(distinct(AssetItem.AssetID)) FROM AssetItem WHERE AssetItem.Online = " + (Int16)1 + " AND AssetItem.Status = " + (byte)1 +
                                " AND ((AssetItem.LsmID != 0 OR AssetItem.Type != " + (byte)AssetItemType.ClipType + ") OR (AssetItem.LsmID = 0 AND AssetItem.Type = " + (byte)AssetItemType.ClipType + ")) AND ");
                            // MONITOR IDs are matched against AssetItem.ID, and ASSET IDs against
                            // AssetItem.AssetID.
                            if (m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR)
                            {
                                _Clause.Append("AssetItem.ID IN (");
                            }
                            else
                            {
                                _Clause.Append("AssetItem.AssetID IN (");
                            }

                            foreach (Int32 _Item in _ListID)
                            {
                                _Clause.Append(_Item.ToString() + ",");
                            }
                            _Clause[_Clause.Length - 1] = ')';
                        }

                        _currentDB = new CIpRemoteDb.CIpRemoteDb("ICanSendToArchive", m_LogType);

                        // Example: two selected assets and a count of 2 keep true; a count of 1
                        // turns it false.
                        if ((_currentDB.ExecScalar(ref _Result, _Clause.ToString(), true) == (TorvoLinCode)Default.OK) &&
                            _ListID.Count != Convert.ToInt32(_Result.ToString()))
                        {
                            _Bool = false;
                        }

                        #endregion
                    }
                    else
                    {
                        if (_ListID.Count > 0 && m_CurrentType == CIPRemoteConstants.GridElementType.BIN)
                        {
                            // The right is checked with -1 rather than the selected bin IDs.
                            _Bool = CUserManager.UserManager.CanI(ASSET_ITEM.ACTION_DELETE, -1);
                        }
                        else if (_ListID.Count > 0 && m_CurrentType == CIPRemoteConstants.GridElementType.PLAYLIST)
                        {
                            _Bool = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                _Bool = false;
            }
            finally
            {
                try
                {
                    if (_currentDB != null)
                    {
                        _currentDB.Destroy();
                        _currentDB = null;
                    } 
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return _Bool;
        }

        /// <summary>
        /// No try/catch here: exceptions go back to the caller, which on the menu path is
        /// toolStripMenuItem_Click and logs them. Nothing is archived for playlists or for other
        /// unlisted types.
        /// </summary>
        public void SendToDefaultArchive(List<Int32> _ListID)
        {
            //Archive All AssetItem of Assets
            //Archive All AssetItem of Bin Item
            if (_ListID != null && _ListID.Count > 0)
            {
                switch (m_CurrentType)
                {
                    //Not accepted
                    case CIPRemoteConstants.GridElementType.PLAYLIST:
                        break;
                    //AssetItem
                    case CIPRemoteConstants.GridElementType.MONITOR:
                        // Asset item IDs go to ArchiveDefault unchanged.
                        CXFileManager.XFileManager.ArchiveDefault(_ListID.ToArray());
                        break;
                    //Assets
                    case CIPRemoteConstants.GridElementType.ASSET:
                        // Asset IDs are first resolved to their online clip asset items; a null or
                        // empty result archives nothing.
                        List<int> _ListAssetItem = GetClipsFromAssets(_ListID);
                        if (_ListAssetItem != null && _ListAssetItem.Count > 0)
                        {
                            CXFileManager.XFileManager.ArchiveDefault(_ListAssetItem.ToArray());
                        }
                        break;
                    //Bin Asset or Bin Clip
                    case CIPRemoteConstants.GridElementType.BIN:
                        // Only a single bin is handled; selecting two or more archives nothing.
                        // The bin's assets are fetched and then resolved to clips, as for an asset
                        // selection.
                        if (_ListID != null && _ListID.Count == 1)
                        {
                            List<int> _ListBinAssetItem = GetClipsFromAssets(BinManager.BinManager.Instance.GetElement((Int32)_ListID[0], CIPRemoteConstants.BinElemType.ASSET));
                            if (_ListBinAssetItem != null && _ListBinAssetItem.Count > 0)
                            {
                                CXFileManager.XFileManager.ArchiveDefault(_ListBinAssetItem.ToArray());
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Takes one of two paths. For train material in an asset or asset item selection, and
        /// never for timelines, it sends only the marked TCIN to TCOUT range and does nothing when
        /// no full range is marked. Otherwise it sends the selection by element type, passing the
        /// in and out points only when XFileManager reports them changed. Exceptions are logged.
        /// </summary>
        public void SendToArchive(List<Int32> _ListID, Int32 _TargetID, Int32 _XMLUnitID)
        {
            bool _bModifiedIn = false;
            try
            {
                // IsOnlyTrainSelected may answer from the cache filled earlier in this click by
                // ICanSendToArchive's caller or by a previous check.
                if (m_CurrentType != CIPRemoteConstants.GridElementType.TIMELINE && IsOnlyTrainSelected(_ListID)) 
                {
                    if (m_TCIN != null && !m_TCIN.IsNull &&
                        m_TCOUT != null && !m_TCOUT.IsNull)
                    {
                        List<Int32> _ListAssetItem = null;
                        // Only asset and asset item selections reach here, since
                        // IsOnlyTrainSelected gives false for every other non-empty type.
                        switch (m_CurrentType)
                        {
                            case CIPRemoteConstants.GridElementType.ASSET:
                                _ListAssetItem = GetClipsFromAssets(_ListID);
                                break;
                            case CIPRemoteConstants.GridElementType.MONITOR:
                                _ListAssetItem = _ListID;
                                break;
                        }
                        // Only the first asset item is checked for material still on the train
                        // between TCIN and TCOUT. If that fails, or no asset items were found, the
                        // user gets the no-hi-res error and nothing is sent.
                        if (_ListAssetItem != null && _ListAssetItem.Count > 0 && Tools.StillExistMaterialOnTrain(_ListAssetItem[0], TCIN, TCOUT, m_LogType))
                        {
                            IpdDataObject.Target _Target = new IpdDataObject.Target();
                            _Target.ID.Value = _TargetID;
                            // If the target cannot be loaded, nothing is sent and no error is
                            // shown.
                            if (_Target.LoadFromDB())
                            {
                                // AAF and XT targets take the asset items with the range directly.
                                // Every other target type gets a short-stream offline asset built
                                // by MakeShortStream.
                                if (_Target.Type.Value == XFileBackupType.XFILE_BACKUP_TYPE_AAF ||
                                    _Target.Type.Value == XFileBackupType.XFILE_BACKUP_TYPE_XT)
                                {
                                    CXFileManager.XFileManager.ArchiveAssetItem(_TargetID, m_ParentControl, m_TCIN, m_TCOUT, _ListAssetItem.ToArray());
                                }
                                else
                                {
                                    MakeShortStream(_ListAssetItem, m_TCIN, m_TCOUT, _Target);
                                }
                            }
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "CONTROLPANEL_ERROR_AVMATNOHIRESAVAILABLE");
                        }
                    }
                }
                else
                {
                    // Check whether TC-In/Out fields have been modified
                    if (!(XFileManager.CXFileManager.XFileManager.HaveBoudariesChanged(_ListID, m_TCIN, m_TCOUT, out _bModifiedIn))) 
                    {
                        // A false return from HaveBoudariesChanged overrides whatever it wrote to
                        // the out flag, so the range is used only when it returns true with the
                        // flag set.
                        _bModifiedIn = false;
                    }

                    switch (m_CurrentType)
                    {
                        case CIPRemoteConstants.GridElementType.ASSET:
                            if (_bModifiedIn) 
                            {
                                CXFileManager.XFileManager.ArchiveAsset(_TargetID, CUserManager.UserManager.UserID, m_ParentControl, m_TCIN, m_TCOUT, _ListID.ToArray());
                                
                                // Reset specified in and out points
                                if (m_PlayerControler != null)
                                {
                                    m_PlayerControler.ResetInOutToOriginalValue();
                                }
                            } 
                            else 
                            {
                                // No range: the whole assets are sent.
                                CXFileManager.XFileManager.ArchiveAsset(_TargetID, m_ParentControl, _ListID.ToArray());
                            }
                            break;

                        case CIPRemoteConstants.GridElementType.MONITOR:
                            if (_bModifiedIn) 
                            {
                                CXFileManager.XFileManager.ArchiveAssetItem(_TargetID, m_ParentControl, m_TCIN, m_TCOUT, _ListID.ToArray());
                                
                                // Reset specified in and out points
                                if (m_PlayerControler != null)
                                {
                                    m_PlayerControler.ResetInOutToOriginalValue();
                                }
                            } 
                            else 
                            {
                                // No range: the whole asset items are sent.
                                CXFileManager.XFileManager.ArchiveAssetItem(_TargetID, m_ParentControl, _ListID.ToArray());
                            }
                            break;
                        case CIPRemoteConstants.GridElementType.PLAYLIST:
                            // Playlists and timelines are handed to their own managers, and the in
                            // and out points play no part.
                            PlaylistElemManager.PlaylistElemMgr.SendToTarget(_TargetID, m_ParentControl, _ListID);
                            break;
                        case CIPRemoteConstants.GridElementType.TIMELINE:
                            TimeLineDBManager.TimeLineDBMgr.SendToTarget(_TargetID, m_ParentControl, _ListID);
                            break;
                        // Deleted-asset selections send nothing.
                        case CIPRemoteConstants.GridElementType.DELETE_ASSET:
                            break;
                        case CIPRemoteConstants.GridElementType.BIN:
                            // One bin only: its assets, playlists and timelines are each sent
                            // through their own call, skipping any kind the bin lacks.
                            if (_ListID != null && _ListID.Count == 1)
                            {
                                List<Int32> _ListAsset = BinManager.BinManager.Instance.GetElement(_ListID[0], CIPRemoteConstants.BinElemType.ASSET);
                                if (_ListAsset != null && _ListAsset.Count > 0)
                                {
                                    CXFileManager.XFileManager.ArchiveAsset(_TargetID, m_ParentControl, _ListAsset.ToArray());
                                }
                                List<Int32> _ListPlaylist = BinManager.BinManager.Instance.GetElement(_ListID[0], CIPRemoteConstants.BinElemType.PLAYLIST);
                                if (_ListPlaylist != null && _ListPlaylist.Count > 0)
                                {
                                    CXFileManager.XFileManager.ArchivePlayList(_TargetID, m_ParentControl, _ListPlaylist.ToArray());
                                }
                                List<Int32> _ListTimeLine = BinManager.BinManager.Instance.GetElement(_ListID[0], CIPRemoteConstants.BinElemType.TIMELINE);
                                if (_ListTimeLine != null && _ListTimeLine.Count > 0)
                                {
                                    TimeLineDBManager.TimeLineDBMgr.SendToTarget(_TargetID, m_ParentControl, _ListTimeLine);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the backup unit is probed only for users who hold
        /// TARGET.ADD.
        /// </summary>
        public bool ICanAddArchiveTarget()
        {
            bool _Bool = false;

            try
            {
                _Bool = CUserManager.UserManager.CanI(TARGET.ADD, -1) && IsExistBackupUnit();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }

        /// <summary>
        /// Gathers, for each asset item, the stream source item behind its media item that suits
        /// the target. It then creates one offline clip in ShortStream mode over the TOD range,
        /// named after an existing clip. Callers pass a non-empty list; an empty one throws at the
        /// first index and is only logged.
        /// </summary>
        private void MakeShortStream(List<Int32> _AssetItemIDs, TimeCode _tcIn, TimeCode _tcOut, IpdDataObject.Target target)
        {
            AssetItem _AssetItem;
            List<SourceCtrlSourceItem> _ListSourceItems = null;
            IpdDataObject.Clip _MyClip = null;
            List<IpdDataObject.Clip> _ListClips = null;
            
            int[] _RemovedFrame = null;
            int[] _RemovedMaterialID = null;
            int[] _RemovedSamplesFrom = null;
            int[] _RemovedSamplesTo = null;
            int[] _RemovedSamplesRateNum = null;

            try
            {
                if (_AssetItemIDs != null)
                {
                    _ListSourceItems = new List<SourceCtrlSourceItem>();
                    _ListClips = new List<IpdDataObject.Clip>();

                    _RemovedFrame = new int[0];
                    _RemovedMaterialID = new int[0];
                    _RemovedSamplesFrom = new int[0];
                    _RemovedSamplesTo = new int[0];
                    _RemovedSamplesRateNum = new int[0];

                    // _AssetId starts as the first asset item ID and ends as the last item whose
                    // source qualified in HRS mode. If none qualified, it stays the first. It then
                    // picks the clip whose name the new clip takes.
                    int _AssetId = _AssetItemIDs[0];

                    foreach (int _AssetItemID in _AssetItemIDs)
                    {
                        _AssetItem = new AssetItem();
                        _AssetItem.ID.Value = _AssetItemID;
                        // Items, media items or source items that fail to load are skipped without
                        // notice, so the short stream may carry fewer sources than there are asset
                        // items.
                        if (_AssetItem.LoadFromDB(false))
                        {
                            MediaItem _HiResMediaItem = new MediaItem();
                            _HiResMediaItem.ID.Value = _AssetItem.MediaItemID.Value;
                            if (_HiResMediaItem.LoadFromDB(false))
                            {
                                // Assumption: use the hi-res source item currently designated by the media item
                                // for the "short stream" creation. (This might not work in the long term,
                                // e.g. the lo-res source item might be used as well.)

                                int _HiResSourceItemID = GetStreamSourceItemIDFromSourceItemID(_HiResMediaItem.SourceItemID.Value);

                                // -1 means no stream source item shares the media item's
                                // LsmSerialNum and Num, or the lookup failed.
                                if (_HiResSourceItemID != -1)
                                {
                                    SourceCtrlSourceItem _HiResStreamSourceItem = new SourceCtrlSourceItem();
                                    _HiResStreamSourceItem.ID.Value = _HiResSourceItemID;

                                    if (_HiResStreamSourceItem.LoadFromDB(false))
                                    {
                                        // An HRS source is used when the target has a non-empty
                                        // Directory or is of AAF, XML or FCP type. An LRS source
                                        // is used only when the target has a non-empty LoResPath.
                                        // Sources in other modes are never added.
                                        if (((_HiResStreamSourceItem.Mode.Value == Mode.HRS) && ((target.Directory.Value != "") || (target.Type.Value == XFileBackupType.XFILE_BACKUP_TYPE_AAF) || (target.Type.Value == XFileBackupType.XFILE_BACKUP_TYPE_XML) || (target.Type.Value == XFileBackupType.XFILE_BACKUP_TYPE_FCP)))  
                                            || ((_HiResStreamSourceItem.Mode.Value == Mode.LRS) && (target.LoResPath.Value != "")))
                                        {
                                            if (_HiResStreamSourceItem.Mode.Value == Mode.HRS)
                                            {
                                                _AssetId = _AssetItemID;
                                            }

                                            // The source item is pointed at this target, and its
                                            // current media item is refreshed before it is handed
                                            // to sCreateOfflineAsset.
                                            _HiResStreamSourceItem.TargetID.Value = target.ID.Value;
                                            _HiResStreamSourceItem.CurrentMediaItemID.Value = _HiResStreamSourceItem.GetCorrespondingMediaItemID();
                                            _ListSourceItems.Add(_HiResStreamSourceItem);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    IpdDataObject.Clip _MainClip = new IpdDataObject.Clip();
                    _MainClip.IPClipID.Value = _AssetId;
                    // If no clip loads for _AssetId, no offline asset is created, even when source
                    // items were collected.
                    if (_MainClip.LoadFromDBEx(false))
                    {
                        _MyClip = new IpdDataObject.Clip();
                        _MyClip.IPClipName.Value = (string)_MainClip.IPClipName;
                        _MyClip.TCIn.Value = m_TODTCIN;
                        _MyClip.TCOut.Value = m_TODTCOUT;
                        // The clip range comes from TODTCIN and TODTCOUT, and the duration is
                        // their difference cast to int.
                        _MyClip.TCDuration.Value = (int)(m_TODTCOUT - m_TODTCIN);

                        //Add clip
                        _ListClips.Add(_MyClip);

                        // The removed-frame and removed-sample arrays are passed empty, with an
                        // empty string and MakeClipSource.ShortStream.
                        CSourceControler.sCreateOfflineAsset(_ListClips, _ListSourceItems, _RemovedFrame, _RemovedMaterialID, _RemovedSamplesFrom, _RemovedSamplesTo, _RemovedSamplesRateNum, String.Empty, MakeClipSource.ShortStream);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Finds, by joining SourceItem with itself, the stream-type row that shares LsmSerialNum
        /// and Num with the given source item. Returns the first matching ID, or -1 when none
        /// matches, the select fails or anything throws.
        /// </summary>
        private int GetStreamSourceItemIDFromSourceItemID(int _sourceItemID)
        {
            int _Result = -1;
            SqlDataReader _SqlReader = null;
            CIpRemoteDb.CIpRemoteDb _currentDB = null;

            try
            {
                _currentDB = new CIpRemoteDb.CIpRemoteDb("GetStreamSourceItemFromSourceItem", m_LogType);

                string _strSelect = "SELECT s2.ID FROM SourceItem s1, sourceItem s2 WHERE s1.LsmSerialNum=s2.LsmSerialNum AND s1.Num=s2.Num AND s2.Type=@2 AND s1.ID=@1 ";
                // @1 carries the given source item ID and @2 the Stream type as a byte, in the
                // order of the parameter array.
                if (_currentDB.Select(ref _SqlReader, _strSelect, new object[] { _sourceItemID, (byte)SourceItemType.Stream }) == (TorvoLinCode)Default.OK)
                {
                    if (_SqlReader.Read())
                    {
                        _Result = _SqlReader.GetInt32(0);
                    }
                    // The reader is closed here on success; the finally block closes it only if an
                    // exception left it open.
                    _SqlReader.Close();
                    _SqlReader = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                _Result = -1;
            }
            finally
            {
                try
                {
                    if (_SqlReader != null)
                    {
                        _SqlReader.Close();
                        _SqlReader = null;
                    }
                    if (_currentDB != null)
                    {
                        _currentDB.Destroy();
                        _currentDB = null;
                    } 
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                    _Result = -1;
                }
            }

            return _Result;
        }

#endregion

#region Targets
        /// <summary>
        /// The work is done by XFileManager, with ParentControl passed through; failures are only
        /// logged.
        /// </summary>
        public void AddArchiveTarget()
        {
            try
            {
                CXFileManager.XFileManager.AddArchiveTarget(m_ParentControl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The click handler calls this without a check; the menu entry itself is enabled only when
        /// archive-type targets exist.
        /// </summary>
        public void RemoveArchiveTarget()
        {
            try
            {
                CXFileManager.XFileManager.RemoveArchiveTarget(m_ParentControl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
#endregion

#region Default Bin

        /// <summary>
        /// True when a default bin exists. For asset and asset item selections, it also requires
        /// IsOnlyTrainSelected to be false, with no allowance for a marked in/out range. An
        /// exception is logged and gives false.
        /// </summary>
        public bool ICanSendToDefaultBin(List<Int32> _ListID)
        {
            bool _Bool = false;

            try
            {
                _Bool = (CUserManager.UserManager.DefaultBin != null);
                if (m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR)
                {
                    _Bool = (IsOnlyTrainSelected(_ListID)) ? false : _Bool;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }

        /// <summary>
        /// Inserts the selection into the given bin with the call that matches the element type.
        /// Bin selections and other types insert nothing. A null list throws in ToArray and is
        /// logged.
        /// </summary>
        public void SendToBin(List<Int32> _ListID, Int32 _BinID)
        {
            AssetItem _AssetItem = new AssetItem();

            try
            {
                switch (m_CurrentType)
                {
                    case CIPRemoteConstants.GridElementType.ASSET:
                        BinManager.BinManager.Instance.InsertElemInBin(_BinID, _ListID.ToArray(), CIPRemoteConstants.BinElemType.ASSET);
                        break;
                    case CIPRemoteConstants.GridElementType.MONITOR:
                        BinManager.BinManager.Instance.InsertAssetItemInBin(_BinID, _ListID.ToArray());
                        break;
                    case CIPRemoteConstants.GridElementType.TIMELINE:
                        BinManager.BinManager.Instance.InsertElemInBin(_BinID, _ListID.ToArray(), CIPRemoteConstants.BinElemType.TIMELINE);
                        break;
                    case CIPRemoteConstants.GridElementType.PLAYLIST:
                        BinManager.BinManager.Instance.InsertElemInBin(_BinID, _ListID.ToArray(), CIPRemoteConstants.BinElemType.PLAYLIST);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Callers check ICanSendToDefaultBin first. Without a default bin, the ID lookup throws
        /// and only a log entry results.
        /// </summary>
        public void SendToDefaultBin(List<Int32> _ListID)
        {
            AssetItem _AssetItem = new AssetItem();

            try
            {
                SendToBin(_ListID, (Int32)CUserManager.UserManager.DefaultBin.ID.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

#endregion

#region Default PL

        /// <summary>
        /// Looks neither at the list nor at train material. It needs only a default playlist and an
        /// asset, asset item or bin selection.
        /// </summary>
        public bool ICanSendToDefaultPL(List<Int32> _ListID)
        {
            bool _Bool = false;

            try
            {
                if (m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.BIN)
                {
                    _Bool = (CUserManager.UserManager.DefaultPlayList != null);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }

        /// <summary>
        /// Appends the selection to the given playlist. Asset and asset item IDs that match what
        /// the player is showing go through the player; the rest go through PlaylistElemManager in
        /// one call.
        /// </summary>
        public void SendToPL(List<Int32> _ListID, Int32 _plID)
        {
            try
            {
                switch (m_CurrentType)
                {
                    case CIPRemoteConstants.GridElementType.ASSET:
                        // Example: assets {4, 7, 9} with the player showing asset 7 give
                        // AppendClipToPlaylist(pl, 7) and then AppenAssetToPlaylist(pl, {4, 9}).
                        // Without a player, or when 7 is not selected, all three go in one call.
                        if (m_PlayerControler != null &&
                            _ListID.Contains(m_PlayerControler.CurrentAssetItem.AssetID.Value))
                        {
                            List<int> _ListAssets = new List<int>();
                            for (int i = 0; i < _ListID.Count;i++ )
                            {
                                if (_ListID[i] == m_PlayerControler.CurrentAssetItem.AssetID.Value)
                                {
                                    m_PlayerControler.AppendClipToPlaylist(_plID, _ListID[i]);
                                }
                                else
                                {
                                    _ListAssets.Add(_ListID[i]);
                                }
                            }
                            if (_ListAssets.Count > 0)
                            {
                                PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist(_plID, _ListAssets);
                            }
                        }
                        else
                        {
                            PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist(_plID, _ListID);
                        }
                        break;
                    case CIPRemoteConstants.GridElementType.MONITOR:
                        // Same split as for assets, but it matches the player's asset item ID and
                        // appends the rest as clips.
                        if (m_PlayerControler != null &&
                            _ListID.Contains(m_PlayerControler.CurrentAssetItem.ID.Value))
                        {
                            List<int> _ListAssetItems = new List<int>();
                            for (int i = 0; i < _ListID.Count; i++)
                            {
                                if (_ListID[i] == m_PlayerControler.CurrentAssetItem.ID.Value)
                                {
                                    m_PlayerControler.AppendClipToPlaylist(_plID, _ListID[i]);
                                }
                                else
                                {
                                    _ListAssetItems.Add(_ListID[i]);
                                }
                            }
                            if (_ListAssetItems.Count > 0)
                            {
                                PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(_plID, _ListAssetItems);
                            }
                        }
                        else
                        {
                            PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(_plID, _ListID);
                        }
                        break;

                    case CIPRemoteConstants.GridElementType.BIN:
                        // Gathers the assets of every selected bin into one list, in bin order,
                        // and appends them in a single call. A null result from GetElement makes
                        // AddRange throw, and the exception is logged.
                        List<int> _ListAssetTbPl = new List<int>();
                        for (int ind = 0; ind < _ListID.Count; ind++)
                        {
                            _ListAssetTbPl.AddRange(BinManager.BinManager.Instance.GetElement(_ListID[ind], CIPRemoteConstants.BinElemType.ASSET, true, true));
                        }
                        PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist(_plID, _ListAssetTbPl);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Without a default playlist, the ID lookup throws and only a log entry results.
        /// </summary>
        public void SendToDefaultPL(List<Int32> _ListID)
        {
            try
            {
                SendToPL(_ListID, (Int32)CUserManager.UserManager.DefaultPlayList.ID.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

#endregion

#region Default Near Line

        /// <summary>
        /// True for asset, asset item or bin selections when at least one default directory on
        /// NEARLINE storage passes the user's directory clause.
        /// </summary>
        public bool ICanSendToDefaultNearLine(List<Int32> _ListID)
        {
            bool _Bool = false;

            try
            {
                if (m_CurrentType == CIPRemoteConstants.GridElementType.ASSET ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.MONITOR ||
                    m_CurrentType == CIPRemoteConstants.GridElementType.BIN)
                {
                    Storage _Storage = new Storage();
                    // @1 takes the storage type and @2 the Default flag, in the order of the
                    // parameter array; DirectoryClause comes from the user manager.
                    string _Filter = "SELECT Directory.* FROM Directory INNER JOIN STORAGE on Directory.StorageID = Storage.ID WHERE Storage.Type=@1"
                        + " AND [Default]=@2 AND " + CUserManager.UserManager.DirectoryClause;
                    List<Storage> _ListStorage = null;

                    // The return code of SelectFromDB is not checked; only a non-null, non-empty
                    // result list makes the answer true.
                    _Storage.SelectFromDB(_Filter, new object[] { CIPRemoteConstants.StorageType.NEARLINE, true }, false, out _ListStorage);
                    if (_ListStorage != null && _ListStorage.Count > 0)
                    {
                        _Bool = true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Bool;
        }



#endregion

#region Private

        /// <summary>
        /// Resolves asset IDs to the distinct IDs of their online clip-type asset items.
        /// </summary>
        private List<int> GetClipsFromAssets(List<int> _ListAssets)
        {
            string _strSelect = "";
            List<int> _ListAssetItem = null;
            CIpRemoteDb.CIpRemoteDb _currentDB = null;
            SqlDataReader _SqlReader = null;

            try
            {
                if (_ListAssets != null && _ListAssets.Count > 0)
                {
                    _strSelect = "SELECT DISTINCT ID FROM AssetItem WHERE Type="
                        + (Int16)AssetItemType.ClipType + " AND Online=1 AND AssetID IN (";
                    for (int i = 0; i < _ListAssets.Count; i++)
                    {
                        _strSelect += _ListAssets[i].ToString() + ",";
                    }
                    // Example: assets {3, 5} build "3,5,", and TrimEnd plus ")" turn it into
                    // "AssetID IN (3,5)".
                    _strSelect = _strSelect.TrimEnd(',') + ")";

                    _currentDB = new CIpRemoteDb.CIpRemoteDb("GetClips", m_LogType);
                    // The result is null when the input is null or empty, the select is not OK or
                    // it throws before the list exists. It is an empty list when the select
                    // succeeds with no rows.
                    if (_currentDB.Select(ref _SqlReader, _strSelect) == (TorvoLinCode)Default.OK)
                    {
                        _ListAssetItem = new List<int>();
                        while (_SqlReader.Read())
                        {
                            _ListAssetItem.Add(_SqlReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlReader != null)
                    {
                        _SqlReader.Close();
                        _SqlReader = null;
                    }
                    if (_currentDB != null)
                    {
                        _currentDB.Destroy();
                        _currentDB = null;
                    } 
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return _ListAssetItem;
        }
#endregion

#endregion


    }
}
