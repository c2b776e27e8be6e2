/*
 * A WinForms user control that holds the state of a playlist panel: a data grid with its backing
 * DataTable, transport buttons, timecode displays, status-strip labels, several context menus,
 * colors for each row state, image-size tables and the names of the grid's data columns. It
 * implements many interfaces, so host code can treat one instance as a child form, a container, a
 * playlist view and a handler for shuttle and remote command sets. The only behavior in this part
 * is ShortcutActivated, which forwards to the static shortcut switch on
 * RenlaNix.StaticMatrixFunction.matrix. Writes reach that switch only while this panel is active
 * or one of its two text boxes has focus. Reads return the shared state whether or not the panel
 * is active, except in the designer, where they return false.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using IpdInterfaces;
using Log;
using Log.CLog;
using IpdDataObject;
using IpdContextMenu;
using System.Threading;
using PlaylistControler;
using CIpRemoteDb;
using RemoteManager;
using LorviDor;
using LorviDor.TimeCodeEdit;
using LorviDor.IpdTextBox; /*19-07-2013:aliasing control */
using PlaylistControler.GUI;
using System.ComponentModel;
using System.Xml.Serialization;
using ShuttlePro;
using RemoteBInterface;
using PlayListSettings;
using Settings;
using LorviDor.IpdMaskedColumn;
using ControlPanel;
using RenlaNix;
using ComponentManager;
using CIpRemoteDb;
using CIpDbParamManager;
using System.Data.OleDb;
using System.Data;
using System.Data.OleDb;

