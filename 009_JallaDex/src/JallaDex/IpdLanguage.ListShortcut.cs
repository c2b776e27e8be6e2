using System;
using System.Resources;

namespace JallaDex
{
	public partial class IpDirector
	{
		public partial class ConfigShortcut : JallaDexDefinition
		{
			public partial class List : JallaDexDefinition
			{
				/// <summary>
				/// Each entry pairs a lookup key, built as IPDIRECTOR_SHORTCUT_LIST_ plus a name,
				/// with English fallback text. The key and the field name usually match; where they
				/// differ, the key decides which translation is found.
				/// </summary>
				public static List IPDIRECTOR_HELP = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_HELP", "Help");//Open IpDirector help documents
				public static List IPDIRECTOR_REFRESH = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_REFRESH", "Refresh interface");//Refresh IpDirector user interface
				public static List IPDIRECTOR_OPEN_CH_EXPLORER = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CH_EXPLORER", "Open channel explorer");//Open a channel explorer window
				public static List IPDIRECTOR_OPEN_CLIENT_DB = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CLIENT_DB", "Open database explorer");//Open a database explorer window
				public static List IPDIRECTOR_OPEN_CTL_PANEL = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CTL_PANEL", "Open control panel");//Open a control panel window
				public static List IPDIRECTOR_OPEN_KWGRID = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWGRID", "Open keyword grid");//Open a keyword grid window
				public static List IPDIRECTOR_OPEN_LOGGING = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_LOGGING", "Open IP Logger");//Open an IP Logger
				/// <summary>
				/// The number in SEL_VDR_n matches the "#n" in the text, covering 1 to 10. Adding
				/// an eleventh panel means adding both a field and a key, because nothing here
				/// builds them in a loop.
				/// </summary>
				public static List IPDIRECTOR_SEL_VDR_1 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_1", "Select control panel #1");//Select the Control Panel 1
				public static List IPDIRECTOR_SEL_VDR_2 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_2", "Select control panel #2");//Select the Control Panel 2
				public static List IPDIRECTOR_SEL_VDR_3 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_3", "Select control panel #3");//Select the Control Panel 3
				public static List IPDIRECTOR_SEL_VDR_4 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_4", "Select control panel #4");//Select the Control Panel 4
				public static List IPDIRECTOR_SEL_VDR_5 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_5", "Select control panel #5");//Select the Control Panel 5
				public static List IPDIRECTOR_SEL_VDR_6 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_6", "Select control panel #6");//Select the Control Panel 6
				public static List IPDIRECTOR_SEL_VDR_7 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_7", "Select control panel #7");//Select the Control Panel 7
				public static List IPDIRECTOR_SEL_VDR_8 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_8", "Select control panel #8");//Select the Control Panel 8
				public static List IPDIRECTOR_SEL_VDR_9 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_9", "Select control panel #9");//Select the Control Panel 9
				public static List IPDIRECTOR_SEL_VDR_10 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_VDR_10", "Select control panel #10");//Select the Control Panel 10
				/// <summary>
				/// The keyword grid entries run 1 to 9 here. Number 10 is declared further down,
				/// after the window-opening entries, so declaration order is not numeric order.
				/// </summary>
				public static List IPDIRECTOR_SEL_KG_1 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_1", "Select keyword grid #1");//Select the Keyword Grid 1
				public static List IPDIRECTOR_SEL_KG_2 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_2", "Select keyword grid #2");//Select the Keyword Grid 2
				public static List IPDIRECTOR_SEL_KG_3 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_3", "Select keyword grid #3");//Select the Keyword Grid 3
				public static List IPDIRECTOR_SEL_KG_4 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_4", "Select keyword grid #4");//Select the Keyword Grid 4
				public static List IPDIRECTOR_SEL_KG_5 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_5", "Select keyword grid #5");//Select the Keyword Grid 5
				public static List IPDIRECTOR_SEL_KG_6 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_6", "Select keyword grid #6");//Select the Keyword Grid 6
				public static List IPDIRECTOR_SEL_KG_7 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_7", "Select keyword grid #7");//Select the Keyword Grid 7
				public static List IPDIRECTOR_SEL_KG_8 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_8", "Select keyword grid #8");//Select the Keyword Grid 8
				public static List IPDIRECTOR_SEL_KG_9 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_9", "Select kyword grid #9");//Select the Keyword Grid 9
				public static List IPDIRECTOR_SEL_NEXT = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_NEXT", "Select Next window");//Select Next window
				public static List IPDIRECTOR_SEL_PREVIOUS = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_PREVIOUS", "Select Previous window");//Select Previous window
				public static List IPDIRECTOR_OPEN_RECORDER = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_RECORDER", "Open recorder panel");//Open Recorder panel
				public static List IPDIRECTOR_OPEN_DISPLAY = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DISPLAY", "Open Video display");//Open a Video display window
				public static List IPDIRECTOR_CLOSE_ACTIVE = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_CLOSE_ACTIVE", "Close active window");//Close active window
				public static List IPDIRECTOR_OPEN_KWLIST = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_KWLIST", "Open keyword list");//Open a keyword editor window
				public static List IPDIRECTOR_OPEN_DICO = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_DICO", "Open dictionary");//Open and manage keyword dictionary
				public static List IPDIRECTOR_OPEN_INGEST = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_INGEST", "Open Ingest scheduler");//Open Ingest scheduling window
				public static List IPDIRECTOR_OPEN_CLIPEDITOR = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_CLIPEDITOR", "Open Clip Editor");//Open Clip Editor window
				public static List IPDIRECTOR_OPEN_PLEDITOR = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_PLEDITOR", "Open Playlist Panel");//Open a new Playlist Panel
				public static List IPDIRECTOR_OPEN_TIMELINE = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_TIMELINE", "Open Timeline display");//Open a TimeLine display window
				public static List IPDIRECTOR_OPEN_ONAIRPL = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPEN_ONAIRPL", "Open On-Air Playlist");//Open a OnAir playlist window
				public static List IPDIRECTOR_OPENVTRPANEL = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_OPENVTRPANEL", "Open VTR control panel");//Open a VTR control panel
				/// <summary>
				/// This is the tenth keyword grid. It sits apart from KG_1 to KG_9, so code that
				/// walks the fields in declaration order will meet it out of sequence.
				/// </summary>
				public static List IPDIRECTOR_SEL_KG_10 = new List("IPDIRECTOR_SHORTCUT_LIST_IPDIRECTOR_SEL_KG_10", "Select keyword grid #10");//Select the Keyword Grid 10
				public static List VDR_LIVE = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_LIVE", "Select a LIVE feed");//Select a LIVE feed
				/// <summary>
				/// The fallback texts in this group use an en dash, not a hyphen. A lookup or
				/// comparison on the English text must use the same character.
				/// </summary>
				public static List VDR_SYNC = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_SYNC", "Gang channel – Synchronize");//Synchronise ganged channels
				public static List VDR_GANG = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG", "Gang channel – gang/ungang a channel");//Gang/Ungang a channel
				/// <summary>
				/// VDR_UNGANG reuses the key IPDIRECTOR_SHORTCUT_LIST_VDR_GANG, not a key of its
				/// own. Both fields therefore resolve to the same translated text, and changing
				/// that key's translation changes both.
				/// </summary>
				public static List VDR_UNGANG = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG", "Gang channel – gang/ungang a channel");//Gang/Ungang a channel
				public static List VDR_GANG_ALL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GANG_ALL", "Gang channel – gang/ungang ALL");//Gang/Ungang ALL
				/// <summary>
				/// VDR_UNGANG_ALL has its own key but the same English text as VDR_GANG_ALL. The
				/// two read the same unless a translation for the UNGANG key says otherwise.
				/// </summary>
				public static List VDR_UNGANG_ALL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_UNGANG_ALL", "Gang channel – gang/ungang ALL");//Gang/Ungang ALL
				public static List VDR_UPDATE_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_UPDATE_CLIP", "Update clip");//Update clip on Media Manager
				public static List VDR_TYPE_NORMAL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_NORMAL", "Clip type - normal");//Set clip type as 'normal'
				public static List VDR_TYPE_FILL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_FILL", "Clip type - fill");//Set clip type as 'fill'
				public static List VDR_TYPE_KEY = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_TYPE_KEY", "Clip type - key");//Set clip type as 'key'
				/// <summary>
				/// Interest levels run from 0 to 3 stars. The ING_NEW_INTEREST0 to INTEREST3
				/// entries further down cover the same range under separate keys.
				/// </summary>
				public static List VDR_LVL_0 = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_0", "Interest level - 0 star");//Set clip interest level to '0 star'
				public static List VDR_LVL_1 = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_1", "Interest level - 1 star");//Set clip interest level to '1 star'
				public static List VDR_LVL_2 = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_2", "Interest level - 2 star");//Set clip interest level to '2 stars'
				public static List VDR_LVL_3 = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_LVL_3", "Interest level - 3 star");//Set clip interest level to '3 stars'
				public static List VDR_GOTO_TC = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_TC", "Goto T/C");//Goto timecode
				public static List VDR_GOTO_REMAIN = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GOTO_REMAIN", "Goto Remaining Time");//Goto remaining time
				public static List VDR_GRAB_THUMB = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_THUMB", "Grab Thumbnail");//Grab thumbnail
				public static List VDR_SELECT_NAME = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_NAME", "Select clip name");//Select clipname input
				public static List VDR_SELECT_LSMID = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_LSMID", "Select clip lsmID");//Select lsmID input
				public static List VDR_SELECT_TCIN = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCIN", "Select T/C IN");//Select T/C IN input
				public static List VDR_SELECT_TCOUT = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_SELECT_TCOUT", "Select T/C OUT");//Select T/C OUT input
				public static List VDR_PANEL_SHORT = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_SHORT", "Panel View : short panel");//Panel View : short panel
				public static List VDR_PANEL_TRANS = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_TRANS", "Panel View : with transport functions");//Panel View : with transport functions
				public static List VDR_PANEL_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_CLIP", "Panel View : with clip management");//Panel View : with clip management
				public static List VDR_PANEL_FULL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL", "Panel View : full");//Panel View : full
				public static List VDR_PANEL_FULL_CL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PANEL_FULL_CL", "Panel View : full with extended clip-list");//Panel View : full with extended clip-list
				public static List VDR_GRAB_TO_FILE = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_FILE", "capture image to default directory");//To capture image to the default directory
				public static List VDR_GRAB_TO_SELECTED_FILE = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_GRAB_TO_SELECTED_FILE", "capture image to user defined file");//To capture image to user defined file
				public static List VDR_PRE_ROLL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PRE_ROLL", "Pre-roll");//Pre-roll
				public static List VDR_POST_ROLL = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_POST_ROLL", "Post-roll");//Post-roll
				public static List VDR_CL_CUE = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_CL_CUE", "Cue a clip list");//Cue a clip list
				public static List VDR_CL_SKIP = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_CL_SKIP", "Skip the next clip in a clip list");//Skip the next clip in a clip list
				public static List VDR_CL_NEXT = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_CL_NEXT", "Go to the next clip in a clip list");//Go to the next clip in a clip list
				public static List VDR_CL_VIEW = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_CL_VIEW", "Change the clip list view");//Change the clip list view
				/// <summary>
				/// Short texts such as "Skip" and "Next" repeat under the VDR_PL_, CLIPED_PL_ and
				/// PL_ prefixes. Each has a distinct key, so each can be translated differently for
				/// its window.
				/// </summary>
				public static List VDR_PL_SKIP = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_SKIP", "Skip");//Play-list Skip
				public static List VDR_PL_NEXT = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_NEXT", "Next");//Play-list Next
				public static List VDR_PL_RECUE = new List("IPDIRECTOR_SHORTCUT_LIST_VDR_PL_RECUE", "Recue Playlist");//Play-list Recue
				public static List REC_PANEL_REC = new List("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_REC", "Start REC");//Start Rec
				public static List REC_PANEL_STOP = new List("IPDIRECTOR_SHORTCUT_LIST_REC_PANEL_STOP", "Stop REC");//Stop Rec
				public static List CHEXPL_GANG = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_GANG", "Gang/Ungang selected channels");//Gang/Ungang selected channel(s)
				/// <summary>
				/// CHEXPL_GANG and CHEXPL_UNGANG have different keys but the same fallback text.
				/// The same holds for CHEXPL_LOCK and CHEXPL_UNLOCK.
				/// </summary>
				public static List CHEXPL_UNGANG = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_UNGANG", "Gang/Ungang selected channels");//Gang/Ungang selected channel(s)
				public static List CHEXPL_FILLKEY = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_FILLKEY", "Associate channels in FILL & KEY mode");//Associate channels in FILL & KEY mode
				public static List CHEXPL_PGMPRV = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_PGMPRV", "Associate channels in PGM/PRV mode");//Associate channels in PGM/PRV mode
				public static List CHEXPL_LOCK = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_LOCK", "Lock/Unlock selected channels");//Lock/Unlock selected channel(s)
				public static List CHEXPL_UNLOCK = new List("IPDIRECTOR_SHORTCUT_LIST_CHEXPL_UNLOCK", "Lock/Unlock selected channels");//Lock/Unlock selected channel(s)
				public static List LOG_NEW1 = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW1", "New log from LIVE");//New log from LIVE
				public static List LOG_NEW2 = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_NEW2", "New log from Player");//New log from Player
				public static List LOG_EDIT = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_EDIT", "Edit log");//Edit log
				public static List LOG_VIEW_EDIT = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_VIEW_EDIT", "View & Edit log");//View & Edit log
				public static List LOG_SELECT_REC = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_SELECT_REC", "Select recorder or protect media");//Select Recorder or Protect Media
				public static List LOG_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_PLAY", "PLAY/PAUSE");//Play/Pause
				public static List LOG_VAR_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_VAR_PLAY", "Var Play");//Var Play
				public static List LOG_FF = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_FF", "Fast Forward (FF)");//Fast Forward (FF)
				public static List LOG_FR = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_FR", "Fast Reverse (FR)");//Fast Reverse (FR)
				public static List LOG_E_TO_E = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_E_TO_E", "E/E");//E/E
				public static List LOG_SNAP2LIVE = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_SNAP2LIVE", "Snap to Live");//Snap to Live
				public static List LOG_RETURN = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_RETURN", "Return");//Return
				public static List LOG_CLIP_2_BIN = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_CLIP_2_BIN", "Send clip to default bin");//Send clip to default bin
				public static List LOG_CLIP_2_ARC = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_CLIP_2_ARC", "Send clip to archive (default XFile)");//Send clip to Archive (default Xfile)
				public static List LOG_CLIP_2_PL = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_CLIP_2_PL", "Send clip to default play-list");//Send clip to default-play-list
				public static List LOG_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_LOG_PAUSE", "Pause");//Pause
				public static List CLIPED_EXPLORER = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_EXPLORER", "Hide/Display explorer");//Hide/Display Explorer
				public static List CLIPED_SELECT_NAME = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_SELECT_NAME", "Select clip name");//Select clip name
				public static List CLIPED_SELECT_LSMID = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_SELECT_LSMID", "Select clip lsmID");//Select clip lsmID
				public static List CLIPED_SELECT_TCIN = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_SELECT_TCIN", "Select T/C IN");//Select T/C IN
				public static List CLIPED_SELECT_TCOUT = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_SELECT_TCOUT", "Select T/C OUT");//Select T/C OUT
				public static List CLIPED_LIVE = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_LIVE", "Select a LIVE feed");//Select a LIVE feed
				public static List CLIPED_PL_RECUE = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_PL_RECUE", "Recue Play-list");//Recue Play-list
				public static List CLIPED_PL_SKIP = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_PL_SKIP", "Skip");//Skip
				public static List CLIPED_PL_NEXT = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_PL_NEXT", "Next");//Next
				public static List CLIPED_GRAB_TO_FILE = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_GRAB_TO_FILE", "capture image to default directory");//To capture image to the default directory
				public static List CLIPED_GRAB_TO_SELECTED_FILE = new List("IPDIRECTOR_SHORTCUT_LIST_CLIPED_GRAB_TO_SELECTED_FILE", "capture image to user defined file");//To capture image to user defined file
				public static List CLDB_PRELOAD_ELEMENT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_PRELOAD_ELEMENT", "Preload an element");//Preload an element
				public static List CLDB_OPEN_BIN_WINDOW = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_BIN_WINDOW", "Open bin window");//Open a bin window
				public static List CLDB_DELETE_ELEMENT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_DELETE_ELEMENT", "Delete an element");//Delete an element
				public static List CLDB_HIDE_DSP_EXPLOR = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_HIDE_DSP_EXPLOR", "Hide/Display explorer");//Hide/Display explorer
				public static List CLDB_OPEN_FILTER_TOOL = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_FILTER_TOOL", "Open filter toolbar");//Open filter toolbar
				public static List CLDB_CLOSE_FILTER_TOOL = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_CLOSE_FILTER_TOOL", "Close filter toolbar");//Close filter toolbar
				public static List CLDB_OPEN_TEXT_SEARCH = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TEXT_SEARCH", "Open or activate Text Search filter");//Open or activate Text Search filter
				public static List CLDB_OPEN_TIMECODE_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_TIMECODE_FILT", "Open or activate Timecode filter");//Open or activate Timecode filter
				public static List CLDB_OPEN_CREADATE_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_CREADATE_FILT", "Open or activate Creation Date filter");//Open or activate Creation Date filter
				public static List CLDB_OPEN_STATUS_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_STATUS_FILT", "Open or activate Status filter");//Open or activate Status filter
				public static List CLDB_OPEN_INTEREST_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_INTEREST_FILT", "Open or activate Interest Level filter");//Open or activate Interest Level filter
				public static List CLDB_OPEN_FILL_KEY_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_FILL_KEY_FILT", "Open or activate Type (Fill & Key) filter");//Open or activate Type (Fill & Key) filter
				public static List CLDB_OPEN_KEYWORD_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_KEYWORD_FILT", "Open or activate Keywords filter");//Open or activate Keywords filter
				public static List CLDB_OPEN_OWNER_FILT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_OPEN_OWNER_FILT", "Open or activate Owner filter");//Open or activate Owner filter
				public static List CLDB_VIEW_SIMPLE_LIST = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_SIMPLE_LIST", "View - Simple list");//View - Simple list
				public static List CLDB_VIEW_WITH_THUMBN = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_WITH_THUMBN", "View - With Thumbnail");//View - With Thumbnail
				public static List CLDB_VIEW_FILL_KEY = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_FILL_KEY", "View - Fill & Key");//View - Fill & Key
				public static List CLDB_VIEW_THUMBN_ONLY = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_VIEW_THUMBN_ONLY", "View - thumbnails only");//View - thumbnails only
				public static List CLDB_EDIT_ELEMENT = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_EDIT_ELEMENT", "Edit element");//Edit element
				public static List CLDB_SEND_DEFAULT_BIN = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_SEND_DEFAULT_BIN", "Send to default bin");//Send to default bin
				public static List CLDB_APPEND_DEF_PLAYLIST = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_APPEND_DEF_PLAYLIST", "Append to default play-list");//Append to default play-list
				public static List CLDB_DE_ACTIVATE_BROWSE = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_BROWSE", "Activate/De-activate BROWSE mode");//Activate/De-activate BROWSE mode
				public static List CLDB_DE_ACTIVATE_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_PLAY", "Activate/De-activate PLAY mode");//Activate/De-activate PLAY mode
				public static List CLDB_DE_ACTIVATE_AUTOCH = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_DE_ACTIVATE_AUTOCH", "Activate/De-activate AUTO CHAIN mode");//Activate/De-activate AUTO CHAIN mode
				public static List CLDB_SEL_REC_OR_PROT_MED = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_SEL_REC_OR_PROT_MED", "Select recorder or Protect Media");//Select Recorder or Protect Media
				public static List CLDB_GRAB_THUMBNAIL = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_GRAB_THUMBNAIL", "Grab thumbnail");//Grab thumbnail
				public static List CLDB_SEL_ASSOC_CLIP_COL = new List("IPDIRECTOR_SHORTCUT_LIST_CLDB_SEL_ASSOC_CLIP_COL", "Select associated clip column");// Select Associated clip column
				public static List PL_EXPLORER = new List("IPDIRECTOR_SHORTCUT_LIST_PL_EXPLORER", "Hide/Display explorer");//Hide/Display explorer
				public static List PL_ONAIRPANEL = new List("IPDIRECTOR_SHORTCUT_LIST_PL_ONAIRPANEL", "Hide/Display on-air list");//Hide/Display on-air list
				public static List PL_PREVIEWPANEL = new List("IPDIRECTOR_SHORTCUT_LIST_PL_PREVIEWPANEL", "Hide/Display preview panel");//Hide/Display preview panel
				public static List PL_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_PL_PLAY", "Play Playlist");//Play
				public static List PL_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_PL_PAUSE", "Pause Playlist");//Pause
				public static List PL_RECUE = new List("IPDIRECTOR_SHORTCUT_LIST_PL_RECUE", "Recue Playlist");//Recue
				public static List PL_PREVIEW_TRANS = new List("IPDIRECTOR_SHORTCUT_LIST_PL_PREVIEW_TRANS", "Preview Transition");//Preview transition
				public static List PL_SKIP = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SKIP", "Skip");//Skip
				public static List PL_NEXT = new List("IPDIRECTOR_SHORTCUT_LIST_PL_NEXT", "Next");//Next
				public static List PL_CHANGE_LOOP = new List("IPDIRECTOR_SHORTCUT_LIST_PL_CHANGE_LOOP", "Change the Playlist LOOP mode");//Change LOOP mode
				public static List PL_UN_LOCK_CHANNEL = new List("IPDIRECTOR_SHORTCUT_LIST_PL_UN_LOCK_CHANNEL", "OnAir Panel : Lock/Unlock channel");//OnAir Panel : Lock/Unlock channel
				public static List PL_SELECT_NAME = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SELECT_NAME", "Select clip name");//Select clip name
				public static List PL_SELECT_LSMID = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SELECT_LSMID", "Select clip lsmID");//Select clip lsmID
				public static List PL_SELECT_TCIN = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SELECT_TCIN", "Select T/C IN");//Select T/C IN
				public static List PL_SELECT_TCOUT = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SELECT_TCOUT", "Select T/C OUT");//Select T/C OUT
				public static List PL_VIEW_SHORTPANEL = new List("IPDIRECTOR_SHORTCUT_LIST_PL_VIEW_SHORTPANEL", "Panel View : short panel");//Panel View : short panel
				public static List PL_VIEW_TRANSPORT = new List("IPDIRECTOR_SHORTCUT_LIST_PL_VIEW_TRANSPORT", "Panel View : with transport functions");//Panel View : with transport functions
				public static List PL_VIEW_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_PL_VIEW_CLIP", "Panel View : with clip management");//Panel View : with clip management
				public static List PL_LIVE = new List("IPDIRECTOR_SHORTCUT_LIST_PL_LIVE", "Select a LIVE feed");//Select a LIVE feed
				public static List PL_INFINITELOOP = new List("IPDIRECTOR_SHORTCUT_LIST_PL_INFINITELOOP", "Add infinite loop");//Add infinite loop (In playlist element)
				public static List PL_COUNTERLOOP = new List("IPDIRECTOR_SHORTCUT_LIST_PL_COUNTERLOOP", "Add counter loop");//Add counter loop(In playlist element)
				/// <summary>
				/// The step of 1dB appears only in the text. The amount the action actually applies
				/// is set wherever the shortcut is handled, not here.
				/// </summary>
				public static List PL_AUDIOLEVEL_PLUS = new List("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_PLUS", "increases the audio level adjustment by 1dB");//increases the audio level adjustment by 1dB
				/// <summary>
				/// This fallback text ends with a space after "1dB". An exact-text comparison
				/// against the plus entry's wording must allow for it.
				/// </summary>
				public static List PL_AUDIOLEVEL_MINUS = new List("IPDIRECTOR_SHORTCUT_LIST_PL_AUDIOLEVEL_MINUS", "decreases the audio level adjustment by 1dB ");//decreases the audio level adjustment by 1dB
				public static List PL_DEL_PL_CLIPS = new List("IPDIRECTOR_SHORTCUT_LIST_PL_DEL_PL_CLIPS", "Delete playlist and clips");//Delete playlist and clips
				public static List PL_COPYELEM = new List("IPDIRECTOR_SHORTCUT_LIST_PL_COPYELEM", "Copy");//Copy (In playlist element)
				public static List PL_CUTELEM = new List("IPDIRECTOR_SHORTCUT_LIST_PL_CUTELEM", "Cut");//Cut (In playlist element)
				public static List PL_PASTEELEM = new List("IPDIRECTOR_SHORTCUT_LIST_PL_PASTEELEM", "Paste");//Paste (In playlist element)
				public static List PL_UNDO = new List("IPDIRECTOR_SHORTCUT_LIST_PL_UNDO", "Undo");//Undo
				public static List PL_REDO = new List("IPDIRECTOR_SHORTCUT_LIST_PL_REDO", "Redos");//Redo
				public static List PL_SPLIT = new List("IPDIRECTOR_SHORTCUT_LIST_PL_SPLIT", "Split Playlist element");//To split the selected playlist element
				public static List PL_VAR_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_PL_VAR_PLAY", "Var Play Playlist");//Var Play
				public static List AB_ROLL_SEARCH = new List("IPDIRECTOR_SHORTCUT_LIST_AB_ROLL_SEARCH", "Search in Database explorer");//Search in DataBase explorer
				public static List VTR_EJECT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_EJECT", "Eject");//Eject
				public static List VTR_FR = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_FR", "FR");//FR
				public static List VTR_FF = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_FF", "FF");//FF
				public static List VTR_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_PLAY", "PLAY");//PLAY
				public static List VTR_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_PAUSE", "PAUSE");//PAUSE
				public static List VTR_MARKIN = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_MARKIN", "Mark IN");//Mark IN
				public static List VTR_MARKOUT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_MARKOUT", "Mark OUT");//Mark OUT
				public static List VTR_CLEARIN = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_CLEARIN", "Clear IN");//Clear IN
				public static List VTR_CLEAROUT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_CLEAROUT", "Clear OUT");//Clear OUT
				public static List VTR_GOTOIN = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_GOTOIN", "Goto IN");//Goto IN
				public static List VTR_GOTOOUT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_GOTOOUT", "Goto OUT");//Goto OUT
				public static List VTR_ABORTABORT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_ABORTABORT", "Abort + Abort");//Abort + Abort
				public static List VTR_ADD2BATCH = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_ADD2BATCH", "Add to batch");//Add to batch
				public static List VTR_AUTOEDIT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_AUTOEDIT", "Auto edit");//Auto edit
				public static List VTR_BATCHDIGITIZE = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_BATCHDIGITIZE", "Batch digitize");//Batch digitize
				public static List VTR_OPEN = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_OPEN", "Open");//Open a batch list
				public static List VTR_CLOSE = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_CLOSE", "Close");//Close a batch list
				public static List VTR_NEW = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_NEW", "New batch list");//Create new batch list
				public static List VTR_MODIFY = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_MODIFY", "Modify batch list");//Modify batch list
				public static List VTR_DELETE = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_DELETE", "Delete batch list");//Delete batch list
				public static List VTR_IMPORT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_IMPORT", "Import a batch list");//Import a batch list
				public static List VTR_EXPORT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_EXPORT", "Export a batch list");//Export a batch list
				public static List VTR_SELCLIPNAME = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_SELCLIPNAME", "Select clipname");//Select clipname
				public static List VTR_SELTAPEID = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTAPEID", "Select tape id");//Select tape id
				public static List VTR_SELTCIN = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCIN", "Select T/C IN");//Select T/C IN
				public static List VTR_SELTCOUT = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_SELTCOUT", "Select T/C OUT");//Select T/C OUT
				public static List VTR_LOCKUNLOCK = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_LOCKUNLOCK", "Lock/Unlock channel");//Lock/Unlock channel
				public static List VTR_RECORD = new List("IPDIRECTOR_SHORTCUT_LIST_VTR_RECORD", "Record");//Record
				public static List CM_PLAY = new List("IPDIRECTOR_SHORTCUT_LIST_CM_PLAY", "PLAY");//Play
				public static List CM_VARPLAY = new List("IPDIRECTOR_SHORTCUT_LIST_CM_VARPLAY", "Var play");//Var play
				public static List CM_ONAIRSPEED = new List("IPDIRECTOR_SHORTCUT_LIST_CM_ONAIRSPEED", "Change the speed of the on-eir element");//Change the speed of the on-eir element (so that it can be increase or decrease)
				public static List CM_SET_OSD_MODE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OSD_MODE", "Turn OSD ON or OFF");//Turn OSD ON or OFF
				public static List CM_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_PAUSE", "PAUSE");//Pause
				public static List CM_FASTFORWARD = new List("IPDIRECTOR_SHORTCUT_LIST_CM_FASTFORWARD", "Fast Forward (FF)");//Fast Forward (FF)
				public static List CM_FASTREWIND = new List("IPDIRECTOR_SHORTCUT_LIST_CM_FASTREWIND", "Fast Reverse (FR)");//Fast Reverse (FR)
				public static List CM_EE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_EE", "E/E");// E/E
				public static List CM_RETURN = new List("IPDIRECTOR_SHORTCUT_LIST_CM_RETURN", "Return");//Return
				public static List CM_SNAP = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SNAP", "Snap to LIVE");//Snap to LIVE
				public static List CM_TAKE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_TAKE", "TAKE");//Take
				public static List CM_2ND_CONTROL = new List("IPDIRECTOR_SHORTCUT_LIST_CM_2ND_CONTROL", "Activate/De-activate 2nd controller");//Activate/De-activate 2nd controller
				public static List CM_SET_IN = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SET_IN", "Mark IN");//Mark IN
				public static List CM_CLEAR_IN = new List("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_IN", "Clear IN");//Clear IN
				public static List CM_GOTO_IN = new List("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_IN", "Goto IN");//Goto IN
				public static List CM_SET_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SET_OUT", "Mark OUT");//Mark OUT
				public static List CM_CLEAR_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_CM_CLEAR_OUT", "Clear OUT");//Clear OUT
				public static List CM_GOTO_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_CM_GOTO_OUT", "Goto OUT");//Goto OUT
				public static List CM_SAVE_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SAVE_CLIP", "Save clip");//Save clip
				public static List CM_LOCK_UNLOCK = new List("IPDIRECTOR_SHORTCUT_LIST_CM_LOCK_UNLOCK", "Lock/Unlock channel");//Lock/Unlock channel
				public static List CM_LOCK_UNLOCK_PREVIEW = new List("IPDIRECTOR_SHORTCUT_LIST_CM_LOCK_UNLOCK_PREVIEW", "Preview Panel : Lock/Unlock channel");//Preview Panel : Lock/Unlock channel
				public static List CM_CHANGE_LOOP_MODE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_CHANGE_LOOP_MODE", "Change LOOP mode");//Change LOOP mode
				public static List CM_SEND_TO_DEFAULT_BIN = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_BIN", "Send clip to default bin");//Send clip to default bin
				public static List CM_SEND_TO_DEFAULT_PLAYLIST = new List("IPDIRECTOR_SHORTCUT_LIST_CM_SEND_TO_DEFAULT_PLAYLIST", "Append clip to default play-list");//Append clip to default play-list
				public static List CM_DEFAULT_ARCHIVE = new List("IPDIRECTOR_SHORTCUT_LIST_CM_DEFAULT_ARCHIVE", "Send to Archive (default Xfile)");//Send to Archive (default Xfile)
				/// <summary>
				/// ING_GANGALL and ING_GANG each cover both gang and ungang through one key. There
				/// is no separate ungang key for ingest.
				/// </summary>
				public static List ING_GANGALL = new List("IPDIRECTOR_SHORTCUT_LIST_ING_GANGALL", "Gang/Ungang all channels");//Gang/Ungang all channels
				public static List ING_GANG = new List("IPDIRECTOR_SHORTCUT_LIST_ING_GANG", "Gang/Ungang selected channels");//Gang/Ungang selected channel(s)
				public static List ING_NEW = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW", "Open the new Schedule Windows");//Open the new Schedule windows
				public static List ING_STARTREC = new List("IPDIRECTOR_SHORTCUT_LIST_ING_STARTREC", "Start to record the selected bloc");//Start to record the selected bloc
				public static List ING_STOPREC = new List("IPDIRECTOR_SHORTCUT_LIST_ING_STOPREC", "Stop to record the selected bloc");//Stop to record the selected bloc
				public static List ING_SHOWPROPERTY = new List("IPDIRECTOR_SHORTCUT_LIST_ING_SHOWPROPERTY", "Show the properties windows for the selected bloc");//Display the properties windows for the selected bloc
				public static List ING_GOTONOW = new List("IPDIRECTOR_SHORTCUT_LIST_ING_GOTONOW", "Go to Now");//Go to now
				public static List ING_LOCKNOWLINE = new List("IPDIRECTOR_SHORTCUT_LIST_ING_LOCKNOWLINE", "Lock now line");//Lock the now line
				public static List ING_DELBLOCK = new List("IPDIRECTOR_SHORTCUT_LIST_ING_DELBLOCK", "Delete Block");//Delete block
				public static List ING_CREATEBLOCK = new List("IPDIRECTOR_SHORTCUT_LIST_ING_CREATEBLOCK", "Create block");//Create Block
				public static List ING_COPY = new List("IPDIRECTOR_SHORTCUT_LIST_ING_COPY", "Copy");//Copy
				public static List ING_CUT = new List("IPDIRECTOR_SHORTCUT_LIST_ING_CUT", "Cut");//Cut
				public static List ING_PASTE = new List("IPDIRECTOR_SHORTCUT_LIST_ING_PASTE", "Paste");//Paste
				public static List ING_NEXT_BLOC = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEXT_BLOC", "Next bloc");//Next bloc
				public static List ING_NEW_SENDTODEFAULTBIN = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SENDTODEFAULTBIN", "Send clip to default bin");//Send clip to default bin
				public static List ING_NEW_SELECTSTART = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTART", "Select the field start time");//Select the field start time
				public static List ING_NEW_TYPEFILL = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEFILL", "Select the clip type Fill");//Select the clip type Fill
				public static List ING_NEW_TYPEKEY = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPEKEY", "Select the clip type Key");//Select the clip type Key
				public static List ING_NEW_TYPENORMAL = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_TYPENORMAL", "Select the clip type Normal");//Select the clip type Normal
				public static List ING_NEW_SELECTLSMID = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTLSMID", "Select the field lsmId");//Select the field lsmId
				public static List ING_NEW_SELECTNAME = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTNAME", "Select the field Name");//Select the field Name
				public static List ING_NEW_SELECTSTOP = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SELECTSTOP", "Select the field stop time");//Select the field stop time
				public static List ING_NEW_SAVE = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVE", "Save");//Save
				public static List ING_NEW_SAVEEXIT = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_SAVEEXIT", "Save and Exit");//Save and Exit
				public static List ING_NEW_INTEREST0 = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST0", "Select the interest level 0");//Select the interest level 0
				public static List ING_NEW_INTEREST1 = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST1", "Select the interest level 1");//Select the interest level 1
				public static List ING_NEW_INTEREST2 = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST2", "Select the interest level 2");//Select the interest level 2
				public static List ING_NEW_INTEREST3 = new List("IPDIRECTOR_SHORTCUT_LIST_ING_NEW_INTEREST3", "Select the interest level 3");//Select the interest level 3
				public static List TL_GOTO_IN = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_IN", "Go to mark in");//Go to mark in
				public static List TL_OVERWRITE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE", "Overwrite");//Overwrite
				public static List TL_ACTIVATE_OVERWRITE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_OVERWRITE", "Activate overwrite mode");//Activate overwrite mode
				public static List TL_OVERWRITE_IGNOREINOUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE_IGNOREINOUT", "Overwrite BUT Ignoring Mark In and Mark Out in the timeline");//Overwrite BUT Ignoring Mark In and Mark Out in the timeline
				public static List TL_COPY_TO_CLIPBOARD = new List("IPDIRECTOR_SHORTCUT_LIST_TL_COPY_TO_CLIPBOARD", "Copy to clipboard");//Copy to clipboard
				/// <summary>
				/// TL_COPY_TO_CLIPBOARD2 uses the same key as TL_COPY_TO_CLIPBOARD. It is a second
				/// field, so it can hold a second key binding, but the two always show the same
				/// text.
				/// </summary>
				public static List TL_COPY_TO_CLIPBOARD2 = new List("IPDIRECTOR_SHORTCUT_LIST_TL_COPY_TO_CLIPBOARD", "Copy to clipboard");//Copy to clipboard
				public static List TL_CLEAR_IN = new List("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN", "Clear Mark In");//Clear mark in
				public static List TL_DUPLICATE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_DUPLICATE", "Duplicate");//Duplicate
				public static List TL_MARK_IN = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_IN", "Mark In");//Mark in
				public static List TL_CLEAR_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_OUT", "Clear mark out");//Clear mark out
				public static List TL_CLEAR_IN_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_CLEAR_IN_OUT", "Clear mark in and mark out");//Clear mark in and mark out
				public static List TL_TOOGLE_MODE_INSERT_OVERWRITE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_TOOGLE_MODE_INSERT_OVERWRITE", "Toggle from mode Insert to mode overwrite");//Toggle from mode Insert to mode overwrite
				public static List TL_PLAY_BACKWARD = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_BACKWARD", "Play backward");//Play backward
				public static List TL_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PAUSE", "Pause");//Pause
				public static List TL_PLAY_FORWARD = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_FORWARD", "Play forward");//Play forward
				/// <summary>
				/// The field name says REPLACE but the key is TL_REPLACE and the text is "Extend".
				/// The key decides what is displayed, so renaming the field alone changes nothing
				/// on screen.
				/// </summary>
				public static List TL_REPLACE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_REPLACE", "Extend");//Extend

