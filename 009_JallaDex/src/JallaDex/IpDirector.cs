using System;


namespace JallaDex {
	/// <summary>Current director exceptions </summary>
	[Serializable()]
	public partial class IpDirector : JallaDexDefinition {
		/// <summary>
		/// Construction is private, so the static fields below are the only IpDirector instances
		/// that can exist. Code elsewhere cannot mint new keys; it has to reference one of these
		/// fields. Each pair hands a resource key and its default English text to
		/// JallaDexDefinition.
		/// </summary>
		private IpDirector(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) {
		}

		/// <summary>IpDirector Shortcut Column Title</summary>
		public static IpDirector SHORTCUT = new IpDirector("IPDIRECTOR_SHORTCUT","Shortcut");
		/// <summary>IpDirector XT Column Caption</summary>
		public static IpDirector STATUS_XT = new IpDirector("IPDIRECTOR_STATUS_XT","XT");
		/// <summary>IpDirector Synchro DB Column Caption</summary>
		public static IpDirector STATUS_SYCHRODB = new IpDirector("IPDIRECTOR_STATUS_SYCHRODB","SynchroDB");
		/// <summary>IpDirector Data Base Column Caption</summary>
		public static IpDirector STATUS_DB = new IpDirector("IPDIRECTOR_STATUS_DB","Database");
		/// <summary>IpDirector IpDirector Provider Column Caption</summary>
		public static IpDirector STATUS_AVSP = new IpDirector("IPDIRECTOR_STATUS_AVSP","IPDP");
		/// <summary>IpDirector Launch Synchophrone Applications Message</summary>
		public static IpDirector SB_LAUNCHSYNCHRO = new IpDirector("IPDIRECTOR_SB_LAUNCHSYNCHRO","Starting the SynchroDB application");
		/// <summary>IpDirector Launch Routage Applications Message</summary>
		public static IpDirector SB_LAUNCHROUTAGE = new IpDirector("IPDIRECTOR_SB_LAUNCHROUTAGE","Starting the routing application");
		/// <summary>IpDirector Launch IPScheduler Applications Message</summary>
		public static IpDirector SB_LAUNCHIPSCHEDULER = new IpDirector("IPDIRECTOR_SB_LAUNCHIPSCHEDULER","Starting the IpScheduler application");
		/// <summary>IpDirector Verify Synchophrone Applications Message</summary>
		public static IpDirector SEARCHSYNCHRO = new IpDirector("IPDIRECTOR_SEARCHSYNCHRO","Search the SynchroDB Application");
		/// <summary>IpDirector Verify Routage Applications Message</summary>
		public static IpDirector SEARCHROUTAGE = new IpDirector("IPDIRECTOR_SEARCHROUTAGE","Search the Routing Application");
		/// <summary>IpDirector Verify IPScheduler Applications Message</summary>
		public static IpDirector SEARCHIPSCHEDULER = new IpDirector("IPDIRECTOR_SEARCHIPSCHEDULER","Search the IpScheduler Application");
		/// <summary>IpDirector Establish CClipNotification form Connection Message</summary>
		public static IpDirector SB_ESTABCONNECTION = new IpDirector("IPDIRECTOR_SB_ESTABCONNECTION","Establishing connection");
		/// <summary>IpDirector Close CClipNotification form Remote Message</summary>
		public static IpDirector SB_CLOSEREMOTE = new IpDirector("IPDIRECTOR_SB_CLOSEREMOTE","Close Remote");
		/// <summary>IpDirector Close Child Form Message</summary>
		public static IpDirector SB_CLOSECHILD = new IpDirector("IPDIRECTOR_SB_CLOSECHILD","Close Child Forms");
		/// <summary>IpDirector Close Clip Manager Message</summary>
		public static IpDirector SB_CLOSECLIPMNG = new IpDirector("IPDIRECTOR_SB_CLOSECLIPMNG","Close Clip Manager");
		/// <summary>IpDirector Close Error Manager Message</summary>
		public static IpDirector SB_CLOSEERROCMNG = new IpDirector("IPDIRECTOR_SB_CLOSEERROCMNG","Close Error Manager");
		/// <summary>IpDirector Close Status Polling Message</summary>
		public static IpDirector SB_CLOSESTATUSPOOL = new IpDirector("IPDIRECTOR_SB_CLOSESTATUSPOOL","Close Status Polling");
		/// <summary>IpDirector Close Connection Message</summary>
		public static IpDirector SB_CLOSECONNECTION = new IpDirector("IPDIRECTOR_SB_CLOSECONNECTION","Close Connection");
		/// <summary>IpDirector Close Licence Message</summary>
		public static IpDirector SB_CLOSELICENCE = new IpDirector("IPDIRECTOR_SB_CLOSELICENCE","Close Licence Manager");
		/// <summary>IpDirector Writing log Message</summary>
		public static IpDirector SB_WRITELOG = new IpDirector("IPDIRECTOR_SB_WRITELOG","Write Log");
		/// <summary>IpDirector Loading Layout Menu</summary>
		public static IpDirector SB_LOADLAYOUT = new IpDirector("IPDIRECTOR_SB_LOADLAYOUT","Load Layout");
		/// <summary>Save IpDirector Layout Menu</summary>
		public static IpDirector SB_SAVELAYOUT = new IpDirector("IPDIRECTOR_SB_SAVELAYOUT","Save Layout");
		/// <summary>Ipdirector Version </summary>
		public static IpDirector VERSION = new IpDirector("IPDIRECTOR_VERSION","Current version is %1");
		/// <summary>Ipdirector Form Caption </summary>
		public static IpDirector FRMCAPTION = new IpDirector("IPDIRECTOR_FRMCAPTION","[IP] Director");
		/// <summary>Ipdirector Do not Show this Message Again</summary>
		public static IpDirector DONOTSHOWWARNINGAGAIN = new IpDirector("IPDIRECTOR_DONOTSHOWWARNINGAGAIN","Do not show this message again");

