/*
 * Groups fixed interface texts for several windows into strongly typed catalogues. Each class
 * derives from JallaDexDefinition, has a private constructor, and exposes public static instances,
 * each built from a key string and a default display text. Because outside code cannot create
 * further instances, a parameter typed as one of these classes, such as IngestScheduler.ErrorMsg,
 * can only be given that class's listed entries or null. Nested classes split a window's texts
 * into sub-catalogues whose keys extend the outer prefix, and each has its own static
 * initialization. How the two strings are stored or resolved is left entirely to the base
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace JallaDex
{
    /// <summary>
    /// VideoDispay
    /// </summary>
    [Serializable]
    public class VideoDispay : JallaDexDefinition
    {
        /// <summary>
        /// A private constructor closes the set, so the static fields below are the whole
        /// catalogue; it forwards the key and the default text to the base unchanged and does no
        /// checking of its own.
        /// </summary>
        private VideoDispay(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// Static fields are initialised in textual order the first time VideoDispay is used. The
        /// nested classes below are not initialised by that access, because each nested type runs
        /// its own static initialisation on first use.
        /// </summary>
        public static VideoDispay CAPTION = new VideoDispay("VIDEODISPLAY_CAPTION", "Video Display");            
        /// <summary>
        /// This nested class is a separate type, so Menu.STOP cannot be passed where a frmRecorder
        /// is expected even though both carry the text "STOP". Its keys share the
        /// VIDEODISPLAY_MENU_ prefix, which keeps them apart from other catalogues' keys.
        /// </summary>
        [Serializable]
        public class Menu : JallaDexDefinition
        {
            /// <summary>
            /// The private constructor restricts instance creation to the fields of this nested
            /// class. VideoDispay's private constructor is visible here too, but it builds
            /// VideoDispay instances, not Menu instances.
            /// </summary>
            private Menu(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }
             /// <summary>
             /// These fields are public and not readonly, so an assignment anywhere in the program
             /// replaces the entry for every later reader.
             /// </summary>
             public static Menu VIDEODEVICE = new Menu("VIDEODISPLAY_MENU_VIDEODEVICE", "Video Device");
            public static Menu NONE = new Menu("VIDEODISPLAY_MENU_NONE", "None");
            public static Menu AUDIODEVICE = new Menu("VIDEODISPLAY_MENU_AUDIODEVICE", "Audio Device");
            public static Menu VIDEOPROPERTIES = new Menu("VIDEODISPLAY_MENU_VIDEOPROPERTIES", "Video Device Properties");
            public static Menu STOP = new Menu("VIDEODISPLAY_MENU_STOP", "STOP");
            public static Menu FORMAT43 = new Menu("VIDEODISPLAY_MENU_FORMAT46", "4/3");
            public static Menu FORMAT169 = new Menu("VIDEODISPLAY_MENU_FORMAT169", "16/9");
        }

        /// <summary>
        /// This class repeats [Serializable] because the attribute is not inherited, neither by
        /// nested types nor by derived ones; a new catalogue class must carry it explicitly to be
        /// marked for runtime serialization.
        /// </summary>
        [Serializable]
        public class AJAAudioSelect : JallaDexDefinition
        {
            /// <summary>
            /// This constructor has the same shape as its siblings' constructors, taking a key
            /// first and a default display text second; swapping the arguments would still compile,
            /// since both parameters are strings.
            /// </summary>
            private AJAAudioSelect(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }
            /// <summary>
            /// The key follows the outer-class-then-nested-class pattern, VIDEODISPLAY_ followed by
            /// AJAAUDIOSELECT_, while the default text is kept as written.
            /// </summary>
            public static AJAAudioSelect CAPTION = new AJAAudioSelect("VIDEODISPLAY_AJAAUDIOSELECT_CAPTION", "AJAAudioSelect");            
            public static AJAAudioSelect VIDEOFORMAT = new AJAAudioSelect("VIDEODISPLAY_AJAAUDIOSELECT_VIDEOFORMAT", "Video Format");
            public static AJAAudioSelect AUDIOINPUT = new AJAAudioSelect("VIDEODISPLAY_AJAAUDIOSELECT_AUDIOINPUT", "Audio Input");
            public static AJAAudioSelect AUDIORECORD = new AJAAudioSelect("VIDEODISPLAY_AJAAUDIOSELECT_AUDIORECORD", "Audio Record");

        }

    }

    /// <summary>
    /// frmRecorder
    /// </summary>
    [Serializable]
    public class frmRecorder : JallaDexDefinition
    {
        /// <summary>
        /// The key prefix here is RECORDER_, which differs from the class name. A new entry should
        /// follow the prefix used by its neighbours rather than the class name.
        /// </summary>
        private frmRecorder(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// CAPTION and MENU_RECORDER share the default text "Recorder" but have different keys.
        /// They are therefore two distinct instances that can be told apart by reference or key.
        /// </summary>
        public static frmRecorder CAPTION = new frmRecorder("RECORDER_CAPTION", "Recorder");
        public static frmRecorder REC = new frmRecorder("RECORDER_REC", "REC");
        public static frmRecorder STOP = new frmRecorder("RECORDER_STOP", "STOP");
        public static frmRecorder CAPACITY = new frmRecorder("RECORDER_CAPACITY", "Capacity");
        public static frmRecorder MENU_TOOLS = new frmRecorder("RECORDER_MENU_TOOLS", "Tools");
        public static frmRecorder MENU_MONITORING = new frmRecorder("RECORDER_MENU_MONITORING", "Monitoring");
        /// <summary>
        /// The field name and the default text differ here, and the key follows the field name.
        /// Code that looks an entry up by key must use the key string, not the text.
        /// </summary>
        public static frmRecorder MENU_AVSP = new frmRecorder("RECORDER_MENU_AVSP", "IPDP");
        public static frmRecorder MENU_STATUSPOOLING = new frmRecorder("RECORDER_MENU_STATUSPOOLING", "Status polling");
        public static frmRecorder MENU_DB = new frmRecorder("RECORDER_MENU_DB", "Database");
        public static frmRecorder MENU_STATEMACHINE = new frmRecorder("RECORDER_MENU_STATEMACHINE", "State machine");
        public static frmRecorder MENU_RECORDER = new frmRecorder("RECORDER_MENU_RECORDER", "Recorder");
    }	
	
    /// <summary>
    /// frmGrid
    /// </summary>
    [Serializable]
    public class frmGrid : JallaDexDefinition
    {
        /// <summary>
        /// The keys in this class and its nested classes all start with FRMGRID_. The nested
        /// classes add their own segment after that prefix.
        /// </summary>
        private frmGrid(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// The trailing colon is part of the default text, so a caller that shows this text as a
        /// label should not add another one.
        /// </summary>
        public static frmGrid NAME = new frmGrid("FRMGRID_NAME", "Name:");
        public static frmGrid GIVENAME = new frmGrid("FRMGRID_GIVENAME", "Please give the new page a name");

        /// <summary>
        /// This nested class holds the texts for appending a page. It has its own type and its own
        /// static initialization, separate from frmGrid and from InsertPage.
        /// </summary>
        [Serializable]
        public class AppendPage : JallaDexDefinition
        {
            /// <summary>
            /// This private constructor takes the same two strings as every other catalogue
            /// constructor and passes them to the base untouched.
            /// </summary>
            private AppendPage(String _ID_Rsx, String _DefaultString): base(_ID_Rsx, _DefaultString){}
            public static AppendPage CAPTION = new AppendPage("FRMGRID_APPENDPAGE_CAPTION", "Append a new page");
            public static AppendPage APPEND = new AppendPage("FRMGRID_APPENDPAGE_APPEND", "Append:");            
        }

        /// <summary>
        /// This nested class sits beside AppendPage as a sibling. Both have a CAPTION field, but
        /// Appendage.CAPTION and InsertPage.CAPTION are unrelated instances of different types.
        /// </summary>
        [Serializable]
        public class InsertPage : JallaDexDefinition
        {
            private InsertPage(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }
            public static InsertPage CAPTION = new InsertPage("FRMGRID_INSERTPAGE_CAPTION", "Insert a new page");
            public static InsertPage BTAFTER = new InsertPage("FRMGRID_INSERTPAGE_BTAFTER", "After current");
            public static InsertPage BTBEFORE = new InsertPage("FRMGRID_INSERTPAGE_BTBEFORE", "Before current");
            /// <summary>
            /// This entry holds the question text, and BTAFTER and BTBEFORE hold the labels for its
            /// two choices. Nothing here links the three entries, so any pairing between them is
            /// made by whatever code uses them.
            /// </summary>
            public static InsertPage ABANSWER = new InsertPage("FRMGRID_INSERTPAGE_ABANSWER", "Would you like to insert the new page before or after the current page?");
        }
    }


    /// <summary>
    /// HiLoAssociation
    /// </summary>
    [Serializable]
    public class HiLoAssociation : JallaDexDefinition
    {
        /// <summary>
        /// The constructor and keys follow the same pattern as the other catalogues, with every key
        /// starting with HILOASSOCIATION_.
        /// </summary>
        private HiLoAssociation(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// The default texts in this class range from short button labels to multi-line
        /// instructions. The base class receives each one as a plain string, whatever its length.
        /// </summary>
        public static HiLoAssociation CAPTION = new HiLoAssociation("HILOASSOCIATION_CAPTION", "Hi-Lo res clip association");
        public static HiLoAssociation BUTTON_BREAK = new HiLoAssociation("HILOASSOCIATION_BUTTON_BREAK", "Break");
        public static HiLoAssociation BUTTON_LINK = new HiLoAssociation("HILOASSOCIATION_BUTTON_LINK", "Link");
        public static HiLoAssociation BUTTON_CLOSE = new HiLoAssociation("HILOASSOCIATION_BUTTON_CLOSE", "Close");
        public static HiLoAssociation GROUP_LO = new HiLoAssociation("HILOASSOCIATION_GROUP_LO", "Lo-res clip");
        public static HiLoAssociation GROUP_HI = new HiLoAssociation("HILOASSOCIATION_GROUP_HI", "Hi-res clip");
        public static HiLoAssociation ASSOCIATE_HILO = new HiLoAssociation("HILOASSOCIATION_ASSOCIATE_HILO", "Associate as hi and lo res clips");
        public static HiLoAssociation BREAK_HILO_ASSO = new HiLoAssociation("HILOASSOCIATION_BREAK_HILO_ASSO", "Break hi-lo association");
        public static HiLoAssociation MSG = new HiLoAssociation("HILOASSOCIATION_MSG", "Message");
        /// <summary>
        /// The angle brackets and the ellipsis are literal characters in the default text and are
        /// not interpreted here.
        /// </summary>
        public static HiLoAssociation MSG_TO_USR = new HiLoAssociation("HILOASSOCIATION_MSG_TO_USR", "<message to user...>");
        /// <summary>
        /// Each \n in this C# literal is a newline character, so the default text spans four lines.
        /// Quoted button names inside the text are plain characters and are not tied to the
        /// BUTTON_LINK entry.
        /// </summary>
        public static HiLoAssociation MSG_DROPCLICK_LINK = new HiLoAssociation("HILOASSOCIATION_MSG_DROPCLICK_LINK", "To associate clips as hi and lo res clips,\ndrop a hi-res clip in the hi-res zone\nand a lo-res clip in the lo-res zone\nthen click on the 'Link as hi and lo res clips' button");
        public static HiLoAssociation MSG_DROPCLICK = new HiLoAssociation("HILOASSOCIATION_MSG_DROPCLICK", "Drop a clip in each zone");
        public static HiLoAssociation MSG_ASSOCIATE_CLICKLINK = new HiLoAssociation("HILOASSOCIATION_MSG_ASSOCIATE_CLICKLINK", "To associate clips, click on the 'Link as hi and lo res clips'");
        public static HiLoAssociation MSG_ASSOCIATE_CLICKBREAK = new HiLoAssociation("HILOASSOCIATION_MSG_ASSOCIATE_CLICKBREAK", "To de-associate clips, click on the 'Break hi-lo association'");

    }

    /// <summary>
    /// IngestScheduler
    /// </summary>
    [Serializable]
    public class IngestScheduler : JallaDexDefinition
    {
        /// <summary>
        /// Keys in this class and its nested classes use the SCHEDULER_ prefix rather than the
        /// class name. For example, the nested MouseOver class produces keys starting with
        /// SCHEDULER_MOUSEOVER_.
        /// </summary>
        private IngestScheduler(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// This is the largest catalogue in the file. Its fields are initialised in the order
        /// written, all at once, the first time any member of IngestScheduler is touched.
        /// </summary>
        public static IngestScheduler STARTDATE = new IngestScheduler("SCHEDULER_STARTDATE", "Start Date");
        public static IngestScheduler STARTIME = new IngestScheduler("SCHEDULER_STARTIME", "Start Time");
        public static IngestScheduler STOPTIME = new IngestScheduler("SCHEDULER_STOPTIME", "Stop Time");
        public static IngestScheduler DURATION = new IngestScheduler("SCHEDULER_DURATION", "Duration");
        public static IngestScheduler CLIPNAME = new IngestScheduler("SCHEDULER_CLIPNAME", "Clip Name");
        public static IngestScheduler KWD = new IngestScheduler("SCHEDULER_KWD", "Keywords");
        public static IngestScheduler BIN = new IngestScheduler("SCHEDULER_BIN", "Bins");
        public static IngestScheduler ONESHOT = new IngestScheduler("SCHEDULER_ONESHOT", "One shot");
        public static IngestScheduler TIME = new IngestScheduler("SCHEDULER_TIME", "Time:");
        public static IngestScheduler MIN_CAPACITY = new IngestScheduler("SCHEDULER_MIN_CAPACITY", "Min capacity");
        public static IngestScheduler CLIP = new IngestScheduler("SCHEDULER_CLIP", "Clip:");
        public static IngestScheduler HELP_TEXT = new IngestScheduler("SCHEDULER_HELP_TEXT", "help text");
        /// <summary>
        /// The default text here is a single character. Each entry's text is opaque to this class,
        /// so a short or placeholder-like value is stored exactly the same way as a full sentence.
        /// </summary>
        public static IngestScheduler TREEVIEWADV = new IngestScheduler("SCHEDULER_TREEVIEWADV", "C");
        public static IngestScheduler TOOLTIP = new IngestScheduler("SCHEDULER_TOOLTIP", "toolTip");
        public static IngestScheduler BTNSAVE = new IngestScheduler("SCHEDULER_BTNSAVE", "SAVE");
        public static IngestScheduler RECORD = new IngestScheduler("SCHEDULER_RECORD", "Recorders:");
        public static IngestScheduler CHANNEL = new IngestScheduler("SCHEDULER_CHANNEL", "Channel");
        public static IngestScheduler TIMECODE = new IngestScheduler("SCHEDULER_TIMECODE", "TimeCode");
        public static IngestScheduler HEADER_CAPACITY = new IngestScheduler("SCHEDULER_HEADER_CAPACITY", "Capacity");
        public static IngestScheduler REMOVE_REC = new IngestScheduler("SCHEDULER_REMOVE_REC", "Remove recorder");
        public static IngestScheduler REMOVE_ALL = new IngestScheduler("SCHEDULER_REMOVE_ALL", "Remove all");
        public static IngestScheduler LOCKLINE = new IngestScheduler("SCHEDULER_LOCKLINE", "Lock Now Line");
        public static IngestScheduler XPTOOLBAR = new IngestScheduler("SCHEDULER_XPTOOLBAR", "xpToolBar1");
        public static IngestScheduler BARITEMDEBUG = new IngestScheduler("SCHEDULER_BARITEMDEBUG", "Debug");
        public static IngestScheduler BARITEMAVSP = new IngestScheduler("SCHEDULER_BARITEMAVSP", "IPDP");
        public static IngestScheduler BARITEMDB = new IngestScheduler("SCHEDULER_BARITEMDB", "Database");
        public static IngestScheduler BARITEMSPOLLING = new IngestScheduler("SCHEDULER_BARITEMSPOLLING", "Status Polling");
        public static IngestScheduler BARSTATUS = new IngestScheduler("SCHEDULER_BARSTATUS", "Show status bar");
        public static IngestScheduler BTNGOTONOW = new IngestScheduler("SCHEDULER_BTNGOTONOW", "Goto Now");
        public static IngestScheduler VIEWALL = new IngestScheduler("SCHEDULER_VIEWALL", "View All Channels");
        public static IngestScheduler VIEWPREF = new IngestScheduler("SCHEDULER_VIEWPREF", "View Preferred Channels");
        public static IngestScheduler SHOWOFFLINECHAN = new IngestScheduler("SCHEDULER_SHOWOFFLINECHAN", "Show off-line channels");
        /// <summary>
        /// The limit appears only inside the message text. Nothing in this class checks a duration
        /// against it, so changing the enforced limit elsewhere would require editing this text by
        /// hand.
        /// </summary>
        public static IngestScheduler DURATIONVALUEMAX = new IngestScheduler("SCHEDULER_DURATIONVALUEMAX", "Duration must be a most 23h45m00s00f");
        /// <summary>
        /// As with the maximum above, the minimum of 10 frames exists here only as wording.
        /// Changing the text does not change any validation.
        /// </summary>
        public static IngestScheduler DURATIONVALUEMIN = new IngestScheduler("SCHEDULER_DURATIONVALUEMIN", "Duration must be at least 10 frames");
        public static IngestScheduler INVALIDTC = new IngestScheduler("SCHEDULER_INVALIDTC", "Invalid TCs");
        public static IngestScheduler FORMNAME = new IngestScheduler("SCHEDULER_FORMNAME", "Ingest Scheduler");
        public static IngestScheduler MENU_DISPLAY = new IngestScheduler("SCHEDULER_MENU_DISPLAY", "Display Options");
        public static IngestScheduler MENU_ZOOM = new IngestScheduler("SCHEDULER_MENU_ZOOM", "ZOOM");
        public static IngestScheduler BTN_GOTODATE = new IngestScheduler("SCHEDULER_BTN_GOTODATE", "Go To");
        public static IngestScheduler NEW_SCHEDULE = new IngestScheduler("SCHEDULER_NEW_SCHEDULE", "New Schedule");
        public static IngestScheduler LORES = new IngestScheduler("SCHEDULER_LORES", "Lo Res");
        public static IngestScheduler STREAM_HIRES = new IngestScheduler("SCHEDULER_STREAM_HIRES", "Streams HiRes");
        public static IngestScheduler STREAM_LORES = new IngestScheduler("SCHEDULER_STREAM_LORES", "Streams LoRes");
        public static IngestScheduler OFFLINE_CHANEL = new IngestScheduler("SCHEDULER_OFFLINE_CHANEL", "Offline chanels");
        public static IngestScheduler SELECTED_ONLY = new IngestScheduler("SCHEDULER_SELECTED_ONLY", "Selected only");
        public static IngestScheduler MY_ONLY = new IngestScheduler("SCHEDULER_MY_ONLY", "My Schedule only");
        public static IngestScheduler SHOW_CATEGORY = new IngestScheduler("SCHEDULER_SHOW_CATEGORY", "Show category");
        public static IngestScheduler BLOCK_PROPERTIES = new IngestScheduler("SCHEDULER_BLOCK_PROPERTIES", "Ingest block properties");
        public static IngestScheduler LSMID = new IngestScheduler("SCHEDULER_LSMID", "LsmID");
        public static IngestScheduler LORES_LSMID = new IngestScheduler("SCHEDULER_LORES_LSMID", "LoRes LsmID");
        public static IngestScheduler STATUS = new IngestScheduler("SCHEDULER_STATUS", "Status");
        public static IngestScheduler ERRORMSG = new IngestScheduler("SCHEDULER_ERRORMSG", "Error Message");
        public static IngestScheduler PURGEDATE = new IngestScheduler("SCHEDULER_PURGEDATE", "Purge Date");
        public static IngestScheduler EDIT = new IngestScheduler("SCHEDULER_EDIT", "Edit");
        public static IngestScheduler DELETE = new IngestScheduler("SCHEDULER_DELETE", "Delete");
        public static IngestScheduler STARTNOW = new IngestScheduler("SCHEDULER_STARTNOW", "Start Ingest Now");
        public static IngestScheduler CONVERTTOONESHOT = new IngestScheduler("SCHEDULER_CONVERTTOONESHOT", "Convert to one shot");
        public static IngestScheduler RECREATELORES = new IngestScheduler("SCHEDULER_RECREATELORES", "Recreate LoRes");
        public static IngestScheduler PURGECONF = new IngestScheduler("SCHEDULER_PURGECONF", "Purge Configuration");
        public static IngestScheduler GANG = new IngestScheduler("SCHEDULER_GANG", "Gang");
        public static IngestScheduler UNGANG = new IngestScheduler("SCHEDULER_UNGANG", "Ungang");
        public static IngestScheduler IMPORT = new IngestScheduler("SCHEDULER_IMPORT", "Import Ingest List");
        public static IngestScheduler EXPORT = new IngestScheduler("SCHEDULER_EXPORT", "Export Ingest List");
        public static IngestScheduler CREATELOG = new IngestScheduler("SCHEDULER_CREATELOG", "Create Logsheet from clip");
        public static IngestScheduler LINKLOG = new IngestScheduler("SCHEDULER_LINKLOG", "Link Logsheet to clip");
        public static IngestScheduler SHOWPROP = new IngestScheduler("SCHEDULER_SHOWPROP", "Show property window");
        public static IngestScheduler SCHEDULEON = new IngestScheduler("SCHEDULER_SCHEDULEON", "Schedule on:");
        public static IngestScheduler REPEAT = new IngestScheduler("SCHEDULER_REPEAT", "Repeat");
        public static IngestScheduler REPEATEVERY = new IngestScheduler("SCHEDULER_REPEATEVERY", "Repeat Every");
        public static IngestScheduler LBL_DATE = new IngestScheduler("SCHEDULER_LBL_DATE", "Date:");
        public static IngestScheduler CATEGORY = new IngestScheduler("SCHEDULER_CATEGORY", "Category");
        public static IngestScheduler ASSETCATEGORY = new IngestScheduler("SCHEDULER_ASSETCATEGORY", "Clip Category");
        public static IngestScheduler ADDCATEGORY = new IngestScheduler("SCHEDULER_ADDCATEGORY", "Add Category");
        public static IngestScheduler FROM = new IngestScheduler("SCHEDULER_FROM", "From");
        public static IngestScheduler TO = new IngestScheduler("SCHEDULER_TO", "To");
        public static IngestScheduler EVERY = new IngestScheduler("SCHEDULER_EVERY", "Every");
        public static IngestScheduler ASSETPURGE = new IngestScheduler("SCHEDULER_ASSETPURGE", "Clip Purge Configuration");
        public static IngestScheduler ASSETDETAILS = new IngestScheduler("SCHEDULER_ASSETDETAILS", "Clip Details");
        public static IngestScheduler NOPURGE = new IngestScheduler("SCHEDULER_NOPURGE", "Do not purge clip");
        public static IngestScheduler PURGEIN = new IngestScheduler("SCHEDULER_PURGEIN", "Purge clip in");
        public static IngestScheduler DAYS = new IngestScheduler("SCHEDULER_DAYS", "days");
        public static IngestScheduler HOURS = new IngestScheduler("SCHEDULER_HOURS", "hours");
        public static IngestScheduler PURGEON = new IngestScheduler("SCHEDULER_PURGEON", "Purge clip on the");
        public static IngestScheduler AT = new IngestScheduler("SCHEDULER_AT", "at");
        public static IngestScheduler SAVEEXIT = new IngestScheduler("SCHEDULER_SAVEEXIT", "Save and Exit");
        public static IngestScheduler STOPINGESTMESG = new IngestScheduler("SCHEDULER_STOPINGESTMESG", "Are you sure you want to stop the current ingest");
        /// <summary>
        /// The default text contains the literal marker %1. This class does not substitute it, so
        /// it reaches the base class unchanged.
        /// </summary>
        public static IngestScheduler STOPALLOPEN_ENDED_INGESTMESG = new IngestScheduler("SCHEDULER_STOPALLOPEN_ENDED_INGESTMESG", "They are %1 ingests currently recording, are you sure you want to stop all of them?");

	/// <summary>
        /// permit to strongly type MouseOver
        /// </summary>
        [Serializable]
        public class MouseOver : JallaDexDefinition
        {
            /// <summary>
            /// The private constructor limits MouseOver instances to the fields below. These fields
            /// are separate from the outer IngestScheduler fields even where names such as NAME and
            /// STATUS repeat.
            /// </summary>
            private MouseOver(String _ID_Rsx, String _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            { }
            /// <summary>
            /// Most of these texts end with a colon and a space. That layout lives in the string
            /// itself, so a value placed right after it needs no separator of its own.
            /// </summary>
            public static MouseOver NAME = new MouseOver("SCHEDULER_MOUSEOVER_NAME", "Name: ");
            public static MouseOver STATUS = new MouseOver("SCHEDULER_MOUSEOVER_STATUS", "Status: ");
            public static MouseOver USER = new MouseOver("SCHEDULER_MOUSEOVER_USER", "User: ");
            public static MouseOver PROTECTDATEIN = new MouseOver("SCHEDULER_MOUSEOVER_PROTECTDATEIN", "Protect Date IN: ");
            public static MouseOver PROTECTTCIN = new MouseOver("SCHEDULER_MOUSEOVER_PROTECTTCIN", "Protect T/C IN: ");
            public static MouseOver DATEIN = new MouseOver("SCHEDULER_MOUSEOVER_DATEIN", "Short Date IN: ");
            public static MouseOver TCIN = new MouseOver("SCHEDULER_MOUSEOVER_TCIN", "Short T/C IN: ");
            public static MouseOver PROTECTDATEOUT = new MouseOver("SCHEDULER_MOUSEOVER_PROTECTDATEOUT", "Protect Date OUT: ");
            public static MouseOver PROTECTTCOUT = new MouseOver("SCHEDULER_MOUSEOVER_PROTECTTCOUT", "Protect T/C OUT: ");
            public static MouseOver DATEOUT = new MouseOver("SCHEDULER_MOUSEOVER_DATEOUT", "Short Date OUT: ");
            public static MouseOver TCOUT = new MouseOver("SCHEDULER_MOUSEOVER_TCOUT", "Short T/C OUT: ");
            public static MouseOver DELINGEST = new MouseOver("SCHEDULER_MOUSEOVER_DELINGEST", "Delete ingest");
            public static MouseOver EDITINGEST = new MouseOver("SCHEDULER_MOUSEOVER_EDITINGEST", "Edit ingest");
            public static MouseOver RETRYINGEST = new MouseOver("SCHEDULER_MOUSEOVER_RETRYINGEST", "Retry ingest");
        }

        /// <summary>
        /// permit to strongly type LabelTimeLine
        /// </summary>
        [Serializable]
        public class LabelTimeLine : JallaDexDefinition
        {
            /// <summary>
            /// Instances of LabelTimeLine are distinct from IngestScheduler entries with the same
            /// field names. For example, STATUS and FORMNAME exist in both classes, with different
            /// keys and, for FORMNAME, different default texts.
            /// </summary>
            private LabelTimeLine(String _ID_Rsx, String _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            { }
            /// <summary>
            /// These upper-case entries are ordinary default texts. Their casing is part of the
            /// string and is not applied by any code here.
            /// </summary>
            public static LabelTimeLine OFFLINE = new LabelTimeLine("SCHEDULER_LABTIMELINE_OFFLINE", "OFF-LINE");
            public static LabelTimeLine RECOFF = new LabelTimeLine("SCHEDULER_LABTIMELINE_RECOFF", "REC OFF");
            public static LabelTimeLine READY = new LabelTimeLine("SCHEDULER_LABTIMELINE_READY", "READY");
            public static LabelTimeLine ERROR = new LabelTimeLine("SCHEDULER_LABTIMELINE_ERROR", "ERROR");
            public static LabelTimeLine FORMNAME = new LabelTimeLine("SCHEDULER_LABTIMELINE_FORMNAME", "Ingest Scheduler Timeline");
            public static LabelTimeLine RECORDER = new LabelTimeLine("SCHEDULER_LABTIMELINE_RECORDER", "Recorder");
            public static LabelTimeLine CHANNELS = new LabelTimeLine("SCHEDULER_LABTIMELINE_CHANNELS", "Channels");
            public static LabelTimeLine STATUS = new LabelTimeLine("SCHEDULER_LABTIMELINE_STATUS", "Status");
            public static LabelTimeLine REMAINING = new LabelTimeLine("SCHEDULER_LABTIMELINE_REMAINING", "Remaining");
            public static LabelTimeLine CAPACITY = new LabelTimeLine("SCHEDULER_LABTIMELINE_CAPACITY", "Capacity");
        }

        /// <summary>
        /// permit to strongly type InfoMsg
        /// </summary>
        [Serializable]
        public class InfoMsg : JallaDexDefinition
        {
            /// <summary>
            /// The keys in this class start with SCHEDULER_INFOMSG_. Like the other nested
            /// catalogues, InfoMsg is initialised only when first used.
            /// </summary>
            private InfoMsg(String _ID_Rsx, String _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            { }
            public static InfoMsg WARNING = new InfoMsg("SCHEDULER_INFOMSG_WARNING", "Warning");
            /// <summary>
            /// The text carries a %1 marker surrounded by two spaces on each side. The spacing is
            /// part of the stored string.
            /// </summary>
            public static InfoMsg TRYAGAIN = new InfoMsg("SCHEDULER_INFOMSG_TRYAGAIN", "Could not get status information, channel  %1  not initialized. Try again later.");
        }

        /// <summary>
        /// permit to strongly type ErrorMsg
        /// </summary>
        [Serializable]
        public class ErrorMsg : JallaDexDefinition
        {
            /// <summary>
            /// The keys in this class start with SCHEDULER_ERRORMSG_. Its ERROR field is a
            /// different instance and type from LabelTimeLine.ERROR.
            /// </summary>
            private ErrorMsg(String _ID_Rsx, String _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            { }
            public static ErrorMsg INITIALIZESCHEDULER = new ErrorMsg("SCHEDULER_ERRORMSG_INITIALIZESCHEDULER", "Could not initialize Scheduler: incomplete database");
            public static ErrorMsg ERROR = new ErrorMsg("SCHEDULER_ERRORMSG_ERROR", "Error");
            public static ErrorMsg UNDEFINERDERROR = new ErrorMsg("SCHEDULER_ERRORMSG_UNDEFINERDERROR", "Could not initialize Scheduler: undefined error");
            /// <summary>
            /// The trailing space after %1 is part of the default text and reaches the base class
            /// as written.
            /// </summary>
            public static ErrorMsg NOTENOUGHCAPACITY = new ErrorMsg("SCHEDULER_ERRORMSG_NOTENOUGHCAPACITY", "Not enough capacity on recorder  %1 ");
            /// <summary>
            /// The \n makes %1 appear on its own line after the sentence when the text is shown
            /// verbatim.
            /// </summary>
            public static ErrorMsg NOTAUTHORIZED = new ErrorMsg("SCHEDULER_ERRORMSG_NOTAUTHORIZED", "You are not authorized to control this recorder:\n %1");
            public static ErrorMsg CANNOTINSERT = new ErrorMsg("SCHEDULER_ERRORMSG_CANNOTINSERT", "Cannot insert channels with different video formats");
            /// <summary>
            /// The text ends with two newline characters, so anything appended directly after it
            /// starts after a blank line. FATALERROR and FATALERRORLOAD below end the same way.
            /// </summary>
            public static ErrorMsg ERRORTEXT = new ErrorMsg("SCHEDULER_ERRORMSG_ERRORTEXT", "Error\n\n");
            public static ErrorMsg FATALERROR = new ErrorMsg("SCHEDULER_ERRORMSG_FATALERROR", "Fatal error at render\n\n");
            public static ErrorMsg FATALERRORLOAD = new ErrorMsg("SCHEDULER_ERRORMSG_FATALERRORLOAD", "Fatal error at load\n\n");
            public static ErrorMsg FATALDISPLAYERROR = new ErrorMsg("SCHEDULER_ERRORMSG_FATALDISPLAYERROR", "Fatal display error");
            public static ErrorMsg ERRORWHILESCHEDULING = new ErrorMsg("SCHEDULER_ERRORMSG_ERRORWHILESCHEDULING", "Error while scheduling clip creation");

        }

    }    
	
    /// <summary>
    /// VersionManager
    /// </summary>
    [Serializable]
    public class VersionManager : JallaDexDefinition
    {
        /// <summary>
        /// Keys in this class start with VERSIONMANAGER_. The constructor has the same shape as in
        /// every other catalogue here.
        /// </summary>
        private VersionManager(String _ID_Rsx, String _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        { }
        /// <summary>
        /// CAPTION and CHECKVERSION have the same default text but different keys. Changing one of
        /// them does not affect the other.
        /// </summary>
        public static VersionManager CAPTION = new VersionManager("VERSIONMANAGER_CAPTION", "Check Version");
        public static VersionManager CURRENTDIR = new VersionManager("VERSIONMANAGER_CURRENTDIR", "Current directory :");
        public static VersionManager CHECKVERSION = new VersionManager("VERSIONMANAGER_CHECKVERSION", "Check Version");
        public static VersionManager DISKNAME = new VersionManager("VERSIONMANAGER_DISKNAME", "Disk Name");
        public static VersionManager DISKVERSION = new VersionManager("VERSIONMANAGER_DISKVERSION", "Disk Version");
        public static VersionManager CONFIGNAME = new VersionManager("VERSIONMANAGER_CONFIGNAME", "Config Name");
        public static VersionManager CONFIGVERSION = new VersionManager("VERSIONMANAGER_CONFIGVERSION", "Config Version");
        public static VersionManager STATUS = new VersionManager("VERSIONMANAGER_STATUS", "Status");
        public static VersionManager CHECKEINGVERSION = new VersionManager("VERSIONMANAGER_CHECKEINGVERSION", "Checking Version");
        public static VersionManager CHECKEINGVERSIONOK = new VersionManager("VERSIONMANAGER_CHECKEINGVERSIONOK", "Checking Version OK");
        public static VersionManager CHECKEINGVERSIONFAILED = new VersionManager("VERSIONMANAGER_CHECKEINGVERSIONFAILED", "Checking Version Failed");
        public static VersionManager NOCONFIGFILE = new VersionManager("VERSIONMANAGER_NOCONFIGFILE", "Config File not exist");
        public static VersionManager NODIR = new VersionManager("VERSIONMANAGER_NODIR", "Directory not exist");
        public static VersionManager ERRWHILECHECKING = new VersionManager("VERSIONMANAGER_ERRWHILECHECKING", "Error while Checking Version");
        public static VersionManager WRONGVERSION = new VersionManager("VERSIONMANAGER_WRONGVERSION", "Wrong Version on disk");
        public static VersionManager ASSEMBLYMISSING = new VersionManager("VERSIONMANAGER_ASSEMBLYMISSING", "The Assembly missing");
    }
	
}