				/// <summary>
				/// The field is spelled TL_MARKT_OUT while its key is TL_MARK_OUT. Code must refer
				/// to the field name, but translations are stored under the key.
				/// </summary>
				public static List TL_MARKT_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_OUT", "Mark Out");//Mark Out
				public static List TL_GOTO_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_OUT", "Go to mark Out");//Go to mark out
				public static List TL_SELECT_TRIM_LEFT_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_LEFT_CLIP", "Select trim left clip");//Select trim left clip
				public static List TL_GOTO_PREV_TRANSITION = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_TRANSITION", "Go to previous transition");//Go to previous transition
				public static List TL_GOTO_NEXT_TRANSITION = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_TRANSITION", "Go to next transition");//Go to next transition
				/// <summary>
				/// The step sizes in this block, 1, 4 and 10 framefields from the nowline, appear
				/// only in the text. The actual offset is applied where the shortcut is handled.
				/// </summary>
				public static List TL_GOTO_PREVIOUS_10F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F", "Go to previous (10 framefields from the nowline position)");//Go to previous (10 framefields from the nowline position)
				/// <summary>
				/// TL_GOTO_PREVIOUS_10F2 shares its key with TL_GOTO_PREVIOUS_10F. That gives two
				/// bindable fields for one action description.
				/// </summary>
				public static List TL_GOTO_PREVIOUS_10F2 = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_10F", "Go to previous (10 framefields from the nowline position)");//Go to previous (10 framefields from the nowline position)
				public static List TL_GOTO_NEXT_10F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F", "Go to next (10 framefields from the nowline position)");//Go to next (10 framefields from the nowline position)
				/// <summary>
				/// TL_GOTO_NEXT_10F2 shares its key with TL_GOTO_NEXT_10F, mirroring the
				/// previous-direction pair above.
				/// </summary>
				public static List TL_GOTO_NEXT_10F2 = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_10F", "Go to next (10 framefields from the nowline position)");//Go to next (10 framefields from the nowline position)
				public static List TL_GOTO_PREVIOUS_1F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_1F", "Go to previous (1 framefield from the nowline position)");//Go to previous (1 framefield from the nowline position)
				public static List TL_GOTO_NEXT_1F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_1F", "Go to next (1 framefield from the nowline position)");//Go to next (1 framefield from the nowline position)
				public static List TL_GOTO_PREVIOUS_4F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_4F", "Go to previous (4 framefields from the nowline position)");//Go to previous (4 framefields from the nowline position)
				public static List TL_GOTO_NEXT_4F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_4F", "Go to next (4 framefields from the nowline position)");//Go to next (4 framefields from the nowline position)
				public static List TL_GOTO_PREVIOUS_FF = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREVIOUS_FF", "Go to previous (frame/field)");//Go to previous (frame/field)
				public static List TL_GOTO_NEXT_FF = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_FF", "Go to next (frame/field)");//Go to next (frame/field)
				public static List TL_RENAME_SELECTED = new List("IPDIRECTOR_SHORTCUT_LIST_TL_RENAME_SELECTED", "Rename");//Rename
				public static List TL_MARK_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_CLIP", "Mark Clip");//Mark clip
				public static List TL_MARK_TL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MARK_TL", "Mark Timeline");//Mark timeline
				public static List TL_ENTER_TRIM_MODE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ENTER_TRIM_MODE", "Enter/Leave trim mode");//Enter/Leave trim mode
				public static List TL_INSERT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT", "Insert");//Insert
				public static List TL_INSERT_IGNORE_INOUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT_IGNORE_INOUT", "Insert BUT Ignoring Mark In and Mark Out in the timeline");//Insert BUT Ignoring Mark In and Mark Out in the timeline
				public static List TL_ACTIVATE_INSERT_MODE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ACTIVATE_INSERT_MODE", "Activate insert mode");//Activate insert mode
				public static List TL_PASTE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PASTE", "Paste");//Paste
				public static List TL_LIFT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_LIFT", "Lift");//Lift
				public static List TL_LIFT_COPY = new List("IPDIRECTOR_SHORTCUT_LIST_TL_LIFT_COPY", "Lift + copy");//Lift + copy
				public static List TL_EXTRACT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_EXTRACT", "Extract");//Extract
				public static List TL_EXTRACT_COPY = new List("IPDIRECTOR_SHORTCUT_LIST_TL_EXTRACT_COPY", "Extract + copy");//Extract + copy
				public static List TL_CUT_ADD_EDIT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_CUT_ADD_EDIT", "Cut/Add edit");//Cut/Add edit
				public static List TL_REDO = new List("IPDIRECTOR_SHORTCUT_LIST_TL_REDO", "Redo");//Redo
				public static List TL_UNDO = new List("IPDIRECTOR_SHORTCUT_LIST_TL_UNDO", "Undo");//Undo
				public static List TL_FROM_PLY_TO_TL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_FROM_PLY_TO_TL", "Toogle from player to timeline");//Open and toogle from player to timeline
				public static List TL_PLAY_IN_OUT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_IN_OUT", "Play between mark in and mark out");//Play between In and Out
				/// <summary>
				/// Track selection covers V and A1 to A4. The independent source audio entries that
				/// follow cover a1 to a8 under separate keys.
				/// </summary>
				public static List TL_SELECT_V_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_V_TRACK", "Select/unselect V track");//Select/unselect V track
				public static List TL_SELECT_A1_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A1_TRACK", "Select/unselect A1 track");//Select/unselect A1 track
				public static List TL_SELECT_A2_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A2_TRACK", "Select/unselect A2 track");//Select/unselect A2 track
				public static List TL_SELECT_A3_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A3_TRACK", "Select/unselect A3 track");//Select/unselect A3 track
				public static List TL_SELECT_A4_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_A4_TRACK", "Select/unselect A4 track");//Select/unselect A4 track
				public static List TL_SELECT_IND_A1_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A1_TRACK", "Select/unselect independant source audio a1");//Select/unselect independant source audio a1
				public static List TL_SELECT_IND_A2_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A2_TRACK", "Select/unselect independant source audio a2");//Select/unselect independant source audio a2
				public static List TL_SELECT_IND_A3_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A3_TRACK", "Select/unselect independant source audio a3");//Select/unselect independant source audio a3
				public static List TL_SELECT_IND_A4_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A4_TRACK", "Select/unselect independant source audio a4");//Select/unselect independant source audio a4
				public static List TL_SELECT_IND_A5_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A5_TRACK", "Select/unselect independant source audio a5");//Select/unselect independant source audio a5
				public static List TL_SELECT_IND_A6_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A6_TRACK", "Select/unselect independant source audio a6");//Select/unselect independant source audio a6
				public static List TL_SELECT_IND_A7_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A7_TRACK", "Select/unselect independant source audio a7");//Select/unselect independant source audio a7
				public static List TL_SELECT_IND_A8_TRACK = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_IND_A8_TRACK", "Select/unselect independant source audio a8");//Select/unselect independant source audio a8
				public static List TL_SELECT_TRIM_CENTER = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_CENTER", "Select trim center clip");//Select trim center clip
				public static List TL_SELECT_TRIM_RIGHT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_TRIM_RIGHT", "Select trim right clip");//Select trim right clip
				public static List TL_ADD_CUE_POINT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_CUE_POINT", "Add cue point");//Add cue point at cursor timecode position
				public static List TL_ADD_FX = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FX", "Add FX");//Add FX
				public static List TL_DELETE_FX = new List("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE_FX", "Delete FX");//Delete FX
				/// <summary>
				/// Slip steps are 10 and 1 framefields in each direction, giving four separate
				/// keys. A new step size needs both a backward and a forward entry.
				/// </summary>
				public static List TL_SLIP_BACKWARD_10F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_10F", "Slip clip backward (10 framefields)");//Slip clip backward (10 framefields)
				public static List TL_SLIP_FORWARD_10F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_10F", "Slip clip forward (10 framefields)");//Slip clip forward (10 framefields)
				public static List TL_SLIP_BACKWARD_1F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_BACKWARD_1F", "Slip clip backward (1 framefield)");//Slip clip backward (1 framefield)
				public static List TL_SLIP_FORWARD_1F = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SLIP_FORWARD_1F", "Slip clip forward (1 framefield)");//Slip clip forward (1 framefield)
				public static List TL_DELETE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_DELETE", "Delete");//Delete
				public static List TL_GOTO_START = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_START", "Go to start");//Go to start
				public static List TL_GOTO_END = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_END", "Go to end");//Go to end
				public static List TL_GOTO_PREV_CUE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_CUE", "Go previous cue point");//Go previous cue point
				public static List TL_GOTO_NEXT_CUE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_CUE", "Go next cue point");//Go next cue point
				public static List TL_PREV_ZOOM = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_ZOOM", "Previous zoom range");//Previous zoom range
				public static List TL_NEXT_ZOOM = new List("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_ZOOM", "Next zoom range");//Next zoom range
				public static List TL_PLAY_TRANSITION = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_TRANSITION", "Play Transition");//Play transition
				public static List TL_PLAY_PAUSE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PLAY_PAUSE", "Play/Pause");//Play/Pause
				public static List TL_START_REPLACE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_START_REPLACE", "Start Replace");//Start replace
				public static List TL_ADD_FRAMES = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_FRAMES", "Add Frames");//Add frames
				public static List TL_MINUS_FRAMES = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MINUS_FRAMES", "Substract Frames");//Substract Frames
				public static List TL_MATCH_FRAME = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME", "Match Frame");//Match frame
				public static List TL_MATCH_FRAME_REPLACE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE", "Match Frame Replace");//Match frame replace
				public static List TL_MATCH_FRAME_REPLACE_ALT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE_ALT", "Match Frame Replace Alt");//Match frame replace alt
				public static List TL_EXTEND_SLOW = new List("IPDIRECTOR_SHORTCUT_LIST_TL_EXTEND_SLOW", "Extend Slow");//Extend slow
				public static List TL_SELECT_ALL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL", "Select All");//Select all
				public static List TL_UNSELECT_ALL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_UNSELECT_ALL", "Unselect All");//Unselect all
				public static List TL_NEXT_LINKED_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_TL_NEXT_LINKED_CLIP", "Next Linked Clip");//Next linked clip
				public static List TL_PREV_LINKED_CLIP = new List("IPDIRECTOR_SHORTCUT_LIST_TL_PREV_LINKED_CLIP", "Previous Linked Clip");//Previous linked clip
				public static List TL_SELECT_ALL_AFTER_NL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_AFTER_NL", "Select All After Now Line");//Select all after now line
				public static List TL_SELECT_ALL_BEFORE_NL = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SELECT_ALL_BEFORE_NL", "Select All Before Now Line");//Select all before now line
				public static List TL_ADD_GPI = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_GPI", "Add GPI");//Add GPI
				public static List TL_COMMIT = new List("IPDIRECTOR_SHORTCUT_LIST_TL_COMMIT", "Commit");//Commit
				public static List TL_ADD_LOCATOR = new List("IPDIRECTOR_SHORTCUT_LIST_TL_ADD_LOCATOR", "Add Locator");//Add locator
				public static List TL_GOTO_PREV_LOCATOR = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_PREV_LOCATOR", "Goto Previous Locator");//Goto previous locator
				public static List TL_GOTO_NEXT_LOCATOR = new List("IPDIRECTOR_SHORTCUT_LIST_TL_GOTO_NEXT_LOCATOR", "Goto Next Locator");//Goto next locator
				public static List TL_SPEED_NUDGING_INCREASE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_INCREASE", "Speed Nudging Increase");//Speed nudging increase
				public static List TL_SPEED_NUDGING_DECREASE = new List("IPDIRECTOR_SHORTCUT_LIST_TL_SPEED_NUDGING_DECREASE", "Speed Nudging Decrease");//Speed nudging decrease
			}
		}
	}
}