		/// <summary>IpDirector form Menu Exceptions</summary>
		[Serializable()]
		public class Menu : JallaDexDefinition{
			/// <summary>
			/// Menu follows the same pattern as its outer class. The private constructor limits
			/// instances to the fields declared here.
			/// </summary>
			private Menu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) {
			}

			/// <summary>IpDirector Menu File </summary>
			public static Menu FILE = new Menu("IPDIRECTOR_MENU_FILE","File");
			/// <summary>IpDirector Menu File Exit </summary>
			public static Menu FILE_EXIT = new Menu("IPDIRECTOR_MENU_FILE_EXIT","Exit");
			/// <summary>IpDirector Menu Channel Explorer </summary>
			public static Menu CHANNELEXPLORER = new Menu("IPDIRECTOR_MENU_CHANNELEXPLORER","Channel Explorer");
			/// <summary>IpDirector Menu Control Panel </summary>
			public static Menu CONTROLPANEL = new Menu("IPDIRECTOR_MENU_CONTROLPANEL","Control Panel");
			/// <summary>IpDirector Menu Database Explorer </summary>
			public static Menu DBEXPLORER = new Menu("IPDIRECTOR_MENU_DBEXPLORER","Database Explorer");
			/// <summary>IpDirector Menu Keyword Grid </summary>
			public static Menu KWGRID = new Menu("IPDIRECTOR_MENU_KWGRID","Keyword Grid");
			/// <summary>IpDirector Menu Video Display </summary>
			public static Menu VIDEODISPLAY = new Menu("IPDIRECTOR_MENU_VIDEODISPLAY","Video Display");
			/// <summary>IpDirector Menu Logger </summary>
			public static Menu LOGGING = new Menu("IPDIRECTOR_MENU_LOGGING","IP Logger");
			/// <summary>IpDirector Menu Recorder Panel </summary>
			public static Menu RECORDPANEL = new Menu("IPDIRECTOR_MENU_RECORDPANEL","Recorder Panel");
			/// <summary>IpDirector Menu Scheduler Panel </summary>
			public static Menu SCHEDULERPANEL = new Menu("IPDIRECTOR_MENU_SCHEDULERPANEL","Ingest Scheduler");
			/// <summary>IpDirector Menu VTR Control Panel </summary>
			public static Menu VTRCONTROLPANEL = new Menu("IPDIRECTOR_MENU_VTRCONTROLPANEL","VTR Control Panel");
			/// <summary>IpDirector Menu Clip Editor </summary>
			public static Menu CLIPEDITOR = new Menu("IPDIRECTOR_MENU_CLIPEDITOR","Clip Editor");
			/// <summary>IpDirector Menu Play List Editor </summary>
			public static Menu PLEDITOR = new Menu("IPDIRECTOR_MENU_PLEDITOR","Playlist Panel");
			/// <summary>IpDirector Menu IP Time Line </summary>
			public static Menu IPTIMELINE = new Menu("IPDIRECTOR_MENU_IPTIMELINE","IP Edit");
			/// <summary>IpDirector Menu On-Air Playlist </summary>
			public static Menu ONAIRPL = new Menu("IPDIRECTOR_MENU_ONAIRPL","On-Air Playlist");
			/// <summary>IpDirector Menu ValreVia </summary>
			public static Menu VALREVIA = new Menu("IPDIRECTOR_MENU_VALREVIA","ValreVia");
			/// <summary>IpDirector Menu Ihm Evnetro </summary>
			public static Menu IHMEVNETRO = new Menu("IPDIRECTOR_MENU_IHMEVNETRO","IHM Evnetro");
			/// <summary>IpDirector Menu Mini Database Explorer </summary>
			public static Menu MINIDBEXPLORER = new Menu("IPDIRECTOR_MENU_MINIDBEXPLORER","Mini Database Explorer");
			/// <summary>IpDirector Menu Application Tool Bar </summary>
			public static Menu APPTOOLBAR = new Menu("IPDIRECTOR_MENU_APPTOOLBAR","Application Tool Bar");
			/// <summary>IpDirector Menu Status Panel </summary>
			public static Menu STATUSPANEL = new Menu("IPDIRECTOR_MENU_STATUSPANEL","Status panel");
			/// <summary>IpDirector Menu Rough Clip Editor </summary>
			public static Menu RCLIPEDITOR = new Menu("IPDIRECTOR_MENU_RCLIPEDITOR","Rough Clip Editor");
			/// <summary>IpDirector MessageBox Form </summary>
			public static Menu MSGBOX = new Menu("IPDIRECTOR_MENU_MSGBOX","MessageBox");

