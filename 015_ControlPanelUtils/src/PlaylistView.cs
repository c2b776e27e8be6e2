/*
 * Holds the state and public accessors of a WinForms playlist control that shows clips in a data
 * grid next to on-air buttons, a transition box and menus. The fields keep per-state row colors,
 * the names of the grid's data columns, selection and scroll tracking, and icon sizing used when
 * rows are drawn. The link properties read through the playlist controller and return 0 or false
 * when no controller is set, when it is not linked to PGM, or when the lookup throws. Every catch
 * logs through CLog under the playlist log type and does not rethrow. The shortcut property reads
 * and writes shared state on a static matrix object, not a field of this control.
 */
using LogType = Log.CLog.LogType;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using IpdDataObject;
using IpdContextMenu;
using Log;
using System.Data;
using RemoteController;
using MetadataII;
using ErrorManager;
using System.Runtime.InteropServices;
using StatusPollingII;
using PlayerControler;
using PlaylistControler;
using XFileManager;
using Settings;
using KeywordOperations;

using System.ServiceModel;
using System.Threading;
using System.Data.SqlClient;
using ChannelManager;
using System.Collections;



namespace ControlPanelUtils
{
    public partial class PlaylistView : UserControl, PlaylistControler.IPlaylistView, IpdInterfaces.IChildDesktop
    {
        /// <summary>
        /// Base offset for loop drawing. It is combined with the icon size difference in
        /// m_loopOffset and m_OldLoopGPINum below.
        /// </summary>
        private const int m_loopOffsetConst = 15;
        private int m_PlIDFromLayout = 0;
        /// <summary>
        /// Log category passed to CLog.Log.AddException in each catch block of this class.
        /// </summary>
        private int m_LogType = (int)LogType.PLAYLIST;
        private const int ICON_WIDTH = 16;                  //base icon size
        private const int NB_ASSETITEM = 4;
        private bool m_EffectEnable = false;
        private bool m_ChangeIndexCbEffectByUser = false;
        ArrayList m_DefaultCheckedColumns = new ArrayList();
        private List<CColumnsView> m_DefaultColumns = new List<CColumnsView>();

        private CPlaylistControler m_controller;

        private PlaylistEventCatcher m_playlistEventCatcher;

        private PlaylistItem m_CurrentPlaylist = null;
        private HightLightTracker m_ClipListHightLightTracker;

        /// <summary>
        /// Starts unlocked.
        /// </summary>
        private LockType m_LockType = PlayerControler.LockType.NoLock;
        private bool m_SelectionHasChanged;

        private bool m_Scrolling = false;
        System.Windows.Forms.Timer m_TimerScroll;
        private bool m_NeedRepaint;
        PlaylistItem m_NeedRepaintPlaylistItem;
        private List<int> m_ListSelectedRow = new List<int>();
        private List<Guid> m_listSelectedRowID = new List<Guid>();
        private bool m_RepaintInProgress = false;
        /// <summary>
        /// Stays null until a clip list table is assigned.
        /// </summary>
        DataTable dtCliplist = null;

        private bool m_RemindScrollPosition = false;
        internal bool m_IsActiveControl = false;
        private bool m_previewTransitionAvailable = false;

        // Locking
        LorviDor.LockForm m_LockForm = null;
        List<int> m_oldSelectedRowIndex = new List<int>();

        private bool m_manualorganizeinProgress = false;     
        Rectangle rowBounds = new Rectangle();
        private bool m_NewDataBinding = true;

        /// <summary>
        /// Background colors for each row state. Each one has a matching foreground color in the
        /// next group, and every foreground defaults to black.
        /// </summary>
        private Color m_PlayingOnAirColor = Color.OrangeRed;
        private Color m_PlayingColor = Color.LightGreen;
        private Color m_CuedColor = Color.Goldenrod;
        private Color m_OnlineColor = Color.Transparent;
        private Color m_MissingColor = Color.LightPink;

        private Color m_PlayingOnAirForeColor = Color.Black;
        private Color m_PlayingForeColor = Color.Black;
        private Color m_CuedForeColor = Color.Black;
        private Color m_OnlineForeColor = Color.Black;
        private Color m_MissingForeColor = Color.Black;

