/*
 * Declares the controls and state of a Windows Forms dialog for setting up an ingest, and releases
 * its component container when the form is disposed. The controls cover three scheduling tabs
 * (one-shot, repeat and repeat-every), channel selection, clip name and identifiers, category and
 * owner, metadata, keywords, interest level, clip type, protection, and the send-to and publish
 * lists. The static fields are shared by every instance of the form, so values stored in them
 * outlive any single dialog. Per-instance fields hold the ingests, selected tracks and source
 * items, and the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StatusPollingII;
using IngestEngine;
using PlayerControler;
using IPClipManager;
using IpdUtilities;
using MetadataUI;
using IpdDataObject;
using Log;
using LoggingManager;
using MetadataII;
using TORVOLINMessageBox;
using UserManager;
using IngestObject;
using XFileManager;
using IpdInterfaces;
using ThirdPartyMetadataManager;
using Settings;
using RenlaNix;

namespace IngestController
{
    using System.ComponentModel;

    public partial class FrmNewIngest : LorviDor.IpdForm, IKeywordListener
    {
        private const Int32 GAP_BETWEEN_KW = 15;  // every key word horizontal position + gap between = next key word horizontal position

        /// <summary>
        /// The one-shot tab pairs a calendar date with in, out and duration timecodes. The repeat
        /// tab replaces the single date with a from/to date range and a checked list of days.
        /// </summary>
        private TabControl tabScheduleConf;
        private TabPage pageOneShot;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcInOneShot;
        private Label lblStart;
        private TabPage pageRepeat;
        private Label lblDate;
        private MonthCalendar CalendarOneShot;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDurationOneShot;
        private Label label2;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOutOneShot;
        private Label lblEnd;
        private Label label5;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDurationRepeat;
        private Label label1;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOutRepeat;
        private Label label3;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcInRepeat;
        private Label label4;
        private System.Windows.Forms.DateTimePicker DateToRepeat;
        private Label label6;
        private System.Windows.Forms.DateTimePicker DateFromRepeat;
        private CheckedListBox clbDayRepeat;
        /// <summary>
        /// Static rather than instance fields, so each new FrmNewIngest sees whatever a previous
        /// instance left here. The defaults apply only until something assigns them: position
        /// 80,100, view mode 2, interest level 1, fill/key type Unknown, and null for the category,
        /// send-to list, publish ids and metadata controller.
        /// </summary>
        private static bool s_LayoutSaved = false;
        private static int s_PositionX = 80;
        private static bool s_OnlyThisBlock = false;
        private static int s_PositionY = 100;
        private static bool s_Protected = false;
        private static Category s_CategoryId = null;
        private static int s_ViewMode = 2;
        private static List<SendToList.TreeItem> s_SendTolist = null;
        private static List<int> s_PublishIDlist = null;
        private static MetadataController s_MetadataControler = null;
        private static byte s_interestLevel = 1;
        private static CIPRemoteConstants.FillAndKeyType s_fillKeyType = CIPRemoteConstants.FillAndKeyType.Unknown;
        /// <summary>
        /// This field has no access modifier, so C# makes it private like the fields around it.
        /// </summary>
        TabPage pageRepeatEvery;
        /// <summary>
        /// These three lists start as null, not empty, so code that reads them before assignment
        /// must check for null.
        /// </summary>
        private List<CIngest> m_ingestList = null;
        private List<TleTrackInstance> m_selectedTracks = null;
        private List<SourceCtrlSourceItem> m_selectedSourceItem = null;
        private SendToList sendToList1;
        private PublishToList publishToList1;
        /// <summary>
        /// The repeat-every tab reuses the repeat layout of day list, date range and duration. It
        /// adds an interval timecode in place of the in and out times.
        /// </summary>
        private CheckedListBox clbDayRepeatEvery;
        private DateTimePicker DateToRepeatEvery;
        private Label label7;
        private DateTimePicker DateFromRepeatEvery;
        private Label label8;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcDurationRepeatEvery;
        private Label label9;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcIntervalRepeatEvery;
        private Label label10;
        private GroupBox gbChannel;
        private LorviDor.IpdButton btnSaveExit;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnSave;
        private ucMetadataValues metadataValuesPanel1;
        private LorviDor.IpdPanel ipdPanel2;
        private LorviDor.IpdButton btnViewMode3;
        private Label lblClipName;
        private LorviDor.IpdPanel pnlLSMID;
        private MaskedTextBox txtLsmID;
        private Label lblLsmID;
        private LorviDor.IpdButton btnViewMode1;
        private LorviDor.IpdButton btnViewMode2;
        private GroupBox gbNewCategory;
        private GroupBox gbCategory;
        private GroupBox gbMetadata;
        private GroupBox gbSendTo;
        private GroupBox gbInterest;
        private LorviDor.IpdButton btnLevel3;
        private LorviDor.IpdButton btnLevel2;
        private LorviDor.IpdButton btnLevel1;
        private LorviDor.IpdButton btnLevel0;
        private GroupBox gbKeywords;
        private TextBox txtKeyword1;
        private TextBox txtKeyword2;
        private TextBox txtKeyword3;
        private GroupBox gbClipType;
        private LorviDor.IpdButton btnClipKey;
        private LorviDor.IpdButton btnClipNormal;
        private LorviDor.IpdButton btnClipFill;
        private GroupBox gbPublish;
        private Panel pnlBtn;
        private LorviDor.IpdPanel ipdPanel1;
        private LorviDor.IpdPanel ipdPanel3;
        private LorviDor.IpdPanel ipdPanel4;
        private LorviDor.IpdPanel ipdPanel5;
        private LorviDor.IpdPanel ipdPanel7;
        private LorviDor.IpdPanel ipdPanel6;
        private LorviDor.IpdPanel ipdPanel8;
        private LorviDor.IpdPanel ipdPanel9;
        private LorviDor.IpdTextBox.IpdTextBox txtClipName;
        private MaskedTextBox txtTimeFrom;
        private MaskedTextBox txtTimeTo;
        private LorviDor.IpdTreeView ipdTreeChannel;
        private LorviDor.IpdButton btnNewCategory;
        private ComboBox cbCategory;
        /// <summary>
        /// Starts as NotSet, so a mode must be assigned before any value that depends on it is
        /// meaningful.
        /// </summary>
        private Settings.CSettingList.ModeId m_modeId = Settings.CSettingList.ModeId.NotSet;
        private TextBox txtKeyword5;
        private TextBox txtKeyword4;
        private LorviDor.IpdTextBox.IpdTextBox txtUmId;
        private Label lblUmid;
        private LorviDor.IpdTextBox.IpdTextBox txtVarId;
        private Label lblVarId;
        private LorviDor.IpdPanel ipdPanel10;
        private LorviDor.IpdTextBox.IpdTextBox txtTapeId;
        private Label label13;
        private GroupBox gbOwner;
        private ComboBox cbOwner;
        private GroupBox gbProtect;
        private LorviDor.IpdButton btnProtect;
        private CheckBox chkOnlyThisBlock;

        /// <summary>
        /// These handlers are held per instance, unlike the static settings above.
        /// </summary>
        private EventHandler m_eventHandler;
        private NewIngestHandler m_newIngestHandler;

        /// <summary>
        /// Standard Windows Forms disposal override. The disposing flag is true for an explicit
        /// Dispose call and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, since managed objects must not
            // be touched from a finalizer. The null check covers a form whose container was never
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base form still frees its own resources when disposing is
            // false or there is no container.
            base.Dispose(disposing);
        }
    }
}
