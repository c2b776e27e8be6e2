/*
 * Holds the control-panel display texts as named static instances. The outer class carries
 * captions, labels and explanatory sentences. The nested Menu, InfoMsg and ErrorMsg classes group
 * menu entries, prompts and error messages. Each instance pairs a resource key with a default text
 * and passes both to the JallaDexDefinition base constructor; this file does nothing else with
 * them. Every constructor is private, so the static fields are the only instances that exist, and
 * callers pick a text by field. No code here fills in the %1 tokens that some texts carry.
 */
using System;
using System.Collections.Generic;

namespace JallaDex
{
    /// <summary>
    /// In the outer class, each key is VDRPANEL_ followed by the field name; for example, field
    /// TCIN has key VDRPANEL_TCIN, so any key can be traced back to its field. This attribute marks
    /// only the outer class as serializable. The nested classes each carry their own copy because
    /// the attribute does not carry over to nested types.
    /// </summary>
    [Serializable]
    public class VdrPanel : JallaDexDefinition
    {
        /// <summary>
        /// Private, so no code outside this class can create more entries. Both arguments go
        /// straight to the base and nothing is stored at this level.
        /// </summary>
        private VdrPanel(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        /// <summary>
        /// Static field initializers run in textual order when the class is initialized, so all
        /// outer entries are created together. The nested classes are initialized separately, when
        /// they are first used.
        /// </summary>
        public static VdrPanel CAPTION = new VdrPanel("VDRPANEL_CAPTION", "Control Panel");
        public static VdrPanel PHOTO = new VdrPanel("VDRPANEL_PHOTO", "Photo");
        /// <summary>
        /// SYNC, GANG and UNGANG are separate keyed entries. GANG and UNGANG read as opposites, but
        /// nothing in the code links them.
        /// </summary>
        public static VdrPanel SYNC = new VdrPanel("VDRPANEL_SYNC", "Sync");
        public static VdrPanel GANG = new VdrPanel("VDRPANEL_GANG", "Gang");
        public static VdrPanel UNGANG = new VdrPanel("VDRPANEL_UNGANG", "Ungang");
        /// <summary>
        /// The key names a live state, while the default text is the short caption E/E. Keys and
        /// texts need not share words, so an entry has to be found by its key, not by its text.
        /// </summary>
        public static VdrPanel LIVE = new VdrPanel("VDRPANEL_LIVE", "E/E");
        public static VdrPanel NEWCLIP = new VdrPanel("VDRPANEL_NEWCLIP", "New Clip");
        public static VdrPanel PREROLL = new VdrPanel("VDRPANEL_PREROLL", "Pre-roll");
        /// <summary>
        /// PLAYVAR and VARPLAY differ only in where the arrow sits: &gt; VAR against VAR &lt;.
        /// Swapping the two fields would show up only as a reversed caption.
        /// </summary>
        public static VdrPanel PLAYVAR = new VdrPanel("VDRPANEL_PLAYVAR", "> VAR");
        public static VdrPanel VARPLAY = new VdrPanel("VDRPANEL_VARPLAY", "VAR <");
        public static VdrPanel NOLOOP = new VdrPanel("VDRPANEL_NOLOOP", "NoLoop");
        public static VdrPanel POST = new VdrPanel("VDRPANEL_POST", "Post");
        public static VdrPanel SNAP = new VdrPanel("VDRPANEL_SNAP", "Snap");
        public static VdrPanel SECOND = new VdrPanel("VDRPANEL_SECOND", "2nd");
        public static VdrPanel KEYOFF = new VdrPanel("VDRPANEL_KEYOFF", "Key Off");
        public static VdrPanel TAKE = new VdrPanel("VDRPANEL_TAKE", "TAKE");
        /// <summary>
        /// The one-letter caption P has a long form in LOCKPANEL_LONG, and UNLOCKPANEL is its
        /// opposite. All three are separate keys, so changing one text leaves the others alone.
        /// </summary>
        public static VdrPanel LOCKPANEL = new VdrPanel("VDRPANEL_LOCKPANEL", "P");
        public static VdrPanel RETURN = new VdrPanel("VDRPANEL_RETURN", "Ret");
        public static VdrPanel SKIP = new VdrPanel("VDRPANEL_SKIP", "SKIP");
        public static VdrPanel NEXT = new VdrPanel("VDRPANEL_NEXT", "NEXT");
        public static VdrPanel UPDATE = new VdrPanel("VDRPANEL_UPDATE", "Update");
        public static VdrPanel IN = new VdrPanel("VDRPANEL_IN", "IN");
        public static VdrPanel OUT = new VdrPanel("VDRPANEL_OUT", "OUT");
        public static VdrPanel CLEARIN = new VdrPanel("VDRPANEL_CLEARIN", "Clear IN");
        public static VdrPanel CLEAROUT = new VdrPanel("VDRPANEL_CLEAROUT", "Clear OUT");
        public static VdrPanel SECCONTCONFIG = new VdrPanel("VDRPANEL_SECCONTCONFIG", "Secondary Controler Configuration");
        public static VdrPanel CUE = new VdrPanel("VDRPANEL_CUE", "Cue");
        public static VdrPanel LIST = new VdrPanel("VDRPANEL_LIST", "List");
        /// <summary>
        /// FIRST and LAST hold the one-letter captions F and L, which suits narrow buttons.
        /// </summary>
        public static VdrPanel FIRST = new VdrPanel("VDRPANEL_FIRST", "F");
        public static VdrPanel LAST = new VdrPanel("VDRPANEL_LAST", "L");
        public static VdrPanel DISPLAY = new VdrPanel("VDRPANEL_DISPLAY", "Display");
        public static VdrPanel HIDE = new VdrPanel("VDRPANEL_HIDE", "Hide");
        /// <summary>
        /// The %1 token is stored as written. Nothing in this class replaces it, so the text stays
        /// incomplete until a caller puts in the value.
        /// </summary>
        public static VdrPanel PLAYCLIPON = new VdrPanel("VDRPANEL_PLAYCLIPON", "Play clip on %1"); // %1 = IP Name & ID
        public static VdrPanel LIVEON = new VdrPanel("VDRPANEL_LIVEON", "LIVE on %1"); // %1 = IP Name & ID
        /// <summary>
        /// CLIPNAME through ARCHIVESTATUS are label fragments. CLIPNAME ends in ': ', and each
        /// later one starts with ' - ' and ends in ': '. Alternating them with values builds one
        /// line, such as 'ClipName: A - TCIn: B - TCOut: C'.
        /// </summary>
        public static VdrPanel CLIPNAME = new VdrPanel("VDRPANEL_CLIPNAME", "ClipName: ");
        public static VdrPanel LSMSERIALNUM = new VdrPanel("VDRPANEL_LSMSERIALNUM", " - LsmSerialNum: ");
        public static VdrPanel LSMID = new VdrPanel("VDRPANEL_LSMID", " - LsmID: ");
        public static VdrPanel CAM = new VdrPanel("VDRPANEL_CAM", " - SyncCamera: ");
        public static VdrPanel TCIN = new VdrPanel("VDRPANEL_TCIN", " - TCIn: ");
        public static VdrPanel TCOUT = new VdrPanel("VDRPANEL_TCOUT", " - TCOut: ");
        public static VdrPanel LIMITIN = new VdrPanel("VDRPANEL_LIMITIN", " - LimitIn: ");
        public static VdrPanel LIMITOUT = new VdrPanel("VDRPANEL_LIMITOUT", " - LimitOut: ");
        public static VdrPanel INTERESTLEVEL = new VdrPanel("VDRPANEL_INTERESTLEVEL", " - InterestLevel: ");
        public static VdrPanel PROTECTSTATUS = new VdrPanel("VDRPANEL_PROTECTSTATUS", " - ProtectedStatus: ");
        public static VdrPanel ARCHIVESTATUS = new VdrPanel("VDRPANEL_ARCHIVESTATUS", " - ArchiveStatus: ");
        public static VdrPanel UNLOCKPANEL = new VdrPanel("VDRPANEL_UNLOCKPANEL", "Unlock Panel");
        public static VdrPanel LOCKPANEL_LONG = new VdrPanel("VDRPANEL_LOCKPANEL_LONG", "Lock Panel");
        /// <summary>
        /// NONE through WIPEDU name transition styles. WIPE is the general wipe, and the four
        /// entries after it each add a direction: left-right, right-left, up-down and down-up.
        /// </summary>
        public static VdrPanel NONE = new VdrPanel("VDRPANEL_NONE", "None");
        public static VdrPanel CUT = new VdrPanel("VDRPANEL_CUT", "Cut");
        public static VdrPanel MIX = new VdrPanel("VDRPANEL_MIX", "Mix");
        public static VdrPanel WIPE = new VdrPanel("VDRPANEL_WIPE", "Wipe");
        public static VdrPanel WIPELR = new VdrPanel("VDRPANEL_WIPELR", "Wipe L-R");
        public static VdrPanel WIPERL = new VdrPanel("VDRPANEL_WIPERL", "Wipe R-L");
        public static VdrPanel WIPEUD = new VdrPanel("VDRPANEL_WIPEUD", "Wipe U-D");
        public static VdrPanel WIPEDU = new VdrPanel("VDRPANEL_WIPEDU", "Wipe D-U");
        public static VdrPanel TCTRACK = new VdrPanel("VDRPANEL_TCTRACK", "T/C Track");
        public static VdrPanel STATUS = new VdrPanel("VDRPANEL_STATUS", "Status");
        public static VdrPanel NAME = new VdrPanel("VDRPANEL_NAME", "Name");
        public static VdrPanel DURATION = new VdrPanel("VDRPANEL_DURATION", "Duration");
        /// <summary>
        /// The same idea has three keys in three shapes. LSMID is a ' - ' fragment, LSMID_HEAD is a
        /// column heading with no colon, and LSMID_NORM is a leading label ending in ': '.
        /// </summary>
        public static VdrPanel LSMID_HEAD = new VdrPanel("VDRPANEL_LSMID_HEAD", "LSM ID");
        public static VdrPanel THUMBNAIL = new VdrPanel("VDRPANEL_THUMBNAIL", "Thumbnail");
        public static VdrPanel CLIPINFO = new VdrPanel("VDRPANEL_CLIPINFO", "Clip information");
        /// <summary>
        /// LOCKBY through PRV begin with a space and are wrapped in brackets, so they read as
        /// suffixes added after another text. LOCKBY also carries a %1 token that is not replaced
        /// here.
        /// </summary>
        public static VdrPanel LOCKBY = new VdrPanel("VDRPANEL_LOCKBY", " [LOCKED by mach:%1]");
        public static VdrPanel LOCKBYME = new VdrPanel("VDRPANEL_LOCKBYME", " [LOCKED by me]");
        public static VdrPanel FILL = new VdrPanel("VDRPANEL_FILL", " [fill]");
        public static VdrPanel KEY = new VdrPanel("VDRPANEL_KEY", " [key]");
        public static VdrPanel PGM = new VdrPanel("VDRPANEL_PGM", " [PGM]");
        public static VdrPanel PRV = new VdrPanel("VDRPANEL_PRV", " [PRV]");
        public static VdrPanel RECORDLEVELS = new VdrPanel("VDRPANEL_RECORDLEVELS", "Record Levels");
        public static VdrPanel MUTE = new VdrPanel("VDRPANEL_MUTE", "Mute");
        /// <summary>
        /// E1 to E4 are four numbered captions of the same form, each under its own key.
        /// </summary>
        public static VdrPanel E1 = new VdrPanel("VDRPANEL_E1", "E-1");
        public static VdrPanel E2 = new VdrPanel("VDRPANEL_E2", "E-2");
        public static VdrPanel E3 = new VdrPanel("VDRPANEL_E3", "E-3");
        public static VdrPanel E4 = new VdrPanel("VDRPANEL_E4", "E-4");
        public static VdrPanel PLAYLEVELS = new VdrPanel("VDRPANEL_PLAYLEVELS", "Play Levels");
        public static VdrPanel CHANNELNAME = new VdrPanel("VDRPANEL_CHANNELNAME", "Channel Name");
        public static VdrPanel CHANNELCAPACITY = new VdrPanel("VDRPANEL_CHANNELCAPACITY", "Channel Capacity Storage");
        public static VdrPanel LSMID_NORM = new VdrPanel("VDRPANEL_LSMID_NORM", "LsmID: ");
        public static VdrPanel NEWCL = new VdrPanel("VDRPANEL_NEWCL", "New Clip List");
        /// <summary>
        /// The single quotes around %1 are part of the stored text, so a clip-list name put in
        /// place of %1 appears quoted.
        /// </summary>
        public static VdrPanel RENAMECL = new VdrPanel("VDRPANEL_RENAMECL", "Rename Clip List '%1'");	// %1 = Clip List Name
        public static VdrPanel NEWTC = new VdrPanel("VDRPANEL_NEWTC", "New TC:");
        public static VdrPanel CANCEL = new VdrPanel("VDRPANEL_CANCEL", "CANCEL");
        public static VdrPanel CURPOSITION = new VdrPanel("VDRPANEL_CURPOSITION", "On Current Position");
        public static VdrPanel INPOINT = new VdrPanel("VDRPANEL_INPOINT", "On In Point");
        public static VdrPanel MODIFYTC = new VdrPanel("VDRPANEL_MODIFYTC", "Modify Time Code Track");
        public static VdrPanel REFRESH = new VdrPanel("VDRPANEL_REFRESH", "Refresh");
        public static VdrPanel CHECK = new VdrPanel("VDRPANEL_CHECK", "Check");
        public static VdrPanel ISPRIM = new VdrPanel("VDRPANEL_ISPRIM", "Is Primary");
        public static VdrPanel ISSEC = new VdrPanel("VDRPANEL_ISSEC", "Is Secondary");
        public static VdrPanel HASSEC = new VdrPanel("VDRPANEL_HASSEC", "Has Secondary");
        public static VdrPanel HASCONTROL = new VdrPanel("VDRPANEL_HASCONTROL", "Has Control");
        public static VdrPanel CHANLOCKED = new VdrPanel("VDRPANEL_CHANLOCKED", "Channel Locked");
        public static VdrPanel CP_MONITOR = new VdrPanel("VDRPANEL_CP_MONITOR", "Control Panel Monitor");
        public static VdrPanel TRANSPORT = new VdrPanel("VDRPANEL_TRANSPORT", "Transport");
        /// <summary>
        /// LBLPLAYAUDIO holds a full explanatory sentence, and PALYAUDIOVAR just below holds a
        /// short caption on the same topic. The keys are separate, so editing one text does not
        /// touch the other.
        /// </summary>
        public static VdrPanel LBLPLAYAUDIO = new VdrPanel("VDRPANEL_LBLPLAYAUDIO", "If checked, the audio will be played out even if the speed is different than 100%. Otherwise, the audio is muted.");
        public static VdrPanel PALYAUDIOVAR = new VdrPanel("VDRPANEL_PALYAUDIOVAR", "Play Audio in VAR Mode");
        /// <summary>
        /// AUTOPLAY and LBLAUTOPLAY form another caption-and-explanation pair. InfoMsg.LOOPMODE and
        /// InfoMsg.DISTANTCLIP describe cases where automatic playing does not happen.
        /// </summary>
        public static VdrPanel AUTOPLAY = new VdrPanel("VDRPANEL_AUTOPLAY", "Auto PLAY when loaded");
        public static VdrPanel LBLAUTOPLAY = new VdrPanel("VDRPANEL_LBLAUTOPLAY", "Automatically start playing clips when they are loaded on the control panel.");
        public static VdrPanel POSTROLL = new VdrPanel("VDRPANEL_POSTROLL", "Post-Roll");
        public static VdrPanel PAUSE = new VdrPanel("VDRPANEL_PAUSE", "Pause");
        public static VdrPanel FIELD = new VdrPanel("VDRPANEL_FIELD", "Field");
        public static VdrPanel FRAME = new VdrPanel("VDRPANEL_FRAME", "Frame");
        public static VdrPanel LBLVARPLAY = new VdrPanel("VDRPANEL_LBLVARPLAY", "VAR Play");
        /// <summary>
        /// FASTFWD and FASTRWD are captions only. The numeric range for these speeds appears in
        /// ErrorMsg.FASTFWDIN2AND35 and ErrorMsg.FASTRWDIN2AND35.
        /// </summary>
        public static VdrPanel FASTFWD = new VdrPanel("VDRPANEL_FASTFWD", "Fast Forward");
        public static VdrPanel FASTRWD = new VdrPanel("VDRPANEL_FASTRWD", "Fast Rewind");
        public static VdrPanel DEFAULTSPEED = new VdrPanel("VDRPANEL_DEFAULTSPEED", "Default speeds used by the Control Panel.");
        public static VdrPanel SPEEDS = new VdrPanel("VDRPANEL_SPEEDS", "Speeds");
        public static VdrPanel KEYDEFAULTOUTPUT = new VdrPanel("VDRPANEL_KEYDEFAULTOUTPUT", "Key Default Output");
        public static VdrPanel BLACK = new VdrPanel("VDRPANEL_BLACK", "Black");
        public static VdrPanel WHITE = new VdrPanel("VDRPANEL_WHITE", "White");
        /// <summary>
        /// Goes with KEYDEFAULTOUTPUT, BLACK and WHITE above: a heading, its two choices, and this
        /// sentence explaining them.
        /// </summary>
        public static VdrPanel LBLKEYDEFAULTOUTPUT = new VdrPanel("VDRPANEL_LBLKEYDEFAULTOUTPUT", "Default color displayed on the Key channel when no specific key clip is available.");
        public static VdrPanel CLIPCREATION = new VdrPanel("VDRPANEL_CLIPCREATION", "Clip creation");
        public static VdrPanel CREATECLIPONALLSYNCREC = new VdrPanel("VDRPANEL_CREATECLIPONALLSYNCREC", "Create clip on all synchronized recorders");
        public static VdrPanel SYNCLIPCREATION = new VdrPanel("VDRPANEL_SYNCLIPCREATION", "Synchronized Clips Creation");
        public static VdrPanel CREATECLIPONALLSYNPLAY = new VdrPanel("VDRPANEL_CREATECLIPONALLSYNPLAY", "Create clip on all synchronized players");
        public static VdrPanel LOADCREATEDCLIP = new VdrPanel("VDRPANEL_LOADCREATEDCLIP", "Load Created Clips");
        public static VdrPanel OPENSAVEWINDOW = new VdrPanel("VDRPANEL_OPENSAVEWINDOW", "Open Save Window");
        /// <summary>
        /// LOG_CLIPS_AREA heads a group whose two entries below end in ':' as field labels for the
        /// pre and post marks. ErrorMsg.BADPREPOSTMARKS holds the message for both marks being 0.
        /// </summary>
        public static VdrPanel LOG_CLIPS_AREA = new VdrPanel("VDRPANEL_LOG_CLIPS_AREA", "Automatic Clip Creation based on Logs");
        public static VdrPanel LOG_CLIPS_PRE_MARK = new VdrPanel("VDRPANEL_LOG_CLIPS_PRE_MARK", "Pre Mark:");
        public static VdrPanel LOG_CLIPS_POST_MARK = new VdrPanel("VDRPANEL_LOG_CLIPS_POST_MARK", "Post Mark:");
        public static VdrPanel CLIPWILLBELOADED = new VdrPanel("VDRPANEL_CLIPWILLBELOADED", "Clips will be loaded after they are created. If not checked, the channel will remain in the same state after the clip(s) is (are) created.");
        public static VdrPanel LBLSAVEWINCOMMENT = new VdrPanel("VDRPANEL_LBLSAVEWINCOMMENT", "A window will appear after the save button is pressed. This window will allow to edit name, ID and metadata.");
        /// <summary>
        /// The text describes a derived value: reference frame = Short In frame + offset. For
        /// example, Short In at frame 100 with an offset of 10 gives reference frame 110. Only the
        /// description is held here; no computation takes place.
        /// </summary>
        public static VdrPanel OFFSETCOMMENT = new VdrPanel("VDRPANEL_OFFSETCOMMENT", "Offset added to the Short In frame to calculate the reference frame. The video thumbnail which appears in the database corresponds to that reference frame.");
        public static VdrPanel REFFRAMEOFFSET = new VdrPanel("VDRPANEL_REFFRAMEOFFSET", "Reference Frame Offset");
        /// <summary>
        /// By its wording, the default duration is used only when Short Out is defined.
        /// ErrorMsg.BADDEFAULTDUR holds the message for a value of 0.
        /// </summary>
        public static VdrPanel DEFCLIPDURCOMMENT = new VdrPanel("VDRPANEL_DEFCLIPDURCOMMENT", "Default clip duration is used to create a clip only when the Short Out is defined.");
        public static VdrPanel DEFCLIPDUR = new VdrPanel("VDRPANEL_DEFCLIPDUR", "Default Clip Duration");
        /// <summary>
        /// These setting texts come in pairs: a COMMENT entry that explains, then a short label
        /// under a key without COMMENT. GARDBANDSCOMMENT and GARDBANDS, FXDURCOMMENT and FXDUR, and
        /// FXTYPECOMMENT and FXTYPE follow this pattern.
        /// </summary>
        public static VdrPanel GARDBANDSCOMMENT = new VdrPanel("VDRPANEL_GARDBANDSCOMMENT", "Guardbands are A/V materials which are added on both sides of the clip boundaries when the clip is created.");
        public static VdrPanel GARDBANDS = new VdrPanel("VDRPANEL_GARDBANDS", "Guardbands");
        public static VdrPanel TAKEEFFECT = new VdrPanel("VDRPANEL_TAKEEFFECT", "Take effect");
        public static VdrPanel AUDIO = new VdrPanel("VDRPANEL_AUDIO", "Audio");
        public static VdrPanel VIDEO = new VdrPanel("VDRPANEL_VIDEO", "Video");
        public static VdrPanel FXDURCOMMENT = new VdrPanel("VDRPANEL_FXDURCOMMENT", "Default effect duration used during transitions.");
        public static VdrPanel FXDUR = new VdrPanel("VDRPANEL_FXDUR", "Default effect duration");
        public static VdrPanel FXTYPECOMMENT = new VdrPanel("VDRPANEL_FXTYPECOMMENT", "Default A/V effect type used during transitions.");
        public static VdrPanel FXTYPE = new VdrPanel("VDRPANEL_FXTYPE", "Default effect type");
        public static VdrPanel CONTPAN_SETTINGS = new VdrPanel("VDRPANEL_CONTPAN_SETTINGS", "IP Director Settings");
        public static VdrPanel CLIPLIST_SAVEFILE = new VdrPanel("VDRPANEL_CLIPLIST_SAVEFILE", "Export play-list");
        public static VdrPanel CLIPLISTFILE = new VdrPanel("VDRPANEL_CLIPLISTFILE", "play-list file");
        public static VdrPanel LASTCLIPLIST = new VdrPanel("VDRPANEL_LASTCLIPLIST", "List of latest clips");
        public static VdrPanel DEFXTCLIPRESTORE = new VdrPanel("VDRPANEL_DEFXTCLIPRESTORE", "Default XT for partial clip restore");
        /// <summary>
        /// One of the longest entries. It has no %1 token, so it is complete as stored.
        /// </summary>
        public static VdrPanel DEFXTCLIPRESTOREINFO = new VdrPanel("VDRPANEL_DEFXTCLIPRESTOREINFO", "It is possible to create sub clips from clips published on XFiles. Select on which XT by default these sub clips will be restored");
        public static VdrPanel IMPORT_PLAYLIST = new VdrPanel("VDRPANEL_IMPORT_PLAYLIST", "Import play-lists");

        /// <summary>
        /// Menu keys have the form VDRPANEL_MENU_ plus the field name and are reached as
        /// VdrPanel.Menu.X. A Menu field can therefore share its name with an outer field, as
        /// NEWCL, RENAMECL, TCTRACK, LOCKPANEL, FIELD and FRAME do, without the keys or C# names
        /// clashing.
        /// </summary>
        [Serializable]
        public class Menu : JallaDexDefinition
        {
            /// <summary>
            /// Works like the outer constructor: private and forwarding both strings to the base,
            /// so the fields below are the whole set of Menu instances.
            /// </summary>
            private Menu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
            public static Menu CONTROL = new Menu("VDRPANEL_MENU_CONTROL", "Control");
            public static Menu LOCKPANEL = new Menu("VDRPANEL_MENU_LOCKPANEL", "Lock Panel");
            public static Menu ACTIVATESECCONTROLER = new Menu("VDRPANEL_MENU_ACTIVATESECCONTROLER", "Activate sec. controler");
            public static Menu EDITCLIP = new Menu("VDRPANEL_MENU_EDITCLIP", "Edit Clip...");
            public static Menu CLIPLIST = new Menu("VDRPANEL_MENU_CLIPLIST", "Clip-List");
            /// <summary>
            /// NEWCL and RENAMECL here end in '...' and differ from their outer namesakes. The
            /// outer RENAMECL carries a quoted %1 token, and this one carries none.
            /// </summary>
            public static Menu NEWCL = new Menu("VDRPANEL_MENU_NEWCL", "New...");
            public static Menu RENAMECL = new Menu("VDRPANEL_MENU_RENAMECL", "Rename...");
            public static Menu DISPLAYCL = new Menu("VDRPANEL_MENU_DISPLAYCL", "Display");
            /// <summary>
            /// CONTINUOUS and ORIGINAL follow TCTRACK and read as its two choices. Each is a
            /// standalone entry, and no code ties them together.
            /// </summary>
            public static Menu TCTRACK = new Menu("VDRPANEL_MENU_TCTRACK", "T/C track");
            public static Menu CONTINUOUS = new Menu("VDRPANEL_MENU_CONTINUOUS", "Continuous");
            public static Menu ORIGINAL = new Menu("VDRPANEL_MENU_ORIGINAL", "Original");
            public static Menu TOOLS = new Menu("VDRPANEL_MENU_TOOLS", "Tools");
            public static Menu SETTINGS = new Menu("VDRPANEL_MENU_SETTINGS", "Settings...");
            public static Menu MONITORING = new Menu("VDRPANEL_MENU_MONITORING", "Monitoring");
            public static Menu AVSP = new Menu("VDRPANEL_MENU_AVSP", "IPDP");
            public static Menu STATUSPOOL = new Menu("VDRPANEL_MENU_STATUSPOOL", "Status Polling");
            public static Menu DB = new Menu("VDRPANEL_MENU_DB", "Database");
            public static Menu STATEMACHINE = new Menu("VDRPANEL_MENU_STATEMACHINE", "State Machine");
            public static Menu CONTROLPANEL = new Menu("VDRPANEL_MENU_CONTROLPANEL", "Control Panel");
            public static Menu VIEWCLIP = new Menu("VDRPANEL_MENU_VIEWCLIP", "View Clip");
            public static Menu EXPORTCLIPLIST = new Menu("VDRPANEL_MENU_EXPORTCLIPLIST", "Export to csv");
            public static Menu REMOVESELCLIPS = new Menu("VDRPANEL_MENU_REMOVESELCLIPS", "Remove selected clips");
            public static Menu REMOVEALLCLIPS = new Menu("VDRPANEL_MENU_REMOVEALLCLIPS", "Remove all clips");
            public static Menu MAKELOCALCOPY = new Menu("VDRPANEL_MENU_MAKELOCALCOPY", "Make a local copy");
            /// <summary>
            /// FIELD and FRAME repeat texts that the outer class also holds under VDRPANEL_FIELD
            /// and VDRPANEL_FRAME. The two sets are independent keys and can be given different
            /// texts.
            /// </summary>
            public static Menu STEPMODE = new Menu("VDRPANEL_MENU_STEPMODE", "Step Mode");
            public static Menu PAUSEFIRST = new Menu("VDRPANEL_MENU_PAUSEFIRST", "Pause on First");
            public static Menu PAUSELAST = new Menu("VDRPANEL_MENU_PAUSELAST", "Pause on Last");
            public static Menu FIELD = new Menu("VDRPANEL_MENU_FIELD", "Field");
            public static Menu FRAME = new Menu("VDRPANEL_MENU_FRAME", "Frame");
            public static Menu CLIPTRANSITION = new Menu("VDRPANEL_MENU_CLIPTRANSITION", "Clip transitions");

            /// <summary>
            /// From here on, entries pair a short label with a longer help text: PEAKHOLD with
            /// PEAKHOLD_TOOLTIP, LEVELRESET with LEVELRESET_SHORTCUT, AUDIOROUTING with
            /// AUDIOROUTING_SHORTCUT, and STORELEVEL with STORELEVEL_TOOLTIP. The pairs are linked
            /// only by name.
            /// </summary>
            public static Menu PEAKHOLD = new Menu("VDRPANEL_MENU_PEAKHOLD", "Peak Hold Reset");
            public static Menu PEAKHOLD_TOOLTIP = new Menu("VDRPANEL_MENU_PEAKHOLD_TOOLTIP", "to reset the peak hold in the ppm");
            public static Menu LEVELRESET_SHORTCUT = new Menu("VDRPANEL_MENU_LEVELRESET_SHORTCUT", "reset gain to O db everywhere");
            public static Menu LEVELRESET = new Menu("VDRPANEL_MENU_LEVELRESET", "Levels Reset");
            public static Menu AUDIOROUTING_SHORTCUT = new Menu("VDRPANEL_MENU_AUDIOROUTING_SHORTCUT", "opens the XT configurator at the audio routing tab");
            public static Menu AUDIOROUTING = new Menu("VDRPANEL_MENU_AUDIOROUTING", "Audio Routing");
            public static Menu STORELEVEL = new Menu("VDRPANEL_MENU_STORELEVEL", "Store Level");
            public static Menu STORELEVEL_TOOLTIP = new Menu("VDRPANEL_MENU_STORELEVEL_TOOLTIP", "(available when a clip is loaded ) : It stores the gain and audio track routing info in the CClip so that when this clip is loaded (or is in a clip list), the levels and track routing is automatically set accordingly");
        }
        
        /// <summary>
        /// Holds prompts and notices, keyed VDRPANEL_INFOMSG_ plus the field name. Several texts
        /// are yes-or-no questions, so whatever shows them needs to collect an answer; this class
        /// models no answer.
        /// </summary>
        [Serializable]
        public class InfoMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private and forwarding to the base, as in the other classes.
            /// </summary>
            private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            /// <summary>
            /// REMOVESELECTEDCLIP, CANNOTBECANCELED and REMOVEALLCLIPFROMCL further down are
            /// confirmation questions placed before clip-list removals.
            /// </summary>
            public static InfoMsg REMOVESELECTEDCLIP = new InfoMsg("VDRPANEL_INFOMSG_REMOVESELECTEDCLIP", "Are you sure you want to remove the selected clip(s) from the Clip List?");
            public static InfoMsg CANNOTBECANCELED = new InfoMsg("VDRPANEL_INFOMSG_CANNOTBECANCELED", "This operaction can not be canceled.  Are you sure you want to continue?");
            /// <summary>
            /// OPENXTCONFIG through AVAILABLEWHENCLIPLOADED restate the help texts of the Menu
            /// shortcut and tooltip entries, starting with a capital letter. The copies live under
            /// different keys, so editing one leaves the other as it was.
            /// </summary>
            public static InfoMsg OPENXTCONFIG = new InfoMsg("VDRPANEL_INFOMSG_OPENXTCONFIG", "Opens the XT configurator at the audio routing tab");
            public static InfoMsg RESETGAIN = new InfoMsg("VDRPANEL_INFOMSG_RESETGAIN", "Reset gain to O db everywhere");
            public static InfoMsg RESETPEAK = new InfoMsg("VDRPANEL_INFOMSG_RESETPEAK", "To reset the peak hold in the ppm");
            public static InfoMsg AVAILABLEWHENCLIPLOADED = new InfoMsg("VDRPANEL_INFOMSG_AVAILABLEWHENCLIPLOADED", "(Available when a clip is loaded ) : It stores the gain and audio track routing info in the CClip so that when this clip is loaded (or is in a clip list), the levels and track routing is automatically set accordingly");

            public static InfoMsg PRELOADPLST = new InfoMsg("VDRPANEL_INFOMSG_PRELOADPLST", "PreloadPLst to call");
            /// <summary>
            /// LOOPMODE and DISTANTCLIP contain \n escapes, so each displays as three lines, and
            /// the two share the same second and third lines. AUTOPLAYWARNING between them reads as
            /// a title for such a dialog.
            /// </summary>
            public static InfoMsg LOOPMODE = new InfoMsg("VDRPANEL_INFOMSG_LOOPMODE", "Loop mode not allow automatically playing.  Would you like to load them anyway ?\nThe clip will be preloaded on its first frame.\nYou’ll have to start it manually ?");
            public static InfoMsg AUTOPLAYWARNING = new InfoMsg("VDRPANEL_INFOMSG_AUTOPLAYWARNING", "Auto play : warning");
            public static InfoMsg DISTANTCLIP = new InfoMsg("VDRPANEL_INFOMSG_DISTANTCLIP", "Distant clips cannot be automatically played.  Would you like to load them anyway ?\nThe clip will be preloaded on its first frame.\nYou’ll have to start it manually ?");

            public static InfoMsg CL_ALREADYCUED = new InfoMsg("VDRPANEL_INFOMSG_CL_ALREADYCUED", "A clip-list is cued or played on the channel, are you sure you want to load a new clip-list on this channel ?");
            public static InfoMsg REMOVEALLCLIPFROMCL = new InfoMsg("VDRPANEL_INFOMSG_REMOVEALLCLIPFROMCL", "Are you sure you want to remove all clips from the Clip List?");
            public static InfoMsg ADDCLIPINCL = new InfoMsg("VDRPANEL_INFOMSG_ADDCLIPINCL", "Add a clip in the Clip List");
            public static InfoMsg VIEWCLCLIP = new InfoMsg("VDRPANEL_INFOMSG_VIEWCLCLIP", "View a Clip List clip");

            /// <summary>
            /// NOCLIPAVAILABLE through NOCLIPSELECTED are short status texts with no question and
            /// no token.
            /// </summary>
            public static InfoMsg NOCLIPAVAILABLE = new InfoMsg("VDRPANEL_INFOMSG_NOCLIPAVAILABLE", "No Clip Available");
            public static InfoMsg NOCLPRESENT = new InfoMsg("VDRPANEL_INFOMSG_NOCLPRESENT", "No Clip List present");
            public static InfoMsg CLPLAYING = new InfoMsg("VDRPANEL_INFOMSG_CLPLAYING", "The Clip List is playing");
            public static InfoMsg NOCLIPSELECTED = new InfoMsg("VDRPANEL_INFOMSG_NOCLIPSELECTED", "No clip selected");
        }