        /// <summary>
        /// A separate pair of colors for the missing and online states, kept apart from the row
        /// colors above.
        /// </summary>
        private Color m_MissingStatusColor = Color.Blue;
        private Color m_MissingStatusForeColor = Color.White;
        private Color m_OnlineStatusColor = Color.DodgerBlue;
        private Color m_OnlineStatusForeColor = Color.Black;
        CSettingList.ModeId m_ModeIDSetting;

        // Playlist preferences
        public PlayListSettings.CSettings m_PlSetting;
        private int m_tagImageSize;
        private int m_startModeImageSize;
        private int m_LoopImageSize;
        private Dictionary<int, int> m_tagImageSizeDico = new Dictionary<int, int>();
        private Dictionary<int, int> m_startModeImageSizeDico = new Dictionary<int, int>();
        private Dictionary<int, int> m_LoopImageSizeDico = new Dictionary<int, int>();
        private bool m_ColumnReadOnly;

        int m_mouseupInClipListNametimes = 0;
        int m_mouseupInClipListLsmIDtimes = 0;
        /// <summary>
        /// -1 is outside any valid row index, so it means that no on-air or cued row has been
        /// recorded yet.
        /// </summary>
        int m_OldIndexElemOnAir = -1;
        int m_OldIndexElemCued = -1;
        int m_curLsmSerialNum = 0;
        string m_DataColumn_videoEffect, m_DataColumn_videoEffectDuration, m_DataColumn_startMode, m_DataColumn_status, m_DataColumn_tags,
            m_DataColumn_thumbnail, m_DataColumn_name, m_DataColumn_tcTrack, m_DataColumn_duration, m_DataColumn_source, m_DataColumn_lsmId,
            m_DataColumn_Speed, m_DataColumn_SplitAudio, m_DataColumn_AudioEffect, m_DataColumn_audioEffectDuration, m_DataColumn_OnAirDate,
            m_DataColumn_videoTcINLTC, m_DataColumn_videoTcOUTLTC,
            m_DataColumn_videoTcINUSER, m_DataColumn_videoTcOUTUSER,
            m_DataColumn_videoTcINPrimary, m_DataColumn_videoTcOUTPrimary,
            m_DataColumn_videoTcINDateLTC, m_DataColumn_videoTcOUTDateLTC,
            m_DataColumn_videoTcINDateUSER, m_DataColumn_videoTcOUTDateUSER,
            m_DataColumn_videoTcINDatePrimary, m_DataColumn_videoTcOUTDatePrimary,
            m_DataColumn_umID, m_DataColumn_varID, m_DataColumn_loop, m_DataColumn_type, m_DataColumn_AssetItem,
            m_VFXDurationHeaderText, m_AFXDurationHeaderText, m_DataColumn_AudioLevel,
            m_DataColumn_CustomField1, m_DataColumn_CustomField2, m_DataColumn_CustomField3, m_DataColumn_CustomField4, m_DataColumn_CustomField5, m_DataColumn_CustomField6;
        private string m_effectDurationCurrentValue;

        private bool m_DisplayDefaultColumn = false;
        private DateTime m_lastInsertKey;
        private bool m_CurrentPlaylistContainsLoop = false;

        /// <summary>
        /// -1 means no column is selected, matching the sentinel used for the on-air and cued
        /// indices.
        /// </summary>
        int m_selectedColumnIndex = -1;

        /// <summary>
        /// The offset grows by however much the big icon is wider than the 16-pixel base. For
        /// example, with an iconSizeBig of 24 it is 15 + (24 - 16) = 23. The formula is written out
        /// again on the next line because an instance field initializer cannot read another
        /// instance field such as m_loopOffset.
        /// </summary>
        private int m_loopOffset = m_loopOffsetConst + (CClipListUtils.iconSizeBig - ICON_WIDTH);
        private int m_OldLoopGPINum = m_loopOffsetConst + (CClipListUtils.iconSizeBig - ICON_WIDTH);
        