			/// <summary>IpDirector Menu Key Words</summary>
			public static Menu KEYWORDS = new Menu("IPDIRECTOR_MENU_KEYWORDS","Keywords");
			/// <summary>IpDirector Menu Key Words grid </summary>
			public static Menu KEYWORDGRID = new Menu("IPDIRECTOR_MENU_KEYWORDGRID","Keyword grid");
			/// <summary>IpDirector Menu dictionary</summary>
			public static Menu DICTIONARY = new Menu("IPDIRECTOR_MENU_DICTIONARY","Dictionary");
			/// <summary>IpDirector Menu key word list</summary>
			public static Menu KEYWORDLIST = new Menu("IPDIRECTOR_MENU_KEYWORDLIST","Keyword list");
			/// <summary>IpDirector Menu open all</summary>
			public static Menu OPENALL = new Menu("IPDIRECTOR_MENU_OPENALL","Open all");
			/// <summary>IpDirector Menu key word with a vertical grid</summary>
			public static Menu WITHVERTGRID = new Menu("IPDIRECTOR_MENU_WITHVERTGRID","With a vertical grid");
			/// <summary>IpDirector Menu key word with a horizontal grid</summary>
			public static Menu WITHHORGRID = new Menu("IPDIRECTOR_MENU_WITHHORGRID","With a horizontal grid");
			/// <summary>IpDirector Menu clear all the message</summary>
			public static Menu CLEARALLMSG = new Menu("IPDIRECTOR_MENU_CLEARALLMSG","Clear all the message");

