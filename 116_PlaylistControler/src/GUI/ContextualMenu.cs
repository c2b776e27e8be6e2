/*
 * Builds the playlist context menu as a ContextMenuStrip whose items are created, ordered and
 * captioned in code, and exposes each item's Click as a named event so owners can subscribe
 * without handling the items directly. The constructor runs InitMenu, then ChangeLanguage, then
 * wraps the Send to, flatten and nearline items in helper objects. InitMenu creates every item,
 * fills the Items collection and hides entries according to the ContextMenuMode. ChangeLanguage
 * replaces the captions with localized strings. Errors raised while building or translating are
 * logged rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;

using PlaylistControler;
using Log.CLog;
using IpdContextMenu;
using IPClipManager;


namespace PlaylistControler.GUI
{
    /// <summary>
    /// The item fields are public so an owner can set Enabled or Visible for the current selection.
    /// Each event below simply adds or removes handlers on the matching item's Click.
    /// </summary>
    public class ContextualMenu : ContextMenuStrip
    {
        #region Designer

        #region Fields
        public ToolStripMenuItem tmiNewPl;
        public ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem tmiSendTo;
        /// <summary>
        /// Subscribing goes straight to tmiNewPl.Click, so a handler's sender is the
        /// ToolStripMenuItem, not this menu. The item must already exist when anyone subscribes,
        /// which the constructor ensures by calling InitMenu first.
        /// </summary>
        public event EventHandler NewPl { add { tmiNewPl.Click += value; } remove { tmiNewPl.Click -= value; } }
        public event EventHandler SendTo { add { tmiSendTo.Click += value; } remove { tmiSendTo.Click -= value; } }
        public ToolStripMenuItem tmiFlattenToXt;
        public ToolStripMenuItem tmiBckNearline;
        public event EventHandler FlattenToXT { add { tmiFlattenToXt.Click += value; } remove { tmiFlattenToXt.Click -= value; } }
        public event EventHandler BckToNearline { add { tmiBckNearline.Click += value; } remove { tmiBckNearline.Click -= value; } }
        public ToolStripSeparator toolStripSeparator2;
        public ToolStripMenuItem tmiCopyClipLocally;
        public ToolStripSeparator toolStripSeparator3;
        public ToolStripMenuItem tmiPublish;
        public ToolStripSeparator toolStripSeparator4;
        public ToolStripMenuItem tmiRename;
        public ToolStripMenuItem tmiSetAsDef;
        public ToolStripSeparator toolStripSeparator5;
        public ToolStripMenuItem tmiImport;
        public ToolStripMenuItem tmiExport;
        public ToolStripSeparator toolStripSeparator6;
        public ToolStripMenuItem tmiProperties;
        public ToolStripMenuItem tmiConvertToTimeline;
        /// <summary>
        /// Copy Long and Copy Short live in the drop-down of tmiCopyClipLocally rather than among
        /// the top-level items.
        /// </summary>
        public ToolStripMenuItem tmiCopyLong;
        public ToolStripMenuItem tmiCopyShort;
        public ToolStripMenuItem tmiSendDefaultBin;
        public ToolStripMenuItem toolStripMenuItemDeleteUnused;
        public ToolStripMenuItem tmiRemoveFromBin;
        public ToolStripMenuItem tmiDeleteplaylist;
        public ToolStripMenuItem tmiDeleteplaylistAndClip;
        public ToolStripMenuItem tmiOfflineCopy;

        public ToolStripMenuItem tmiCopyMove;
        public ToolStripSeparator toolStripSeparator7;
        public ToolStripMenuItem tmiRegenerateTCOutput;
        public ToolStripSeparator toolStripSeparator9;
        public ToolStripMenuItem tmiSearchClipsNotInPL;
        public ToolStripSeparator toolStripSeparator10;
        public ToolStripMenuItem tmiShowHideVideoDisplay;

        public ToolStripMenuItem tmiDefineAudioOutput;
        public event EventHandler CopyClipLocally { add { tmiCopyClipLocally.Click += value; } remove { tmiCopyClipLocally.Click -= value; } }
        public event EventHandler Publish { add { tmiPublish.Click += value; } remove { tmiPublish.Click -= value; } }
        public event EventHandler Rename { add { tmiRename.Click += value; } remove { tmiRename.Click -= value; } }
        public event EventHandler SetAsDef { add { tmiSetAsDef.Click += value; } remove { tmiSetAsDef.Click -= value; } }
        public event EventHandler Import { add { tmiImport.Click += value; } remove { tmiImport.Click -= value; } }
        public event EventHandler Export { add { tmiExport.Click += value; } remove { tmiExport.Click -= value; } }
        public event EventHandler Properties { add { tmiProperties.Click += value; } remove { tmiProperties.Click -= value; } }
        public event EventHandler ConvertToTimeline { add { tmiConvertToTimeline.Click += value; } remove { tmiConvertToTimeline.Click -= value; } }
        public event EventHandler CopyLong { add { tmiCopyLong.Click += value; } remove { tmiCopyLong.Click -= value; } }
        public event EventHandler CopyShort { add { tmiCopyShort.Click += value; } remove { tmiCopyShort.Click -= value; } }
        public event EventHandler SendDefaultBin { add { tmiSendDefaultBin.Click += value; } remove { tmiSendDefaultBin.Click -= value; } }
        /// <summary>
        /// This is the only event whose item field lacks the tmi prefix; it wraps
        /// toolStripMenuItemDeleteUnused.
        /// </summary>
        public event EventHandler DeleteUnused { add { toolStripMenuItemDeleteUnused.Click += value; } remove { toolStripMenuItemDeleteUnused.Click -= value; } }
        public event EventHandler RemoveFromBin { add { tmiRemoveFromBin.Click += value; } remove { tmiRemoveFromBin.Click -= value; } }
        public event EventHandler Deleteplaylist { add { tmiDeleteplaylist.Click += value; } remove { tmiDeleteplaylist.Click -= value; } }
        public event EventHandler DeleteplaylistAndClip { add { tmiDeleteplaylistAndClip.Click += value; } remove { tmiDeleteplaylistAndClip.Click -= value; } }
        public event EventHandler OfflineCopy { add { tmiOfflineCopy.Click += value; } remove { tmiOfflineCopy.Click -= value; } }
        public event EventHandler CopyMove { add { tmiCopyMove.Click += value; } remove { tmiCopyMove.Click -= value; } }
        public event EventHandler RegenerateTCOutput { add { tmiRegenerateTCOutput.Click += value; } remove { tmiRegenerateTCOutput.Click -= value; } }
        public event EventHandler SearchClipsNotInPL { add { tmiSearchClipsNotInPL.Click += value; } remove { tmiSearchClipsNotInPL.Click -= value; } }
        public event EventHandler ShowHideVideoDisplay { add { tmiShowHideVideoDisplay.Click += value; } remove { tmiShowHideVideoDisplay.Click -= value; } }
        public event EventHandler DefineAudioOutput { add { tmiDefineAudioOutput.Click += value; } remove { tmiDefineAudioOutput.Click -= value; } }
        #endregion Fields


        #endregion Designer

        /// <summary>
        /// Category number passed to Log.CLog.Log.AddException from both catch blocks in this
        /// class.
        /// </summary>
        private int m_LogType = 38;

        /// <summary>
        /// Created in the constructor around tmiSendTo; public so the owning control can reach it
        /// after construction.
        /// </summary>
        public SendTo m_SentoMenu = null;
        /// <summary>
        /// Created in the constructor around tmiFlattenToXt, the same item the FlattenToXT event
        /// forwards to.
        /// </summary>
        public CopyByGigE m_flattenToXt = null;
        /// <summary>
        /// Created in the constructor around tmiBckNearline, the same item the BckToNearline event
        /// forwards to.
        /// </summary>
        public BckNearline m_bckNearline = null;
        /// <summary>
        /// Handed to all three helpers in the constructor.
        /// </summary>
        private CIPClipManager m_IPClipManager;

        /// <summary>
        /// _type only decides which items InitMenu hides. The three helpers are built the same way
        /// in every mode, including ThinClient, where their flatten and nearline items are hidden.
        /// </summary>
        public ContextualMenu(RenlaNix.CIPRemoteConstants.ContextMenuMode _type)
        {
            // InitMenu must run first, because ChangeLanguage and the helpers below all
            // dereference the item fields it creates.
            InitMenu(_type);
            ChangeLanguage();

            // The helper receives tmiSendTo itself, so it works on the same item that the SendTo
            // event forwards to.
            m_SentoMenu = new SendTo(tmiSendTo, m_IPClipManager, RenlaNix.CIPRemoteConstants.GridElementType.PLAYLISTER);

            // SendTo
            m_SentoMenu.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.PLAYLISTER;
            // The flags that follow narrow the Send to targets: bins are shown, playlists and
            // archives are not, and only normal targets are listed.
            m_SentoMenu.ParentControl = this;
            m_SentoMenu.DisplaySendToBin = true;
            m_SentoMenu.DisplaySendToPL = false;
            m_SentoMenu.DisplaySendToArchive = false;
            m_SentoMenu.OnlyShowNormalTarget = true;

            // Both helpers get the PLAYLISTER grid type, like the Send to helper, but receive no
            // further settings here.
            m_flattenToXt = new CopyByGigE(tmiFlattenToXt, m_IPClipManager, RenlaNix.CIPRemoteConstants.GridElementType.PLAYLISTER);
            m_bckNearline = new BckNearline(tmiBckNearline, m_IPClipManager, RenlaNix.CIPRemoteConstants.GridElementType.PLAYLISTER);
        }
        /// <summary>
        /// Defines the menu
        /// </summary>
        public void InitMenu(RenlaNix.CIPRemoteConstants.ContextMenuMode _type)
        {
            // Any exception while building is logged and swallowed. A failure therefore leaves the
            // menu partly built, and the constructor still goes on to ChangeLanguage and the
            // helpers.
            try
            {
                #region Designer
                //InitMenu
                this.tmiNewPl = new System.Windows.Forms.ToolStripMenuItem();
                // Each assignment creates a new item instance. If InitMenu were called again,
                // handlers added earlier through the events would stay attached to the replaced
                // items.
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiSendTo = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiFlattenToXt = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiBckNearline = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiCopyClipLocally = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiPublish = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiRename = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiSetAsDef = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiImport = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiExport = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
                this.tmiProperties = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiConvertToTimeline = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiCopyLong = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiCopyShort = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiSendDefaultBin = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItemDeleteUnused = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiRemoveFromBin = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiDeleteplaylist = new System.Windows.Forms.ToolStripMenuItem();
                this.tmiDeleteplaylistAndClip = new System.Windows.Forms.ToolStripMenuItem();
                tmiOfflineCopy = new System.Windows.Forms.ToolStripMenuItem();

                tmiCopyMove = new System.Windows.Forms.ToolStripMenuItem();
                toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
                tmiRegenerateTCOutput = new System.Windows.Forms.ToolStripMenuItem();
                toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
                tmiSearchClipsNotInPL = new System.Windows.Forms.ToolStripMenuItem();
                toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
                tmiShowHideVideoDisplay = new System.Windows.Forms.ToolStripMenuItem();

                tmiDefineAudioOutput = new System.Windows.Forms.ToolStripMenuItem();
                
                // This fixes the on-screen order, which differs from the field declaration order,
                // and the separators split the entries into groups. tmiCopyLong and tmiCopyShort
                // are not listed because they sit in a drop-down.
                this.Items.AddRange(new ToolStripItem[] { 
		            this.tmiNewPl, 
		            this.toolStripSeparator1,
		            this.tmiCopyClipLocally,		            
                    this.tmiConvertToTimeline,
		            this.toolStripSeparator2,
		            this.tmiSendTo,
		            this.tmiFlattenToXt,
		            this.tmiBckNearline,
		            this.tmiImport,
		            this.tmiExport,		            
                    this.toolStripSeparator4,
		            this.tmiPublish,
		            this.tmiRename,
                    this.tmiRegenerateTCOutput,                                 
                    this.toolStripSeparator5,
		            this.tmiRemoveFromBin,
		            this.tmiDeleteplaylist,
		            this.tmiDeleteplaylistAndClip,
                    this.toolStripMenuItemDeleteUnused,
                    this.toolStripSeparator3,
		            this.tmiSetAsDef,
                    this.tmiDefineAudioOutput,
                    this.toolStripSeparator6,
		            this.tmiOfflineCopy,
                    this.tmiCopyMove,
		            this.toolStripSeparator7,		            
                    this.tmiSearchClipsNotInPL,                    
                    this.toolStripSeparator9,                    
		            this.tmiProperties,
		            this.toolStripSeparator10,
		            this.tmiShowHideVideoDisplay});
                // The name and size are starting values; the entries below use a width of 196 and
                // separators a width of 193.
                this.Name = "PlaylistContextMenu";
                this.Size = new System.Drawing.Size(197, 304);
                // Attaching Copy Long and Copy Short here turns tmiCopyClipLocally into a submenu
                // parent.
                tmiCopyClipLocally.DropDownItems.AddRange(new ToolStripItem[] { tmiCopyLong, tmiCopyShort });
                tmiCopyClipLocally.Name = "tmiCopyClipLocally";
                tmiCopyClipLocally.Size = new System.Drawing.Size(196, 22);
                // ChangeLanguage runs right after InitMenu in the constructor and overwrites this
                // caption and most of the hard-coded captions below with localized text.
                tmiCopyClipLocally.Text = "Copy clips locally";
                // Cancelling Opening keeps the Copy Long and Copy Short submenu closed while the
                // parent item is disabled. An owner only needs to disable tmiCopyClipLocally to
                // block both copy actions.
                if (tmiCopyClipLocally.DropDown != null)
                    tmiCopyClipLocally.DropDown.Opening += delegate(object s, CancelEventArgs cea)
                    {
                        // The handler reads the field when the submenu opens, so it follows
                        // whatever Enabled state was set for the current selection.
                        if (tmiCopyClipLocally != null && !tmiCopyClipLocally.Enabled)
                            cea.Cancel = true;
                    };
                tmiCopyLong.Name = "tmiCopyLong";
                tmiCopyLong.Size = new System.Drawing.Size(152, 22);
                tmiCopyLong.Text = "Copy Long";            
                tmiCopyShort.Name = "tmiCopyShort";
                tmiCopyShort.Size = new System.Drawing.Size(152, 22);
                tmiCopyShort.Text = "Copy Short";                
                tmiConvertToTimeline.Name = "tmiConvertToTimeline";
                tmiConvertToTimeline.Size = new System.Drawing.Size(196, 22);
                tmiConvertToTimeline.Text = "Convert to timeline";                
                toolStripSeparator3.Name = "toolStripSeparator3";
                toolStripSeparator3.Size = new System.Drawing.Size(193, 6);                
                tmiPublish.Name = "tmiPublish";
                tmiPublish.Size = new System.Drawing.Size(196, 22);
                tmiPublish.Text = "Publish";                
                tmiRename.Name = "tmiRename";
                tmiRename.Size = new System.Drawing.Size(196, 22);
                tmiRename.Text = "Edit/Rename";                
                toolStripSeparator4.Name = "toolStripSeparator4";
                toolStripSeparator4.Size = new System.Drawing.Size(193, 6);                
                tmiSetAsDef.Name = "tmiSetAsDef";
                tmiSetAsDef.Size = new System.Drawing.Size(196, 22);
                tmiSetAsDef.Text = "Set as default playlist";                
                tmiDefineAudioOutput.Name = "tmiDefineAudioOutput";
                tmiDefineAudioOutput.Size = new System.Drawing.Size(196, 22);
                tmiDefineAudioOutput.Text = "Choose number of audio outputs";
                toolStripSeparator5.Name = "toolStripSeparator5";
                toolStripSeparator5.Size = new System.Drawing.Size(193, 6);                
                tmiImport.Name = "tmiImport";
                tmiImport.Size = new System.Drawing.Size(196, 22);
                tmiImport.Text = "Import";                
                tmiExport.Name = "tmiExport";
                tmiExport.Size = new System.Drawing.Size(196, 22);
                tmiExport.Text = "Export";                
                tmiRemoveFromBin.Name = "tmiRemoveFromBin";
                tmiRemoveFromBin.Size = new System.Drawing.Size(196, 22);
                // ChangeLanguage does not set this item's Text, so this English caption is the one
                // shown.
                tmiRemoveFromBin.Text = "Remove From Bin";                
                tmiDeleteplaylist.Name = "tmiDeleteplaylist";
                tmiDeleteplaylist.Size = new System.Drawing.Size(196, 22);
                tmiDeleteplaylist.Text = "Delete playlist";                
                tmiDeleteplaylistAndClip.Name = "tmiDeleteplaylistAndClip";
                tmiDeleteplaylistAndClip.Size = new System.Drawing.Size(196, 22);
                tmiDeleteplaylistAndClip.Text = "Delete playlist and clips";              
                tmiOfflineCopy.Name = "tmiOfflineCopy";
                tmiOfflineCopy.Size = new System.Drawing.Size(196, 22);
                tmiOfflineCopy.Text = "Offline Copy";
                tmiCopyMove.Name = "tmiCopyMove";
                tmiCopyMove.Size = new System.Drawing.Size(196, 22);
                tmiCopyMove.Text = "Copy/Move playlist";
                toolStripSeparator6.Name = "toolStripSeparator6";
                toolStripSeparator6.Size = new System.Drawing.Size(193, 6);                
                tmiProperties.Name = "tmiProperties";
                tmiProperties.Size = new System.Drawing.Size(196, 22);
                tmiProperties.Text = "Properties";
                tmiRegenerateTCOutput.Name = "tmiRegenerateTCOutput";
                tmiRegenerateTCOutput.Size = new System.Drawing.Size(196, 22);
                tmiRegenerateTCOutput.Text = "Regenerate T/C Output";
                tmiSearchClipsNotInPL.Name = "tmiSearchClipsNotInPL";
                tmiSearchClipsNotInPL.Size = new System.Drawing.Size(196, 22);
                // This item has no caption of its own here; it gets its text only from
                // ChangeLanguage.
                tmiSearchClipsNotInPL.Text = "";
                toolStripSeparator9.Name = "toolStripSeparator9";
                toolStripSeparator9.Size = new System.Drawing.Size(193, 6);
                //Manage options
                tmiDefineAudioOutput.Visible = false;
                // Modes other than BIN, OnlineTimeline and ThinClient match no case and keep every
                // item visible except tmiDefineAudioOutput.
                switch (_type)
                {
                    // Bin mode hides the video display toggle together with separator 10 just
                    // before it, so the menu does not end on a stray separator.
                    case RenlaNix.CIPRemoteConstants.ContextMenuMode.BIN:
                        {
                            tmiRemoveFromBin.Visible = false;
                            tmiOfflineCopy.Visible = false;
                            tmiCopyMove.Visible = false;
                            toolStripSeparator10.Visible = false;
                            tmiShowHideVideoDisplay.Visible = false;
                        }
                        break;

                    // Online timeline mode hides only Remove From Bin, keeping Offline Copy,
                    // Copy/Move and the video display toggle.
                    case RenlaNix.CIPRemoteConstants.ContextMenuMode.OnlineTimeline:
                        {
                            tmiRemoveFromBin.Visible = false;
                        }
                        break;

                    case RenlaNix.CIPRemoteConstants.ContextMenuMode.ThinClient:
                        {
                            // This call runs inside the try, so an exception from InitThinClient
                            // is logged like any other build error.
                            InitThinClient();
                        }
                        break;
                }
                #endregion
            }
            catch (Exception e)
            {
                // The error is logged under m_LogType and not rethrown, so the caller never sees
                // it.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Hides the menu items not used by the thin client
        /// </summary>
        public void InitThinClient()
        {
            // This method needs the items InitMenu creates and has no try/catch of its own, so
            // calling it on its own before InitMenu throws. Items it does not touch keep their
            // state. In a freshly built menu that leaves New playlist, Send to, Set as default,
            // Properties and the video display toggle visible, plus the two entries it shows
            // explicitly.
            this.toolStripSeparator2.Visible = false;
            this.tmiFlattenToXt.Visible = false;
            this.tmiBckNearline.Visible = false;
            this.tmiCopyClipLocally.Visible = false;
            this.toolStripSeparator3.Visible = false;
            this.tmiPublish.Visible = false;
            this.toolStripSeparator4.Visible = false;
            // Rename is set visible rather than left alone, so it shows even if something hid it
            // earlier.
            this.tmiRename.Visible = true;
            this.tmiImport.Visible = false;
            this.tmiExport.Visible = false;
            this.toolStripSeparator6.Visible = false;
            this.tmiConvertToTimeline.Visible = false;
            // Copy Long and Copy Short are hidden too, although their parent tmiCopyClipLocally is
            // already hidden above.
            this.tmiCopyLong.Visible = false;
            this.tmiCopyShort.Visible = false;
            this.tmiSendDefaultBin.Visible = false;
            this.toolStripMenuItemDeleteUnused.Visible = false;
            this.tmiRemoveFromBin.Visible = false;
            this.tmiDeleteplaylist.Visible = false;
            this.tmiDeleteplaylistAndClip.Visible = false;
            this.tmiOfflineCopy.Visible = false;
            this.tmiCopyMove.Visible = false;
            this.toolStripSeparator7.Visible = false;
            this.tmiRegenerateTCOutput.Visible = false;
            this.toolStripSeparator9.Visible = false;
            this.tmiSearchClipsNotInPL.Visible = false;
            // The audio-output choice, hidden by InitMenu for every mode, is shown only for thin
            // clients.
            tmiDefineAudioOutput.Visible = true;
        }

        /// <summary>
        /// Translates context menu
        /// </summary>
        public void ChangeLanguage()
        {
            // This method only sets Text on existing items, so it can be called again later to
            // retranslate. It relies on InitMenu having created the items. A single try covers
            // every lookup, so if one throws, the items after it keep their previous captions.
            try
            {
                // Each caption is fetched by key from JallaDex.JallaDex.RsxMgr. A few keys belong
                // to other areas, such as the DBCLIENT key for Import and the CONTROLPANEL keys
                // for Send to and the video display item.
                this.tmiSendDefaultBin.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SENDDEFAULTBIN");
                this.tmiPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PUBLISH");
                this.tmiRename.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_RENAME_PL");
                this.tmiSetAsDef.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETDEFAULTPL");
                this.tmiNewPl.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CREANENEWPL");
                this.tmiOfflineCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CREATEOFFLINECOPY");
                this.tmiCopyMove.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPY_MOVE");
                this.tmiCopyClipLocally.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPYPLLOCAL");
                this.tmiCopyLong.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPYLONG");
                this.tmiCopyShort.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPYSHORT");
                this.tmiProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PROPERTIES");
                this.toolStripMenuItemDeleteUnused.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELALLUNUSEDPL");
                this.tmiExport.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EXPORTPLTOCSV");
                this.tmiImport.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_IMPORTDOT");
                this.tmiSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_SENDTO");
                this.tmiFlattenToXt.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_FLATTENTOXT");
                this.tmiBckNearline.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CCONTEXTUALMENU_BCKNEARLINE");
                this.tmiDeleteplaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETE_PL");
                this.tmiConvertToTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COPYONLINETIMELINE");
                this.tmiRegenerateTCOutput.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REGENERATETCOUTPUT");
                this.tmiSearchClipsNotInPL.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SEARCH_CLIPS_NOT_IN_PLAYLIST");
                this.tmiShowHideVideoDisplay.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY");
                tmiDefineAudioOutput.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MENU_DEFAUDIOOUTPUT");
                tmiDeleteplaylistAndClip.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETE_PL_AND_CLIPS");
            }
            catch (Exception ex)
            {
                // A failed translation is logged under the same m_LogType and swallowed, leaving
                // the menu usable with whatever captions it already had.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