        /// <summary>
        /// Holds error texts whose keys begin with VDRPANEL_ERRORMSG_. CANTLOADCLIP_NOID,
        /// CANTLOADCLIP_NONAME, INVALIDLSMIDFORMAT, NOCLIPWITHLSMID, NOCLIPFOUNDWITHLSM,
        /// PLNOTMANAGEDFORLSM and INVALIDCL_LSMIDFORMAT each carry a %1 token that is not replaced
        /// here.
        /// </summary>
        [Serializable]
        public class ErrorMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private, so these fields are the only ErrorMsg instances.
            /// </summary>
            private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
            /// <summary>
            /// CANTCREATECLIP and UPDATE_OUTLOWERIN state the same rule, Out greater than In, for
            /// creating and for updating a clip. In and Out both at frame 500 break the rule, since
            /// equal is not greater.
            /// </summary>
            public static ErrorMsg CANTCREATECLIP = new ErrorMsg("VDRPANEL_ERRORMSG_CANTCREATECLIP", "Cannot create the clip. The TC Out must be greater than the TC In.");
            public static ErrorMsg IMPOSSIBLECASE = new ErrorMsg("VDRPANEL_ERRORMSG_IMPOSSIBLECASE", "This case is not possible : check with TORBETOR support");
            public static ErrorMsg UPDATE_OUTLOWERIN = new ErrorMsg("VDRPANEL_ERRORMSG_UPDATE_OUTLOWERIN", "Cannot update the clip. The TC Out must be greater than the TC In.");
            /// <summary>
            /// UPDATE_OUTLOWERLIMIT and UPDATE_INLOWERLIMIT state Out &lt;= Limit Out and In &gt;=
            /// Limit In. Together with the rule above, they give Limit In &lt;= In &lt; Out &lt;=
            /// Limit Out.
            /// </summary>
            public static ErrorMsg UPDATE_OUTLOWERLIMIT = new ErrorMsg("VDRPANEL_ERRORMSG_UPDATE_OUTLOWERLIMIT", "Cannot update the clip. The TC Out cannot be greater than the Limit Out.");
            public static ErrorMsg UPDATE_INLOWERLIMIT = new ErrorMsg("VDRPANEL_ERRORMSG_UPDATE_INLOWERLIMIT", "Cannot update the clip. The TC In cannot be smaller than the Limit In.");