			/// <summary>IpDirector Menu layout</summary>
			public static Menu LAYOUT = new Menu("IPDIRECTOR_MENU_LAYOUT","Layout");
			/// <summary>IpDirector Menu layout Save</summary>
			public static Menu LAYOUT_SAVE = new Menu("IPDIRECTOR_MENU_LAYOUT_SAVE","Save Layout");
			/// <summary>IpDirector Menu layout load</summary>
			public static Menu LAYOUT_LOAD = new Menu("IPDIRECTOR_MENU_LAYOUT_LOAD","Load Layout");
			/// <summary>IpDirector Menu layout Panel</summary>
			public static Menu LAYOUT_PANEL = new Menu("IPDIRECTOR_MENU_LAYOUT_PANEL","Layout panel");
			/// <summary>IpDirector Menu layout save as</summary>
			public static Menu LAYOUT_SAVEAS = new Menu("IPDIRECTOR_MENU_LAYOUT_SAVEAS","Save current layout as");
			/// <summary>Menu Metadata </summary>
			public static Menu METADATA = new Menu( "IPDIRECTOR_MENU_METADATA", "Metadata" ) ;
			/// <summary>Menu Metadata Change Current Session </summary>
			public static Menu METADATA_CHANGE_CURRENT = new Menu( "IPDIRECTOR_MENU_METADATA_CHANGE_CURRENT", "Change Current Session" ) ;
			/// <summary>Menu Metadata Edit Current Profile</summary>
			public static Menu METADATA_EDIT_CURRENT = new Menu( "IPDIRECTOR_MENU_METADATA_EDIT_CURRENT", "Edit profiles..." ) ;
			/// <summary>Menu Metadata Manage Profiles</summary>
			public static Menu METADATA_MANAGE_PROFILES = new Menu( "IPDIRECTOR_MENU_METADATA_MANAGE_PROFILES", "Manage profiles..." ) ;
			/// <summary>Menu Metadata Manage Session</summary>
			public static Menu METADATA_MANAGE_SESSIONS = new Menu( "IPDIRECTOR_MENU_METADATA_MANAGE_SESSIONS", "Manage sessions" ) ;
			/// <summary>Menu Metadata Import Session / Profile</summary>
			public static Menu METADATA_IMPORT = new Menu("IPDIRECTOR_MENU_METADATA_IMPORT","Import sessions and profiles") ;
			/// <summary>Menu Metadata Export Profile</summary>
			public static Menu METADATA_EXPORT_PROFILES = new Menu("IPDIRECTOR_MENU_METADATA_EXPORT_PROFILES","Export profiles") ;
			/// <summary>Menu Metadata Export Sessions</summary>
			public static Menu METADATA_EXPORT_SESSIONS = new Menu("IPDIRECTOR_MENU_METADATA_EXPORT_SESSIONS","Export sessions") ;
			/// <summary>Menu Metadata Current Profile</summary>
			public static Menu METADATA_EXPORT_CURRENT = new Menu("IPDIRECTOR_MENU_METADATA_EXPORT_CURRENT","Export current profile(s)") ;
			/// <summary>Windows Menus</summary>
			public static Menu WINDOWS = new Menu("IPDIRECTOR_MENU_WINDOWS","Windows");
			/// <summary>Windows Close All Child</summary>
			public static Menu WINDOWS_CLOSEALL = new Menu("IPDIRECTOR_MENU_WINDOWS_CLOSEALL","Close All Windows");
			/// <summary>Help Menus</summary>
			public static Menu HELP = new Menu("IPDIRECTOR_MENU_HELP","Help");
			/// <summary>Tools Menus</summary>
			public static Menu TOOLS = new Menu("IPDIRECTOR_MENU_TOOLS","Tools");
			/// <summary>Help Monitor Menus</summary>
			public static Menu HELP_MONITOR = new Menu("IPDIRECTOR_MENU_HELP_MONITOR","Monitoring");
			/// <summary>Help Monitoring Menus</summary>
			public static Menu HELP_MONITOR_COMMU = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_COMMU","Communication Monitoring");
			/// <summary>Help Menus</summary>
			public static Menu HELP_MONITOR_DB = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_DB","Database Connectivity Monitoring");
			/// <summary>Help Menus</summary>
			public static Menu HELP_MONITOR_DB_POOL = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_DB_POOL","Database Connection Pool Monitoring");
			/// <summary>Help Menus</summary>
			public static Menu HELP_MONITOR_POOL = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_POOL","Pooling Monitoring");
			/// <summary>Help Menus</summary>
			public static Menu HELP_MONITOR_CLIP_MANAGER = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_CLIP_MANAGER","Clip Manager Monitoring");
			/// <summary>Help Menus</summary>
			public static Menu HELP_MONITOR_STATUS_HISTORY = new Menu("IPDIRECTOR_MENU_HELP_MONITOR_STATUS_HISTORY","All Clips Status && History");
			/// <summary>Menus IpDirector Define Shortcut </summary>
			public static Menu HELP_SHORTCUT = new Menu("IPDIRECTOR_MENU_HELP_SHORTCUT","Define Shortcut");
			/// <summary>Menus IpDirector Keyword Manager </summary>
			public static Menu HELP_KWMANAGER = new Menu("IPDIRECTOR_MENU_HELP_KWMANAGER","Keyword Manager");
			/// <summary>Menus IpDirector Config Manager </summary>
			public static Menu HELP_CONFIGMANAGER = new Menu("IPDIRECTOR_MENU_HELP_CONFIGMANAGER","XT Server Configuration");
			/// <summary>Menus IpDirector Check Version</summary>
			public static Menu HELP_CHECKVERSION = new Menu("IPDIRECTOR_MENU_HELP_CHECKVERSION","Check Version");
			/// <summary>Menus IpDirector About </summary>
			public static Menu HELP_ABOUT = new Menu("IPDIRECTOR_MENU_HELP_ABOUT","About");
			/// <summary>Menus IpDirector User's Manual</summary>
			public static Menu HELP_MANUAL = new Menu("IPDIRECTOR_MENU_HELP_MANUAL","User's Manual");
			/// <summary>Menus IpDirector Language </summary>
			public static Menu HELP_LANGUAGE = new Menu("IPDIRECTOR_MENU_HELP_LANGUAGE","Language");
			/// <summary>Menus IpDirector French Language </summary>
			public static Menu HELP_LANGUAGE_FRENCH = new Menu("IPDIRECTOR_MENU_HELP_LANGUAGE_FRENCH","French");
			/// <summary>Menus IpDirector English Language </summary>
			public static Menu HELP_LANGUAGE_ENGLISH = new Menu("IPDIRECTOR_MENU_HELP_LANGUAGE_ENGLISH","English");
			/// <summary>Menus IpDirector Japanese Language </summary>
			public static Menu HELP_LANGUAGE_JAPANESE = new Menu("IPDIRECTOR_MENU_HELP_LANGUAGE_JAPANESE","Japanese");
			/// <summary>Menus IpDirector Korean Language </summary>
			public static Menu HELP_LANGUAGE_KOREAN = new Menu("IPDIRECTOR_MENU_HELP_LANGUAGE_KOREAN","Korean");
			/// <summary>Menus IpDirector Licence </summary>
			public static Menu HELP_LICENCE = new Menu("IPDIRECTOR_MENU_HELP_LICENCE","Licence");
			/// <summary>Menus IpDirector Lock Keyboard</summary>
			public static Menu LOCKKEYBOARD = new Menu("IPDIRECTOR_MENU_LOCKKEYBOARD", "Lock Keyboard");
			/// <summary>Menus IpDirector Logging Association</summary>
			public static Menu LOGASSOCIATION = new Menu("IPDIRECTOR_MENU_LOGASSOCIATION", "Logging Association");
			/// <summary>Menus IpDirector Recreate thumbnails</summary>
			public static Menu RECREATE_THUMBNAILS = new Menu("IPDIRECTOR_MENU_RECREATE_THUMBNAILS", "Recreate All Thumbnails...");
			/// <summary>Menus IpDirector Change Password</summary>
			public static Menu CHANGE_PASSWORD = new Menu("IPDIRECTOR_MENU_CHANGE_PASSWORD", "Change Password...");
			/// <summary>Menus IpDirector Disconnect</summary>
			public static Menu DISCONNECT = new Menu("IPDIRECTOR_MENU_DISCONNECT", "Disconnect");
			/// <summary>Menus IpDirector Error list</summary>
			public static Menu ERROR_LIST = new Menu("IPDIRECTOR_ERROR_LIST", "Error List");
			/// <summary>Menus IpDirector Settings</summary>
			public static Menu SETTINGS = new Menu("IPDIRECTOR_MENU_SETTINGS", "&Settings...");
			/// <summary>Menus IpDirector OwnStatus and History</summary>
			public static Menu STATUS_HISTORY_OWN_CLIPS = new Menu("IPDIRECTOR_MENU_STATUS_HISTORY_OWN_CLIPS", "Own Clips Status && History");
			/// <summary>Menus IpDirector Transfer Information</summary>
			public static Menu TRANSFER_INFORMATION = new Menu("IPDIRECTOR_MENU_TRANSFER_INFORMATION", "Transfer Information");
			/// <summary>Menus IpDirector Transfer Monitoring</summary>
			public static Menu TRANSFER_MONITORING = new Menu("IPDIRECTOR_MENU_TRANSFER_MONITORING", "Transfer Monitoring");
			/// <summary>Menus IpDirector Green Information VGA</summary>
			public static Menu GREEN_INFO_ON_VGA = new Menu("IPDIRECTOR_MENU_GREEN_INFO_ON_VGA", "Green Information on VGA");
			///<summary>IpDirector View Menu</summary>
			public static Menu VIEW = new Menu("IPDIRECTOR_MENU_VIEW", "View");
			///<summary>IpDirector View All Menu</summary>
			public static Menu VIEWALL = new Menu("IPDIRECTOR_MENU_VIEWALL", "View All");
			///<summary>IpDirector Log Off Menu</summary>
			public static Menu LOFOFF = new Menu("IPDIRECTOR_MENU_LOGOFF", "Log Off User");
			///<summary>IpDirector Message Menu</summary>
			public static Menu MESSAGEBOX = new Menu("IPDIRECTOR_MENU_MESSAGEBOX", "Message Box");
			///<summary>IpDirector High Low Association</summary>
			public static Menu HILOASSOC = new Menu("IPDIRECTOR_MENU_HILOASSOC", "Hi-lo association");
			///<summary>IpDirector Define Shortcuts</summary>
			public static Menu DEFSHORTCUTS = new Menu("IPDIRECTOR_MENU_DEFSHORTCUTS", "Define Shortcuts");
			///<summary>IpDirector Recreate all Thumbnails</summary>
			public static Menu RECREATEALLTH = new Menu("IPDIRECTOR_MENU_RECREATEALLTH", "Recreate all Thumbnails");
			///<summary>IpDirector Properties</summary>
			public static Menu PROPERTIES = new Menu("IPDIRECTOR_MENU_PROPERTIES", "Properties");
			///<summary>IpDirector Publish</summary>
			public static Menu PUBLISH = new Menu("IPDIRECTOR_MENU_PUBLISH", "Publish");
			///<summary>IpDirector Delete</summary>
			public static Menu DELETE = new Menu("IPDIRECTOR_MENU_DELETE", "Delete");
			///<summary>IpDirector Open</summary>
			public static Menu OPEN = new Menu("IPDIRECTOR_MENU_OPEN", "Open");
			///<summary>IpDirector New</summary>
			public static Menu NEW = new Menu("IPDIRECTOR_MENU_NEW", "New");
			///<summary>IpDirector Lock keyboard</summary>
			public static Menu LOCK_KB = new Menu("IPDIRECTOR_MENU_LOCK_KB", "Lock Keyboard");
			///<summary>IpDirector Freeze</summary>
			public static Menu FREEZE = new Menu("IPDIRECTOR_MENU_FREEZE", "FREEZE WORKSPACE");
			///<summary>IpDirector Locks</summary>
			public static Menu LOCKS = new Menu("IPDIRECTOR_MENU_LOCKS", "Locks");
			///<summary>IpDirector Own Clip Status History</summary>
			public static Menu OWNCLIPS = new Menu("IPDIRECTOR_MENU_OWNCLIPS", "Own Clips Status and History");
			///<summary>IpDirector Default Player Channel</summary>
			public static Menu DEFPLAYER_CH = new Menu("IPDIRECTOR_MENU_DEFPLAYER_CH", "Default Player Channel");
			///<summary>IpDirector Default Bin</summary>
			public static Menu DEFBIN = new Menu("IPDIRECTOR_MENU_DEFBIN", "Default Bin");
			///<summary>IpDirector Default PL</summary>
			public static Menu DEF_PL = new Menu("IPDIRECTOR_MENU_DEF_PL", "Default Play-List");
			///<summary>IpDirector Current Layout</summary>
			public static Menu CUR_LAYOUT = new Menu("IPDIRECTOR_MENU_CUR_LAYOUT", "Current Layout");
			///<summary>IpDirector Minimized forms</summary>
			public static Menu MIN_FORMS = new Menu("IPDIRECTOR_MENU_MIN_FORMS", "Minimized Forms");
			///<summary>IpDirector Clear working Area</summary>
			public static Menu CLEAR_WORK = new Menu("IPDIRECTOR_MENU_CLEAR_WORK", "Clear working area");
			///<summary>IpDirector User Information</summary>
			public static Menu USERINFO = new Menu("IPDUSERMANAGER_MENU_USERINFO", "User Information");

