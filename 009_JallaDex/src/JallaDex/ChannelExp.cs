/*
 * Defines the fixed set of localizable texts for the channel explorer screen. Each entry pairs a
 * resource key with an English fallback text and hands both to the JallaDexDefinition base. The
 * outer class holds captions, lock labels and confirmation questions. The nested Menu, InfoMsg and
 * ErrorMsg classes hold menu labels, information text and error text. Every entry is a public
 * static field, built when its class is first used. Since each constructor is private, no code
 * outside these classes can create more entries, so the fields form a closed list.
 */
namespace JallaDex
{
    /// <summary>
    /// SerializableAttribute is not inherited, so this class and each nested class below must carry
    /// it separately for runtime serialization to accept them.
    /// </summary>
    [System.Serializable]
    public class ChannelExp : JallaDexDefinition
    {
        /// <summary>
        /// Passes the key and fallback text straight to the base. Because it is private, only code
        /// inside ChannelExp, including its nested classes, can create a ChannelExp.
        /// </summary>
        private ChannelExp(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

        /// <summary>
        /// Keys here all start with CHANNELEXPLORER_, and the nested classes add MENU_, INFOMSG_ or
        /// ERRORMSG_ after it. This keeps them apart from other screens' keys, such as the
        /// DICTIONARY_ ones.
        /// </summary>
        public static ChannelExp CAPTION              = new ChannelExp("CHANNELEXPLORER_CAPTION", "Channel Explorer");
        public static ChannelExp DEFREC_HELP          = new ChannelExp("CHANNELEXPLORER_DEFREC_HELP", "Please select the default recorder in the list below");

        public static ChannelExp PLAYER               = new ChannelExp("CHANNELEXPLORER_PLAYER", "Player: ");
        public static ChannelExp PLAYERDEFAULT        = new ChannelExp("CHANNELEXPLORER_PLAYERDEFAULT", "Player default recorder");

        /// <summary>
        /// The fallback holds a %1 token where the machine name goes, so a translation under this
        /// key should keep that token. This text and the next start with a space, so they read
        /// right only when joined after other text.
        /// </summary>
        public static ChannelExp LOCKBY               = new ChannelExp("CHANNELEXPLORER_LOCKBY", " [LOCKED by mach:%1]");
        public static ChannelExp LOCKBYME             = new ChannelExp("CHANNELEXPLORER_LOCKBYME", " [LOCKED by me]");

        /// <summary>
        /// Also starts with a space, like the lock labels above, so it is shaped to follow other
        /// text rather than stand alone.
        /// </summary>
        public static ChannelExp DEFAULT_PLAYER       = new ChannelExp("CHANNELEXPLORER_DEFAULT_PLAYER", " - Default");

        /// <summary>
        /// These four texts end with a space, leaving room for text joined after them. The VTR pair
        /// mirrors the plain channel pair word for word apart from "VTR".
        /// </summary>
        public static ChannelExp LOCK_CHANNEL         = new ChannelExp("CHANNELEXPLORER_LOCK_CHANNEL", "Lock channel ");    
        public static ChannelExp UNLOCK_CHANNEL       = new ChannelExp("CHANNELEXPLORER_UNLOCK_CHANNEL", "Unlock channel ");    
        public static ChannelExp LOCK_VTRCHANNEL      = new ChannelExp("CHANNELEXPLORER_LOCK_VTRCHANNEL", "Lock VTR channel ");    
        public static ChannelExp UNLOCK_VTRCHANNEL    = new ChannelExp("CHANNELEXPLORER_UNLOCK_VTRCHANNEL", "Unlock VTR channel ");

        /// <summary>
        /// The four questions form two pairs, lock and unlock, each for a plain channel and for a
        /// VTR channel. Each is phrased for a yes or no answer.
        /// </summary>
        public static ChannelExp CHANLOCKED_ANSWER    = new ChannelExp("CHANNELEXPLORER_CHANLOCKED_ANSWER", "This channel was locked on another workstation. If you lock it, the other workstation won't be able to control the channel. Are you sure?");
        public static ChannelExp CHANUNLOCK_ANSWER    = new ChannelExp("CHANNELEXPLORER_CHANUNLOCK_ANSWER", "This channel was locked on another workstation. Are you sure you want to unlock this channel?");
        public static ChannelExp CHANVTRLOCKED_ANSWER = new ChannelExp("CHANNELEXPLORER_CHANVTRLOCKED_ANSWER", "This VTR channel was locked on another workstation. If you lock it, the other workstation won't be able to control the VTR channel. Are you sure?");
        public static ChannelExp CHANVTRUNLOCK_ANSWER = new ChannelExp("CHANNELEXPLORER_CHANVTRUNLOCK_ANSWER", "This VTR channel was locked on another workstation. Are you sure you want to unlock this VTR channel?");

        /// <summary>
        /// Menu is a separate type from ChannelExp although both derive from the same base, so a
        /// menu label cannot be passed where a ChannelExp entry is expected.
        /// </summary>
        [System.Serializable]
        public class Menu : JallaDexDefinition
        {
            /// <summary>
            /// Private like the outer constructor, so menu entries can only be made inside this
            /// class or its enclosing class.
            /// </summary>
            private Menu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            /// <summary>
            /// OPENWITH comes first, followed by five application labels listed in the same block.
            /// </summary>
            public static Menu  OPENWITH              = new Menu("CHANNELEXPLORER_MENU_OPENWITH", "Open With");
            public static Menu  VDR                   = new Menu("CHANNELEXPLORER_MENU_VDR", "VDR");
            public static Menu  MULTICAM              = new Menu("CHANNELEXPLORER_MENU_MULTICAM", "Multicam");
            public static Menu  PLAYLIST              = new Menu("CHANNELEXPLORER_MENU_PLAYLIST", "Play-List");
            public static Menu  RECLIST               = new Menu("CHANNELEXPLORER_MENU_RECLIST", "Rec-List");
            public static Menu  EDITING               = new Menu("CHANNELEXPLORER_MENU_EDITING", "Editing");
            
            /// <summary>
            /// CHANNELCONFIG is followed by the four configuration names that come after it.
            /// </summary>
            public static Menu  CHANNELCONFIG         = new Menu("CHANNELEXPLORER_MENU_CHANNELCONFIG", "Channel Configuration");
            public static Menu  FILLKEY               = new Menu("CHANNELEXPLORER_MENU_FILLKEY", "Fill  Key");
            public static Menu  PGMPRV                = new Menu("CHANNELEXPLORER_MENU_PGMPRV", "Pgm/Prv");
            public static Menu  RECORDERPLAYER        = new Menu("CHANNELEXPLORER_MENU_RECORDERPLAYER", "Rec (XT) - Play (VTR)");
            public static Menu  NORMAL                = new Menu("CHANNELEXPLORER_MENU_NORMAL", "Normal");
            
            /// <summary>
            /// Paired labels for the two opposite actions; the ErrorMsg entries below cover a
            /// failed synchronization.
            /// </summary>
            public static Menu  SYNC                  = new Menu("CHANNELEXPLORER_MENU_SYNC", "Synchronize");
            public static Menu  UNSYNC                = new Menu("CHANNELEXPLORER_MENU_UNSYNC", "Un-synchronize");
            
            public static Menu  LOCK                  = new Menu("CHANNELEXPLORER_MENU_LOCK", "Lock");
            public static Menu  UNLOCK                = new Menu("CHANNELEXPLORER_MENU_UNLOCK", "UnLock");
            
            public static Menu  VIEW                  = new Menu("CHANNELEXPLORER_MENU_VIEW", "View");
            public static Menu  COLUMNS               = new Menu("CHANNELEXPLORER_MENU_COLUMNS", "Columns");
         
            /// <summary>
            /// NAME through XTCONFIG form one block of short labels naming properties of a channel.
            /// </summary>
            public static Menu  NAME                  = new Menu("CHANNELEXPLORER_MENU_NAME", "Name");
            public static Menu  XT                    = new Menu("CHANNELEXPLORER_MENU_XT", "XT Machine");
            public static Menu  LOCKEDSTATUS          = new Menu("CHANNELEXPLORER_MENU_LOCKEDSTATUS", "Locked Status");
            public static Menu  OPENABLE              = new Menu("CHANNELEXPLORER_MENU_OPENABLE", "Openable");
            public static Menu  IPRCONTROL            = new Menu("CHANNELEXPLORER_MENU_IPRCONTROL", "IPR Control");
            public static Menu  RECORDSTREAM          = new Menu("CHANNELEXPLORER_MENU_RECORDSTREAM", "Record Stream");
            public static Menu  SYNCGROUP             = new Menu("CHANNELEXPLORER_MENU_SYNCGROUP", "Sync'd Group");
            public static Menu  PRIMARYCONTROLER       = new Menu("CHANNELEXPLORER_MENU_PRIMARYCONTROLER", "Primary Controler");
            public static Menu  SECONDARYCONTROLER     = new Menu("CHANNELEXPLORER_MENU_SECONDARYCONTROLER", "Secondary Controler");
            public static Menu  APPLICATION           = new Menu("CHANNELEXPLORER_MENU_APPLICATION", "Application");
            public static Menu  TYPE                  = new Menu("CHANNELEXPLORER_MENU_TYPE", "Type");
            public static Menu  VIDEO_IO              = new Menu("CHANNELEXPLORER_MENU_VIDEO_IO", "Video I/O");
            public static Menu  AUDIO_IO              = new Menu("CHANNELEXPLORER_MENU_AUDIO_IO", "Audio I/O");
            public static Menu  CONFIG                = new Menu("CHANNELEXPLORER_MENU_CONFIG", "Configuration");
            public static Menu  GROUPDISPLAY          = new Menu("CHANNELEXPLORER_MENU_GROUPDISPLAY", "Group Display");
            public static Menu  XTCONFIG              = new Menu("CHANNELEXPLORER_MENU_XTCONFIG", "XT Configurator");

            public static Menu  HIDE                  = new Menu("CHANNELEXPLORER_MENU_HIDE", "Hide");

            public static Menu  OPENCTRLPANEL         = new Menu("CHANNELEXPLORER_MENU_OPENCTRLPANEL", "Open Control Panel");
            public static Menu  OPENRECORDERPANEL     = new Menu("CHANNELEXPLORER_MENU_OPENRECORDERPANEL", "Open Recorder Panel");
            public static Menu  OPENVTRPANEL          = new Menu("CHANNELEXPLORER_MENU_OPENVTRPANEL", "Open VTR Control Panel");
            public static Menu  OPENINGEST            = new Menu("CHANNELEXPLORER_MENU_OPENINGEST", "Open Ingest Scheduler (new ingest)");
            public static Menu  DEFAULTRECORDER       = new Menu("CHANNELEXPLORER_MENU_DEFAULTRECORDER", "Default Recorder...");

            public static Menu  TRAINNAME             = new Menu("CHANNELEXPLORER_MENU_TRAINNAME", "Train Name");      

            public static Menu  SETDEFAULTPLAYER      = new Menu("CHANNELEXPLORER_MENU_SETDEFAULTPLAYER", "Set as Default Player");  
        }

        /// <summary>
        /// Holds a single entry, kept in its own type so information text stays separate from menu
        /// and error text.
        /// </summary>
        [System.Serializable]
        public class InfoMsg : JallaDexDefinition
        {
            private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            public static InfoMsg KWFILES                = new InfoMsg("CHANNELEXPLORER_INFOMSG_KWFILES", "Keyword files");      
        }

        /// <summary>
        /// SYNCERROR_TITLE is the caption and SYNCERROR the body of one message.
        /// SYNCERROR_REC_WITH_PLAY covers a second case: a recorder ganged with a player.
        /// </summary>
        [System.Serializable]
        public class ErrorMsg : JallaDexDefinition
        {
            private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString){}

            public static ErrorMsg SYNCERROR            = new ErrorMsg("CHANNELEXPLORER_ERRORMSG_SYNCERROR", "The channels to gang are already synchronized, but in different groups. Ungang them before creating new associations");  
            public static ErrorMsg SYNCERROR_TITLE      = new ErrorMsg("CHANNELEXPLORER_ERRORMSG_SYNCERROR_TITLE", "Synchronisation error");      
            public static ErrorMsg SYNCERROR_REC_WITH_PLAY = new ErrorMsg("CHANNELEXPLORER_ERRORMSG_SYNCERROR_REC_WITH_PLAY", "A recorder channel can not be ganged with a player channel");  
        }
    }
}