        List<CColumnsView> m_columns;
        Pen LoopPen;
        /// <summary>
        /// Created in the field initializer, so it exists before any constructor code runs.
        /// </summary>
        LorviDor.IpdWaitingIcon m_WaitingIcon = new LorviDor.IpdWaitingIcon();
        private IpdContextMenu.SendTo m_SentoMenu = null;
        private IpdContextMenu.CopyByGigE m_FlattenToXT = null;
        private IpdContextMenu.BckNearline m_bckNearline;
        /// <summary>
        /// Built during field initialization from the static FormMatrix, labelled "Form Playlist"
        /// and given an empty third argument. Creating this control therefore also creates this
        /// manager.
        /// </summary>
        private IPClipManager.CIPClipManager m_IPClipManager = new IPClipManager.CIPClipManager(RenlaNix.StaticMatrixFunction.FormMatrix, "Form Playlist", "");
        bool m_EventGridAlreadyLinked = false;
        bool m_MustCheckSelectedRow = false;

        string m_CustomField1ColName;
        string m_CustomField2ColName;
        string m_CustomField3ColName;
        string m_CustomField4ColName;
        string m_CustomField5ColName;
        string m_CustomField6ColName;
        /// <summary>
        /// Spacing left between consecutive asset item icons, of which NB_ASSETITEM allows four.
        /// </summary>
        int gapBetweenAssetItemIcon = 2;

        private System.Drawing.Font m_GridFont;
        private Settings.CSettingList.PlayListFontSize m_FontSize;

        internal ShuttleProCommandPlaylist m_ShuttleProCommandPlaylist;
        internal RemotePCommandsPlaylist m_RemotePCommandsPlaylist;
        internal RemoteBCommandsPlaylist m_RemoteBCommandsPlaylist;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3;
        private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4;
        private LorviDor.IpdButton btnRecue;
        private System.Windows.Forms.Panel PanelOnair;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcUntilNextTransition;
        private LorviDor.IpdButton btnSkip;
        private LorviDor.IpdButton btnNext;
        private System.Windows.Forms.GroupBox gbTransition;
        private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox tbEffectDuration;
        private System.Windows.Forms.ComboBox cbEffect;
        private LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl tbLsmIDPL;
        private System.Windows.Forms.MenuStrip menuStripPL;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiNewPl;
        private System.Windows.Forms.ToolStripMenuItem tmiRenamePl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tmiSendTo;
        private System.Windows.Forms.ToolStripMenuItem tmiFlattenToXT;
        private System.Windows.Forms.ToolStripMenuItem tmiBackupToNrl;
        private System.Windows.Forms.ToolStripMenuItem tmiExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tmiPublish;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyClips;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyLong;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tmiProperties;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyShort;
        private System.Windows.Forms.Label lbNamePL;
        private LorviDor.IpdDataGridView clipListDataGrid;
        private System.Windows.Forms.ContextMenuStrip clipListMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tmiCut;
        private System.Windows.Forms.ToolStripMenuItem tmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tmiRemoveSelected;
        private System.Windows.Forms.ToolStripMenuItem tmiRemoveAll;
        private System.Windows.Forms.ToolStripMenuItem tmiOrganize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tmiSetDefaultPL;
        private System.Windows.Forms.ToolStripMenuItem tmiDeletePL;
        private System.Windows.Forms.ToolStripMenuItem tmiDeletePLAndClips;
        private System.Windows.Forms.Label lbtcnexttranstion;
        private System.Windows.Forms.ProgressBar pbMakeOnline;
        private LorviDor.IpdTextBox.IpdTextBox tbClipListName;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.ToolStripMenuItem tmiImport;
        private System.Windows.Forms.ToolStripMenuItem tmiCopyToTimeline;
        private System.Windows.Forms.ToolStripMenuItem tmiDeleteUnused;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.ToolStripMenuItem tmiSearchClipsNotInPL;
        public System.Windows.Forms.ToolStripMenuItem tmiRemoveFromBin;
        public System.Windows.Forms.ToolStripMenuItem tmiOfflineCopy;
        public System.Windows.Forms.ToolStripMenuItem tmiCopyMove;
        private System.Windows.Forms.ToolStripMenuItem tmiGenerageTCOUTPUT;
        private System.Windows.Forms.ToolStripMenuItem ImsShowHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tmiSaveGrid;
        private System.Windows.Forms.ToolStripMenuItem tmiResetGrid;
        private System.Windows.Forms.PictureBox waitingIcon;