			/// <summary>IpDirector Information</summary>
			public static Menu INFORMATION = new Menu("IPDIRECTOR_MENU_INFORMATION", "Information");
			/// <summary>IpDirector Warning  </summary>
			public static Menu WARNING = new Menu("IPDIRECTOR_MENU_WARNING", "Warning");
			/// <summary>IpDirector Error Message</summary>
			public static Menu ERROR = new Menu("IPDIRECTOR_MENU_ERROR", "Error");
			/// <summary>IpDirector My Copy/Move</summary>
			public static Menu MYCOPYMOVE = new Menu("IPDIRECTOR_MENU_MYCOPYMOVE","My Copy/Move");
			/// <summary>IpDirector All Copy/Move</summary>
			public static Menu ALLCOPYMOVE = new Menu("IPDIRECTOR_MENU_ALLCOPYMOVE","All Copy/Move");
			/// <summary>IpDirector My Job History</summary>
			public static Menu MYHISTORY = new Menu("IPDIRECTOR_MENU_MYHISTORY","My History");
			/// <summary>IpDirector All Job History</summary>
			public static Menu ALLHISTORY = new Menu("IPDIRECTOR_MENU_ALLHISTORY","All History");
			/// <summary>IpDirector Inprogress Status Text</summary>
			public static Menu INPROGRESS = new Menu("IPDIRECTOR_MENU_INPROGRESS"," IN PROGRESS ");
			/// <summary>IpDirector Finished Status Text</summary>
			public static Menu FINISHED = new Menu("IPDIRECTOR_MENU_FINISHED"," FINISHED ");
			/// <summary>IpDirector User Message</summary>
			public static Menu USERSMESSAGE = new Menu("IPDIRECTOR_MENU_USERSMESSAGE","User's Message");
			/// <summary>IpDirector Copy Move Status</summary>
			public static Menu COPYMOVESTATUS = new Menu("IPDIRECTOR_MENU_COPYMOVESTATUS","Copy/Move Status");
			/// <summary>IpDirector Player</summary>
			public static Menu PLAY = new Menu("IPDIRECTOR_MENU_PLAY","PLAY");
			/// <summary>IpDirector Recorder</summary>
			public static Menu REC = new Menu("IPDIRECTOR_MENU_REC","REC");