namespace PlaylistPanel
{
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, IPlaylistView, IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
    {
        /// <summary>
        /// Compile-time constants, so their values are fixed into each place that reads them; a
        /// change takes effect only after recompiling.
        /// </summary>
        private const int m_loopOffsetConst = 15;
        private const int ICON_WIDTH = 16;
        private const int NB_ASSETITEM = 4;

        /// <summary>
        /// Passed to Log.CLog.Log.AddException in the ShortcutActivated setter to tag logged
        /// exceptions; as an int field it is 0 until assigned.
        /// </summary>
        private int m_LogType;
        /// <summary>
        /// Controller and event-catcher references are null until assigned, so any member that
        /// dereferences them depends on initialization having run first.
        /// </summary>
        private PlaylistControler.CPlaylistControler m_controller;
        private PlaylistControler.PlaylistEventCatcher m_playlistEventCatcher;
        /// <summary>
        /// Null until a playlist is assigned.
        /// </summary>
        private IpdDataObject.PlaylistItem m_CurrentPlaylist;
        private bool m_IsLinkedToShuttle;
        private LorviDor.HightLightTracker m_ClipListHightLightTracker;
        private PlayerControler.LockType m_LockType;
        private bool m_SelectionHasChanged;
        private bool m_Scrolling;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler may touch
        /// controls directly; it raises nothing until it is enabled.
        /// </summary>
        private System.Windows.Forms.Timer m_TimerScroll;
        private bool m_NeedRepaint;
        private IpdDataObject.PlaylistItem m_NeedRepaintPlaylistItem;
        private bool m_VideoDisplayIsLinkedToPlayer;
        /// <summary>
        /// The selection is kept in two forms: int row positions and Guid identifiers. A position
        /// goes stale if the grid's rows are reordered, while an identifier does not depend on
        /// position. Both lists are null until constructed.
        /// </summary>
        private List<int> m_ListSelectedRow;
        private List<Guid> m_listSelectedRowID;
        private bool RepaintInProgress;
        private bool m_RemindScrollPosition;
        /// <summary>
        /// DataTable that may back the clip-list grid; null until created.
        /// </summary>
        private System.Data.DataTable dtCliplist;
        private bool m_IsActiveControl;
        private bool m_DisplayDefaultColumn;
        /// <summary>
        /// A DateTime field starts at DateTime.MinValue, so any elapsed-time check against it
        /// before the first assignment yields a very large interval.
        /// </summary>
        private DateTime m_lastInsertKey;
        /// <summary>
        /// Pen holds an unmanaged GDI+ handle and implements IDisposable, so replacing it without
        /// disposing the old one leaks that handle until finalization.
        /// </summary>
        private System.Drawing.Pen LoopPen;
        private bool m_previewTransitionAvailable;
        private LorviDor.LockForm m_LockForm;
        private List<int> m_oldSelectedRowIndex;
        private bool m_manualorganizeinProgress;
        /// <summary>
        /// A Rectangle field starts as Rectangle.Empty, with all four values at zero, until
        /// assigned.
        /// </summary>
        private System.Drawing.Rectangle rowBounds;
        private bool m_NewDataBinding;
        /// <summary>
        /// Row-state colors come in pairs: each name without the ForeColor suffix has a matching
        /// ForeColor field. As struct fields, they all start as Color.Empty until assigned.
        /// </summary>
        private System.Drawing.Color m_PlayingOnAirColor;
        private System.Drawing.Color m_PlayingColor;
        private System.Drawing.Color m_CuedColor;
        private System.Drawing.Color m_OnlineColor;
        private System.Drawing.Color m_MissingColor;
        private System.Drawing.Color m_PlayingOnAirForeColor;
        private System.Drawing.Color m_PlayingForeColor;
        private System.Drawing.Color m_CuedForeColor;
        private System.Drawing.Color m_OnlineForeColor;
        private System.Drawing.Color m_MissingForeColor;
        private System.Drawing.Color m_MissingStatusColor;
        private System.Drawing.Color m_MissingStatusForeColor;
        private System.Drawing.Color m_OnlineStatusColor;
        private System.Drawing.Color m_OnlineStatusForeColor;
        /// <summary>
        /// Enum-typed setting fields start at the enum's zero value until assigned.
        /// </summary>
        private Settings.CSettingList.ModeId m_ModeIDSetting;
        private Settings.CSettingList.PlayListRemainingTime m_RemainingTimeDisplay;
        /// <summary>
        /// Public field, so other code can read or replace the settings object directly, with no
        /// property code running on access.
        /// </summary>
        public PlayListSettings.CSettings m_PlSetting;
        /// <summary>
        /// Image sizes, with int-to-int dictionaries alongside them. Reading a missing key through
        /// a Dictionary indexer throws KeyNotFoundException, so lookups of keys that may be absent
        /// need TryGetValue or ContainsKey.
        /// </summary>
        private int m_tagImageSize;
        private int m_startModeImageSize;
        private int m_LoopImageSize;
        private Dictionary<int, int> m_tagImageSizeDico;
        private Dictionary<int, int> m_startModeImageSizeDico;
        private Dictionary<int, int> m_LoopImageSizeDico;
        private bool m_ColumnReadOnly;
        /// <summary>
        /// Int counters that start at 0.
        /// </summary>
        private int m_mouseupInClipListNametimes;
        private int m_mouseupInClipListLsmIDtimes;
        private PlaylistControler.ShuttleProCommandPlaylist m_ShuttleProCommandPlaylist;
        private PlaylistControler.RemotePCommandsPlaylist m_RemotePCommandsPlaylist;
        private PlaylistControler.RemoteBCommandsPlaylist m_RemoteBCommandsPlaylist;
        /// <summary>
        /// Second UI-thread WinForms timer; like m_TimerScroll, it raises Tick only while enabled.
        /// </summary>
        private System.Windows.Forms.Timer m_TimerOnAirFlash;
        private bool m_enterinEditModeInCell;
        private bool KeyPressedForEditMaskedCell;
        private bool KeyPressedForEditCell;
        /// <summary>
        /// A byte holds only 0 through 255; it starts at 0.
        /// </summary>
        private byte m_CurrentVideoFormat;
        /// <summary>
        /// Both start at 0, which is also a valid row index rather than a distinct "none" value.
        /// </summary>
        private int m_OldIndexElemOnAir;
        private int m_OldIndexElemCued;
        /// <summary>
        /// ToolTip component; null until created.
        /// </summary>
        private System.Windows.Forms.ToolTip m_tooltip;
        private PlaylistControler.GUI.ContextualMenu m_PlaylistContextMenu;
        /// <summary>
        /// Column descriptor lists and a list of checked column names; all null until built.
        /// </summary>
        private List<PlaylistControler.CColumnsView> m_DefaultColumns;
        private List<string> m_DefaultCheckedColumns;
        private IpdContextMenu.ChannelSelection m_ChannelSelectionMenu;
        private bool m_columnsClipListResized;
        private int m_selectedColumnIndex;
        private System.Drawing.Size m_oldViewSize;
        private bool m_CurrentPlaylistContainsLoop;
        /// <summary>
        /// Int loop offset, starting at 0, with the constant m_loopOffsetConst declared separately
        /// above.
        /// </summary>
        private int m_loopOffset;
        private int m_OldLoopGPINum;
        private List<PlaylistControler.CColumnsView> m_columns;
        private int m_LockOnAirValue;
        private bool m_FirstTimeOnTop;
        private LorviDor.IpdWaitingIcon m_WaitingIcon;
        private LorviDor.IpdWaitingIcon m_WaitingIconSWP;
        private bool m_EventGridAlreadyLinked;
        private bool m_MustCheckSelectedRow;
        private bool m_GoToPanelVisible;
        private RenlaNix.CIPRemoteConstants.ContextMenuMode m_MenuMode;
        /// <summary>
        /// Bitmaps wrap GDI+ images and implement IDisposable; they are null until loaded.
        /// </summary>
        private System.Drawing.Bitmap m_SatusMissingBitmap;
        private System.Drawing.Bitmap m_SatusOnlineLocalBitmap;
        private System.Drawing.Bitmap m_SatusOnlineNetworkBitmap;
        private int gapBetweenAssetItemIcon;
        /// <summary>
        /// Names of data columns in the grid's data source. String fields are null until assigned,
        /// so any lookup by these names must run after they are set.
        /// </summary>
        private string m_DataColumn_videoEffect;
        private string m_DataColumn_videoEffectDuration;
        private string m_DataColumn_startMode;
        private string m_DataColumn_status;
        private string m_DataColumn_tags;
        private string m_DataColumn_thumbnail;
        private string m_DataColumn_name;
        private string m_DataColumn_tcTrack;
        private string m_DataColumn_duration;
        private string m_DataColumn_source;
        private string m_DataColumn_lsmId;
        private string m_DataColumn_Speed;
        private string m_DataColumn_SplitAudio;
        private string m_DataColumn_AudioEffect;
        private string m_DataColumn_audioEffectDuration;
        private string m_DataColumn_OnAirDate;
        private string m_DataColumn_videoTcINLTC;
        private string m_DataColumn_videoTcOUTLTC;
        private string m_DataColumn_videoTcINUSER;
        private string m_DataColumn_videoTcOUTUSER;
        private string m_DataColumn_videoTcINPrimary;
        private string m_DataColumn_videoTcOUTPrimary;
        private string m_DataColumn_videoTcINDateLTC;
        private string m_DataColumn_videoTcOUTDateLTC;
        private string m_DataColumn_videoTcINDateUSER;
        private string m_DataColumn_videoTcOUTDateUSER;
        private string m_DataColumn_videoTcINDatePrimary;
        private string m_DataColumn_videoTcOUTDatePrimary;
        private string m_DataColumn_umID;
        private string m_DataColumn_varID;
        private string m_DataColumn_loop;
        private string m_DataColumn_type;
        /// <summary>
        /// Header texts for the two effect-duration columns; null until assigned.
        /// </summary>
        private string m_VFXDurationHeaderText;
        private string m_AFXDurationHeaderText;
        private string m_DataColumn_AssetItem;
        private string m_DataColumn_AudioLevel;
        /// <summary>
        /// Six custom-field data-column names, each paired with a matching ColName field further
        /// down (CustomField1 with m_CustomField1ColName, and so on up to 6).
        /// </summary>
        private string m_DataColumn_CustomField1;
        private string m_DataColumn_CustomField2;
        private string m_DataColumn_CustomField3;
        private string m_DataColumn_CustomField4;
        private string m_DataColumn_CustomField5;
        private string m_DataColumn_CustomField6;
        private string m_CustomField1ColName;
        private string m_CustomField2ColName;
        private string m_CustomField3ColName;
        private string m_CustomField4ColName;
        private string m_CustomField5ColName;
        private string m_CustomField6ColName;
        private bool EditingCombo;

        /// <summary>
        /// Component container of the kind the WinForms designer pattern uses to hold non-visual
        /// components so they can be disposed together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cell styles for the data grid; null until created.
        /// </summary>
        private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1;
        private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2;
        /// <summary>
        /// Child controls, menus and status items of the panel. Each is null until created and
        /// added, so code that touches them must run after that construction.
        /// </summary>
        private LorviDor.IpdButton btnLock;
        private LorviDor.IpdButton btnPlay;
        private LorviDor.IpdButton btnPause;
        private LorviDor.IpdButton btnRecue;
        private LorviDor.IpdButton btnNext;
        private LorviDor.IpdButton btnSkip;
        private LorviDor.IpdButton btnLoop;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcUntilNextTransition;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcUntilNextBreak;
        private System.Windows.Forms.Label lbTimeUntilNextTransition;
        private System.Windows.Forms.Label lbTimesUntilNextBreak;
        private System.Windows.Forms.StatusStrip statusStripPlaylist;
        private LorviDor.IpdButton btnChannelName;
        private LorviDor.IpdTextBox.IpdTextBox tbPlaylistName;
        private LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl tbLsmIDPL;
        private LorviDor.IpdDataGridView clipListDataGrid;
        private System.Windows.Forms.ToolStripStatusLabel tsslRunLog;
        private System.Windows.Forms.ToolStripStatusLabel tsslPostRoll;
        private System.Windows.Forms.Panel panelTransport;
        private System.Windows.Forms.ToolStripMenuItem tmiMetadata;
        private System.Windows.Forms.ContextMenuStrip ElemPlContextMenu;
        private System.Windows.Forms.ToolStripMenuItem tmiRemoveElem;
        private System.Windows.Forms.ToolStripMenuItem tmiSkipElem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tmiDefineEffect;
        private System.Windows.Forms.ToolStripMenuItem tmiDefineStartMode;
        private System.Windows.Forms.ToolStripMenuItem tmiSetSpeed;
        private System.Windows.Forms.ToolStripMenuItem tmiResetTransition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tmiLoop;
        private System.Windows.Forms.ToolStripMenuItem tmiEditLoop;
        private System.Windows.Forms.ToolStripMenuItem tmiUnLoop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertLive;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertTag;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertSwapAudio;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertLinkedClip;
        private System.Windows.Forms.ToolStripMenuItem tmiReplaceLinkedClip;
        private System.Windows.Forms.ToolStripMenuItem tmiPreviewLinkedClip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem tmiGroup;
        private System.Windows.Forms.ToolStripMenuItem tmiUngroup;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse25;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse33;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse50;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse75;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse100;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse200;
        private System.Windows.Forms.ToolStripMenuItem tmivitesse300;
        private System.Windows.Forms.ToolStripMenuItem tmiUnknown;
        private System.Windows.Forms.ToolStripMenuItem tmiCustomSpeed;
        private System.Windows.Forms.Panel lockPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem tmiOrganize;
        private System.Windows.Forms.ToolStripProgressBar ProgressBarMakeOnline;
        private System.Windows.Forms.Label lbImgMode;
        private System.Windows.Forms.ContextMenuStrip cmsPause;
        private LorviDor.IpdButton btnPreviewTransition;
        private System.Windows.Forms.ContextMenuStrip cmsPreviewTrans;
        private System.Windows.Forms.ToolStripMenuItem tmi2PrvTranssec;
        private System.Windows.Forms.ToolStripMenuItem tmi1PrvTranssec;
        private System.Windows.Forms.ToolStripMenuItem tmi3PrvTranssec;
        private System.Windows.Forms.ToolStripMenuItem tmi5PrvTranssec;
        private System.Windows.Forms.ToolStripMenuItem tmi10PrvTranssec;
        private System.Windows.Forms.ToolStripMenuItem ImsShowHeader;
        private LorviDor.IpdButton btnLive;
        private LorviDor.IpdLabel lbAuxClip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LorviDor.IpdButton btnGoto;
        private System.Windows.Forms.ToolStripStatusLabel tsslEndCue;
        private System.Windows.Forms.Label lbGoToMode;
        private System.Windows.Forms.ContextMenuStrip cmsGoto;
        private System.Windows.Forms.ToolStripMenuItem tsmiExitASAP;
        private System.Windows.Forms.ToolStripMenuItem tsmiExitOnShortOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertBlackClip;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertVirtualClip;
        private System.Windows.Forms.ContextMenuStrip cmsEndCue;
        private System.Windows.Forms.ToolStripMenuItem tsmiActivate;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeactivate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfigure;
        private System.Windows.Forms.ContextMenuStrip cmsPostRoll;
        private System.Windows.Forms.ToolStripMenuItem tsmiActivatePostRoll;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeactivatePostRoll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiActivatePostRollNextTrans;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostRoll1s;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostRoll5s;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostRollSettingDur;
        private System.Windows.Forms.ToolStripMenuItem tsmiPostRollChannelDur;
        private System.Windows.Forms.ToolStripMenuItem tsmiCustmDuration;
        private LorviDor.IpdButton GoToTc;
        private System.Windows.Forms.Panel panelGoToZone;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcGoTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tmiSaveGrid;
        private System.Windows.Forms.ToolStripMenuItem tmiResetGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tmiCut;
        private System.Windows.Forms.ToolStripMenuItem tmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tmiPaste;
        private System.Windows.Forms.Label postRollPlaying;
        private LorviDor.IpdLabel AppendZone;
        private LorviDor.IpdButton btnLockOnAir;
        private System.Windows.Forms.ContextMenuStrip cmsEE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRestore;
        private System.Windows.Forms.ToolStripMenuItem tmiRestoreElem;
        private System.Windows.Forms.ToolStripMenuItem tmiFullRestoreElem;
        private System.Windows.Forms.ToolStripMenuItem tmiPartialRestoreElem;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcUntilNextUnavailable;
        private System.Windows.Forms.ToolStripMenuItem tmiInsertFreeze;
        private System.Windows.Forms.Panel pnlVideoDisplay;
        private System.Windows.Forms.Panel pnlChannelLabel;
        private System.Windows.Forms.Panel pnlTransportBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;

        /// <summary>
        /// Forwards to the shared shortcut switch on RenlaNix.StaticMatrixFunction.matrix. Because
        /// that object is reached through a static member, every instance of this panel reads and
        /// writes the same switch.
        /// </summary>
        public bool ShortcutActivated
        {
            set
            {
                // Only the setter is wrapped: a failing matrix call is logged and swallowed, so
                // the caller gets no sign that the write failed.
                try
                {
                    // Writes are ignored unless this panel is the active control or the LsmID or
                    // playlist-name text box has focus. For example, if the panel is inactive and
                    // neither box is focused, setting true does nothing, and the getter keeps
                    // reporting the previous matrix state.
                    if (m_IsActiveControl || tbLsmIDPL.Focused || tbPlaylistName.Focused)
                    {
                        // True calls ActivateShortcut; false calls DeactivateShortcut. Each write
                        // is a separate call on the matrix.
                        if (value == true)
                        {
                            RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                        }
                        else
                        {
                            RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged under this panel's m_LogType and not rethrown.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                // Component.DesignMode is true when the control is hosted in a designer. Returning
                // false there means the designer never reads the static matrix.
                if (DesignMode)
                {
                    return false;
                }
                else
                {
                    // The getter has no try block, unlike the setter, so an exception from
                    // IsShortcutActivated propagates to whoever reads the property.
                    return RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated();
                }
            }
        }
    }
}