        #region Form and Component
        /// <summary>
        /// A plain flag with no locking. Any caller can set or clear it, so code that reads it sees
        /// whatever value was written last.
        /// </summary>
        public bool RepaintInProgress
        {
            get { return m_RepaintInProgress; }
            set { m_RepaintInProgress = value; }
        }

        /// <summary>
        /// The `as` cast yields null if clipListDataGrid is null. The caller then gets no grid
        /// rather than an exception.
        /// </summary>
        public DataGridView GridInstance { get { return clipListDataGrid as DataGridView; } }

        /// <summary>
        /// Returns true only when a controller exists and reports IsLinkedToPgm. A missing
        /// controller or an exception gives false, and the exception is only logged.
        /// </summary>
        public bool IsLinkedToPGM
        {
            get
            {
                // Defaults to false, so every path that does not reach the assignment reports the
                // panel as unlinked.
                bool response = false;
                try
                {
                    if (m_controller != null)
                    {
                        if (this.m_controller.IsLinkedToPgm == true)
                            response = true;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return response;
            }
        }

        /// <summary>
        /// Reads the LSM serial number of the controller's current channel, but only while it is
        /// linked to PGM. It returns 0 when there is no controller, when it is unlinked, or when
        /// reading PlayerControler or CurrentChannelInfo throws. A returned 0 therefore cannot be
        /// told apart from those failure cases.
        /// </summary>
        public Int32 LsmSerialNumLinkedTo
        {
            get
            {
                Int32 response = 0;
                try
                {
                    if (m_controller != null)
                    {
                        // The link is checked before the channel info is read, so an unlinked
                        // controller never touches PlayerControler.
                        if (this.m_controller.IsLinkedToPgm == true)
                            response = this.m_controller.PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return response;
            }
        }
        /// <summary>
        /// Works the same way as LsmSerialNumLinkedTo but returns the channel number. It also falls
        /// back to 0 when there is no controller, when it is unlinked, or when an exception is
        /// logged.
        /// </summary>
        public Int32 ChannelNumLinkedTo
        {
            get
            {
                int response = 0;
                try
                {
                    if (m_controller != null)
                    {
                        if (this.m_controller.IsLinkedToPgm == true)
                            response = this.m_controller.PlayerControler.CurrentChannelInfo.ChannelNum;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                return response;
            }
        }

        /// <summary>
        /// These return the designer-created controls themselves, so a caller can change their
        /// state or handlers directly.
        /// </summary>
        public IpdButton btnRecueInstance { get { return btnRecue; } }
        public IpdButton btnSkipInstance { get { return btnSkip; } }
        public IpdButton btnNextInstance { get { return btnNext; } }
        public MenuStrip MenuInstance { get { return menuStripPL; } }
        public Panel PanelOnairInstance { get { return PanelOnair; } }




        /// <summary>
        /// Reads and writes a process-wide shortcut state through
        /// RenlaNix.StaticMatrixFunction.matrix, not a per-panel flag. Switching shortcuts from one
        /// panel therefore affects every other view that reads this state.
        /// </summary>
        public Boolean ShortcutActivated
        {
            // In the designer the getter returns false without touching the static matrix. At run
            // time it reports the shared matrix state whether or not this panel is the active
            // control.
            get
            {
                if (this.DesignMode)
                    return false;

                return RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated();
            }
            // Writes happen only at run time and only while m_IsActiveControl is true. In any
            // other case the assignment is silently ignored, so setting the value from an inactive
            // panel changes nothing.
            set
            {
                try
                {
                    if (!this.DesignMode && m_IsActiveControl == true)
                    {
                        // True calls ActivateShortcut and false calls DeactivateShortcut.
                        // Assigning the same value twice calls the same method again.
                        if (value == true)
                            RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                        else
                            RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }

            
        }        

        #endregion

    }
}