			/// <summary>IpDirector Layout</summary>
			public static Menu LAYOUTPANEL = new Menu("IPDIRECTOR_MENU_LAYOUTPANEL","LAYOUT");

			/// <summary>IpDirector - Drag&amp;Drop options : Move with drag and Copy with ctrl+drag = WINDOWS Style</summary>
			public static Menu WINDOWSSTYLE = new Menu("IPDIRECTOR_MENU_WINDOWSSTYLE","Windows style : drag = move ; ctrl+drag = copy");
			/// <summary>IpDirector - Drag&amp;Drop options : Copy with drag and Move with ctrl+drag = GOOGLE Style</summary>
			public static Menu GOOGLESTYLE = new Menu("IPDIRECTOR_MENU_GOOGLESTYLE","Google style : drag = copy ; ctrl+drag = move");
			/// <summary>IpDirector - Drag&amp;Drop options : displayed a popup window for confirmation</summary>
			public static Menu DIALOGBOX = new Menu("IPDIRECTOR_MENU_DIALOGBOX","Confirmation : Display a popup window and ask the operator");

			/// <summary>IpDirector Shorcut Layout - Add</summary>
			public static Menu SHORCUT_LAYOUT_ADD = new Menu("IPDIRECTOR_MENU_SHORCUT_LAYOUT_ADD","Add shortcut layout tool bar");
			/// <summary>IpDirector Shorcut Layout - Rename</summary>
			public static Menu SHORCUT_LAYOUT_RENAME = new Menu("IPDIRECTOR_MENU_SHORCUT_LAYOUT_RENAME","Rename shortcut layout tool bar");
			/// <summary>IpDirector Shorcut Layout - Delete</summary>
			public static Menu SHORCUT_LAYOUT_DELETE = new Menu("IPDIRECTOR_MENU_SHORCUT_LAYOUT_DELETE","Delete shortcut layout tool bar");
			/// <summary>IpDirector Shorcut Layout - SendCopy</summary>
			public static Menu SHORCUT_SENDCOPY = new Menu("IPDIRECTOR_MENU_SHORCUT_SENDCOPY","Send copy to");
		}