            public static ErrorMsg AVMATNOTAVAILABLE = new ErrorMsg("VDRPANEL_ERRORMSG_AVMATNOTAVAILABLE", "Original A/V material is no more available.");
            public static ErrorMsg RETURNFCT_TITLE = new ErrorMsg("VDRPANEL_ERRORMSG_RETURNFCT_TITLE", " : Return function");
            public static ErrorMsg NOSOURCECHANNEL = new ErrorMsg("VDRPANEL_ERRORMSG_NOSOURCECHANNEL", "No corresponding Source Channel was associated to this clip.");
            public static ErrorMsg CANTPREROLL = new ErrorMsg("VDRPANEL_ERRORMSG_CANTPREROLL", "Cannot PreRoll on a Loaded Train (In Point unknowned)");
            /// <summary>
            /// This entry is a title text. The two entries after it and NOCLIPFOUNDWITHLSM further
            /// down are message bodies that differ only in the value searched for: IPClipID, name
            /// or LsmID.
            /// </summary>
            public static ErrorMsg CANTLOADCLIP_NOID_CAPTION = new ErrorMsg("VDRPANEL_ERRORMSG_CANTLOADCLIP_NOID_CAPTION", "Error loading clip");
            public static ErrorMsg CANTLOADCLIP_NOID = new ErrorMsg("VDRPANEL_ERRORMSG_CANTLOADCLIP_NOID", "Cannot load the Clip - No clip found with IPClipID=%1");	//%1 = IPClipID
            public static ErrorMsg CANTLOADCLIP_NONAME = new ErrorMsg("VDRPANEL_ERRORMSG_CANTLOADCLIP_NONAME", "Cannot load the Clip - No clip found with name=%1");	//%1 = Clip Name
            /// <summary>
            /// The text reports that a fallback value was assigned. Only the message lives here,
            /// and the value it names is part of the fixed text.
            /// </summary>
            public static ErrorMsg TRANSITIONDURATION = new ErrorMsg("VDRPANEL_ERRORMSG_TRANSITIONDURATION", "Invalid clip transition duration. Default value 00s00 has been assigned");
            public static ErrorMsg INVALIDLSMIDFORMAT = new ErrorMsg("VDRPANEL_ERRORMSG_INVALIDLSMIDFORMAT", "Invalid Lsm ID format: %1");
            public static ErrorMsg NOCLIPWITHLSMID = new ErrorMsg("VDRPANEL_ERRORMSG_NOCLIPWITHLSMID", "There is no clip with '%1' as LsmID.");
            public static ErrorMsg NOCLIPFOUNDWITHLSM = new ErrorMsg("VDRPANEL_ERRORMSG_NOCLIPFOUNDWITHLSM", "Cannot load the Clip - No clip found with LsmID=%1");
            public static ErrorMsg PGMPRV_ONLYONPLAYER1 = new ErrorMsg("VDRPANEL_ERRORMSG_PGMPRV_ONLYONPLAYER1", "PGM/PRV is only possible on the player 1.");
            public static ErrorMsg CANTOPENRECORDER = new ErrorMsg("VDRPANEL_ERRORMSG_CANTOPENRECORDER", "Cannot open a Recorder on a Player Control Panel.");
            public static ErrorMsg CHANALREADYOPEN = new ErrorMsg("VDRPANEL_ERRORMSG_CHANALREADYOPEN", "Channel already open in this Control Panel.");
            public static ErrorMsg PLNOTMANAGEDFORLSM = new ErrorMsg("VDRPANEL_ERRORMSG_PLNOTMANAGEDFORLSM", "Cannot update the playlist items. Playlists are not managed for the Lsm '%1'");
            public static ErrorMsg INVALIDCL_LSMIDFORMAT = new ErrorMsg("VDRPANEL_ERRORMSG_INVALIDCL_LSMIDFORMAT", "Invalid Clip list Lsm ID format: %1");
            public static ErrorMsg MOVINGCOLUMN = new ErrorMsg("VDRPANEL_ERRORMSG_MOVINGCOLUMN", "Error moving column");
            public static ErrorMsg CLNOTAVAILABLE = new ErrorMsg("VDRPANEL_ERRORMSG_CLNOTAVAILABLE", "The clip list is currently not available on its LSM.");
            public static ErrorMsg CANTCUECL = new ErrorMsg("VDRPANEL_ERRORMSG_CCANTCUECL", "Cannot cue a Clip List in the PGM/PRV mode on the PRV channel.");
            public static ErrorMsg CLCOUNT0 = new ErrorMsg("VDRPANEL_ERRORMSG_CLCOUNT0", "Cannot cue: ClipList Count=0");
            public static ErrorMsg CANTPRELOADCLIP = new ErrorMsg("VDRPANEL_ERRORMSG_CANTPRELOADCLIP", "Cannot preload a clip while playing a cliplist");
            /// <summary>
            /// Both speed messages name the same range, 2 to 35. Changing the limit means editing
            /// both texts.
            /// </summary>
            public static ErrorMsg FASTRWDIN2AND35 = new ErrorMsg("VDRPANEL_ERRORMSG_FASTRWDIN2AND35", "The Fast Rewind Speed must have a value between 2 and 35.");
            public static ErrorMsg FASTFWDIN2AND35 = new ErrorMsg("VDRPANEL_ERRORMSG_FASTFWDIN2AND35", "The Fast Forward Speed must have a value between 2 and 35.");
            /// <summary>
            /// BADDEFAULTDUR forbids 0 for a single value, while BADPREPOSTMARKS forbids only both
            /// marks being 0 at once. By its wording, pre 0 with post 5 is allowed, but pre 0 with
            /// post 0 is not.
            /// </summary>
            public static ErrorMsg BADDEFAULTDUR = new ErrorMsg("VDRPANEL_ERRORMSG_BADDEFAULTDUR", "The default clip duration cannot have 0 as value.");
            public static ErrorMsg BADPREPOSTMARKS = new ErrorMsg("VDRPANEL_ERRORMSG_BADPREPOSTMARKS", "The Pre and Post mark durations cannot both have 0 as value.");
            /// <summary>
            /// The three CANTCREATEPLS entries cover three clip-list creation failures: no name
            /// given, the clip-list already exists, and an internal error.
            /// </summary>
            public static ErrorMsg CANTCREATEPLS_NONAME = new ErrorMsg("VDRPANEL_ERRORMSG_CANTCREATEPLS_NONAME", "Cannot create the clip-list. You have to provide a name for the clip-list.");
            public static ErrorMsg CANTCREATEPLS_BADNUM = new ErrorMsg("VDRPANEL_ERRORMSG_CANTCREATEPLS_BADNUM", "Cannot create the clip-list. This clip-list already exists.");
            public static ErrorMsg CANTCREATEPLS_INTERNAL = new ErrorMsg("VDRPANEL_ERRORMSG_CANTCREATEPLS_INTERNAL", "Cannot create the clip-list. Internal Error.");
            /// <summary>
            /// The text names a method and three identifiers as plain words. Nothing checks them
            /// against code, so renaming those members leaves this text unchanged.
            /// </summary>
            public static ErrorMsg INVALIDCASE_CL = new ErrorMsg("VDRPANEL_ERRORMSG_INVALIDCASE_CL", "Invalid case in the method 'LoadClipList'. Check _CLLsmID & _CLName & _PK");
            public static ErrorMsg CANTLOAD_NETWORK_CL = new ErrorMsg("VDRPANEL_ERRORMSG_CANTLOAD_NETWORK_CL", "Cannot load a network Clip List");
            public static ErrorMsg MOVINGROW = new ErrorMsg("VDRPANEL_ERRORMSG_MOVINGROW", "Error moving row");
        }
    }
}