		/// <summary>IpDirector error message exceptions</summary>
		[Serializable()]
		public class ErrorMsg : JallaDexDefinition{
			/// <summary>
			/// ErrorMsg holds dialog titles and licence and error texts. Its construction is also
			/// private, so the entries below are the complete set for this class.
			/// </summary>
			private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) {
			}

			/// <summary>IpDirector Error Title</summary>
			public static ErrorMsg  ERROR_TITLE = new ErrorMsg("IPDIRECTOR_ERRORMSG_ERROR_TITLE","Error");
			/// <summary>IpDirector Check Version System Error Message</summary>
			public static ErrorMsg  CHECKVERSION = new ErrorMsg("IPDIRECTOR_ERRORMSG_CHECKVERSION","Error while Checking the system. Use the CheckingVersion utility to identify the problem");
			/// <summary>IpDirector Application Active Error Message</summary>
			public static ErrorMsg  ALREADYRUNNING = new ErrorMsg("IPDIRECTOR_ERRORMSG_ALREADYRUNNING","One instance of this application is already running");
			/// <summary>IpDirector not allow to use the application</summary>
			public static ErrorMsg INVALID_LICENCE = new ErrorMsg("IPDIRECTOR_ERRORMSG_INVALID_LICENCE","You are not allowed to use the IP Director application, please contact TORBETOR.\r\nPhone : +00 0 000 00 00\r\nFax     : +00 0 000 00 01\r\ne-mail : support@vendor-support.example");
			/// <summary>IpDirector if codes expires</summary>
			public static ErrorMsg EXPIRATION_CODE = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION_CODE","The following code : - %1 - has expired, ");
			/// <summary>IpDirector if codes expires</summary>
			public static ErrorMsg EXPIRATION_CODES = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION_CODES","The following codes : - %1 - have expired, ");
			///<summary>IpDirector expiration licence</summary>
			public static ErrorMsg EXPIRATION_LICENCE = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION_LICENCE","LICENCE EXPIRATION MANAGEMENT");
			///<summary>IpDirector contact support</summary>
			public static ErrorMsg EXPIRATION_EVSCONTACT = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION_EVSCONTACT","please contact TORBETOR to request a licence extension.\r\nPhone : +00 0 000 00 00\r\nFax     : +00 0 000 00 01\r\ne-mail : support@vendor-support.example");
			///<summary>IpDirector expiration over 24h</summary>
			public static ErrorMsg EXPIRATION24H_CODES = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION24H_CODES","The following codes : - %1 - will expire within 24 hours, ");
			///<summary>IpDirector expiration over 24h</summary>
			public static ErrorMsg EXPIRATION24H_CODE = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION24H_CODE","The following code : - %1 - will expire within 24 hours, ");
			///<summary>IpDirector expiration over 2 weeks</summary>
			public static ErrorMsg EXPIRATION2WEEKS_CODES = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION2WEEKS_CODES","The following codes : - %1 - will expire within two weeks, ");
			///<summary>IpDirector expiration over 2 weeks</summary>
			public static ErrorMsg EXPIRATION2WEEKS_CODE = new ErrorMsg("IPDIRECTOR_ERRORMSG_EXPIRATION2WEEKS_CODE","The following code : - %1 - will expire within two weeks, ");
			///<summary>IpDirector Management of Licences</summary>
			public static ErrorMsg MANAGEMENT_LICENCE = new ErrorMsg("IPDIRECTOR_ERRORMSG_MANAGEMENT_LICENCE","LICENCE MANAGEMENT");
		}
	
		/// <summary>IpDirector message box exceptions</summary>
		[Serializable()]
		public partial class InfoMsg : JallaDexDefinition {
			/// <summary>
			/// InfoMsg is partial and declares no entries here. Its fields can sit in other
			/// declarations of the same partial class, and all of them share this private
			/// constructor.
			/// </summary>
			private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) {
			}
		}
	}
}
