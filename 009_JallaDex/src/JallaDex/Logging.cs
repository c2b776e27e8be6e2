/*
 * Holds the interface texts for the logging screens as fixed, named instances of
 * JallaDexDefinition subclasses. Each public static field pairs an identifier string with a
 * default text and passes both to the base constructor. The nested classes Export (with its own
 * ErrorMsg), Menu, InfoMsg, ErrorMsg and Print keep their entries under separate types, and
 * Logging itself holds the rest. None of these classes has methods or instance state of its own:
 * callers reach an entry through its qualified field name, such as Logging.Export.XMLFILE. Each
 * nested type has its own static initialization, so using one group's field builds that group's
 * instances without building the others.
 */
using System;

namespace JallaDex
{
    /// <summary>
    /// SerializableAttribute is not inherited by derived or nested types, so Logging and each
    /// nested class carry their own copy, and removing one affects only that type. Static fields
    /// are never part of serialized instance state, so the named entries below are not written out
    /// as a set.
    /// </summary>
    [ Serializable ]
    public class Logging : JallaDexDefinition
    {
        /// <summary>
        /// Groups the texts used around exporting log sheets and export profiles. Its instances are
        /// a separate type from Logging's, even though both derive from JallaDexDefinition. Its
        /// static fields are set up no later than the first access to one of them, independently of
        /// the outer class.
        /// </summary>
        [ Serializable ]
        public class Export : JallaDexDefinition
        {
            /// <summary>
            /// Inside Export, the bare name ErrorMsg resolves to this nested type and hides
            /// Logging.ErrorMsg, so code in Export that wants the outer messages has to write
            /// Logging.ErrorMsg. The two types share only the base class, and their ERROR entries
            /// carry different identifiers.
            /// </summary>
            [ Serializable ]
            public class ErrorMsg : JallaDexDefinition
            {
                /// <summary>
                /// With no access modifier this constructor is private, so only code inside
                /// ErrorMsg can create instances. Here that is only the field initializers below,
                /// which fixes the export error entries to the listed fields. Both arguments go to
                /// the base unchanged.
                /// </summary>
                ErrorMsg ( string _ID_Rsx, string _DefaultString )
                    : base ( _ID_Rsx, _DefaultString )
                { }
                /// <summary>
                /// The identifier comes first and the default text second. Swapping them would
                /// still compile, since both are strings, so the order has to be checked by eye
                /// when adding entries.
                /// </summary>
                public static ErrorMsg ERROR                    = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_ERROR"                    , "Error" );
                public static ErrorMsg BADFILENAME              = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_BADFILENAME"              , "Bad File Name" );
                /// <summary>
                /// The text states a rule that two file names must differ. No member of this class
                /// compares file names, so the check is made wherever the entry is used.
                /// </summary>
                public static ErrorMsg PROFILEANDLSEQUAL        = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFILEANDLSEQUAL"        , "Logsheet filename and profile filename must be different" );
                public static ErrorMsg CHOOSEOTHERDIR           = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_CHOOSEOTHERDIR"           , "Choose another directory or filename" );
                public static ErrorMsg EXPORTPROF               = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_EXPORTPROF"               , "Export profile" );
                public static ErrorMsg EXPORTLOGPROF            = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_EXPORTLOGPROF"            , "Would you like to export the logging profile.  Without the profile, the log sheet can not be imported in another system..." );
                /// <summary>
                /// PROFILENOTSAVE and PROFILENOTSAVE_TITLE, like PROFILESAVE and PROFILESAVE_TITLE
                /// below, are separate entries with separate keys. They are paired only by name, so
                /// renaming one key leaves its partner as it is.
                /// </summary>
                public static ErrorMsg PROFILENOTSAVE           = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFILENOTSAVE"           , "The profile has not been saved" );
                public static ErrorMsg PROFILENOTSAVE_TITLE     = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFILENOTSAVE_TITLE"     , "Profile not saved" );
                public static ErrorMsg PROFILESAVE_TITLE        = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFILESAVE_TITLE"        , "Profil saved" );
                public static ErrorMsg PROFILESAVE              = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFILESAVE"              , "The profile has been successfully saved" );
                /// <summary>
                /// The %1 in the default text stays as written, because no member here replaces it;
                /// the value between the apostrophes has to be put in by the code using the entry.
                /// If that value were Daily, the end of the text would read 'Daily'.
                /// </summary>
                public static ErrorMsg DELETEPROF               = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_DELETEPROF"               , "Do you sure to want to delete the profile called '%1'" );
                public static ErrorMsg DELETEPROF_TITLE         = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_DELETEPROF_TITLE"         , "Delete profile" );
                /// <summary>
                /// PROFEXISTS and PROFEXISTS_TITLE use the same message and title naming. Only the
                /// message has a %1 marker, so only it needs a value supplied. Its second sentence
                /// follows the quoted name.
                /// </summary>
                public static ErrorMsg PROFEXISTS               = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFEXISTS"               , "The profile '%1' already exists.  Please choose another.");
                public static ErrorMsg PROFEXISTS_TITLE         = new ErrorMsg ( "LOGGING_EXPORT_ERRORMSG_PROFEXISTS_TITLE"         , "Profile existing" );

            }
            /// <summary>
            /// Private, as in the nested ErrorMsg. Export entries exist only as the static fields
            /// below, each built once when Export's statics are initialized.
            /// </summary>
            Export ( string _ID_Rsx, string _DefaultString ) : base ( _ID_Rsx, _DefaultString ) {}
            /// <summary>
            /// XMLFILE and LEGACY_XMLFILE are two entries whose default texts both begin with
            /// 'LogSheet file'. Only the key and the bracketed part of the text tell them apart.
            /// </summary>
            public static Export XMLFILE                = new Export ( "LOGGING_EXPORT_XMLFILE"                , "LogSheet file" );
            public static Export LEGACY_XMLFILE         = new Export ( "LOGGING_EXPORT_LEGACY_XMLFILE"         , "LogSheet file (legacy Xml format)" );
            public static Export CSVFILE                = new Export ( "LOGGING_EXPORT_CSVFILE"                , "CSV file" );
            public static Export HTMLFILE               = new Export ( "LOGGING_EXPORT_HTMLFILE"               , "HTML file" );
            public static Export EXPORTLS               = new Export ( "LOGGING_EXPORT_EXPORTLS"               , "Export a log sheet" );
            /// <summary>
            /// LSFIELDSREPEATED and LSFIELDSNOTREPEATED word two alternative layouts for the log
            /// sheet fields. Nothing in this class links them as a choice; each is a plain entry.
            /// </summary>
            public static Export LSFIELDSREPEATED       = new Export ( "LOGGING_EXPORT_LSFIELDSREPEATED"       , "log sheet fields repeated for every log" );
            public static Export LSFIELDSNOTREPEATED    = new Export ( "LOGGING_EXPORT_LSFIELDSNOTREPEATED"    , "log sheet fields only appears in the header of the file" );
            public static Export CHOOSECOLUMNS          = new Export ( "LOGGING_EXPORT_CHOOSECOLUMNS"          , "Choose columns to export" );
            public static Export LSFIELDS               = new Export ( "LOGGING_EXPORT_LSFIELDS"               , "log sheet fields" );
            /// <summary>
            /// The field is named EVENTNAME, while its key and text speak of a log sheet name. Code
            /// refers to the entry by the field name, so renaming the field does not change the key
            /// that is passed to the base.
            /// </summary>
            public static Export EVENTNAME              = new Export ( "LOGGING_EXPORT_EVENTNAME"              , "Log sheet name" );
            public static Export LSDESCRIPTION          = new Export ( "LOGGING_EXPORT_LSDESCRIPTION"          , "Log sheet description" );
            public static Export LSDATE                 = new Export ( "LOGGING_EXPORT_LSDATE"                 , "Log sheet date" );
            public static Export LOGDESCRIPTION         = new Export ( "LOGGING_EXPORT_LOGDESCRIPTION"         , "Log description" );
            public static Export LOGDATE                = new Export ( "LOGGING_EXPORT_LOGDATE"                , "Log date" );
            public static Export LSKW                   = new Export ( "LOGGING_EXPORT_LSKW"                   , "Log sheet keywords" );
            public static Export LSRELEVANTREC          = new Export ( "LOGGING_EXPORT_LSRELEVANTREC"          , "Log sheet relevant recorder" );
            public static Export LFIELDS                = new Export ( "LOGGING_EXPORT_LFIELDS"                , "log fields" );
            /// <summary>
            /// TC, TCOUT and DURATION hold only column labels. The TCOUT and DURATION texts explain
            /// how those values relate to each other, but no timecode is read or subtracted here.
            /// </summary>
            public static Export TC                     = new Export ( "LOGGING_EXPORT_TC"                     , "T/C" );
            public static Export TCOUT                  = new Export ( "LOGGING_EXPORT_TCOUT"                  , "T/C OUT : the T/C of the next log" );
            public static Export DURATION               = new Export ( "LOGGING_EXPORT_DURATION"               , "Duration : T/C OUT - T/C" );
            public static Export INTEREST               = new Export ( "LOGGING_EXPORT_INTEREST"               , "Interest Level" );
            public static Export MANUALKW               = new Export ( "LOGGING_EXPORT_MANUALKW"               , "Manual Keywords" );
            public static Export PARTICIPANTKW          = new Export ( "LOGGING_EXPORT_PARTICIPANTKW"          , "Participant Keywords" );
            public static Export ASSOCIATEDCLIPS        = new Export ( "LOGGING_EXPORT_ASSOCIATEDCLIPS"        , "Associated clips" );
            public static Export TAPEID                 = new Export ( "LOGGING_EXPORT_TAPEID"                 , "Tape ID" );
            public static Export NOT_USED               = new Export ( "LOGGING_EXPORT_NOT_USED"               , "Not Used" );
            /// <summary>
            /// USERFIELDX and AUTOKWX put a %1 marker right after '#'. This class does not fill it.
            /// If the using code replaced %1 with 3, the labels would read 'User Field #3' and
            /// 'Automatic Keyword #3'.
            /// </summary>
            public static Export USERFIELDX             = new Export ( "LOGGING_EXPORT_USERFIELDX"             , "User Field #%1" );
            public static Export AUTOKWX                = new Export ( "LOGGING_EXPORT_AUTOKWX"                , "Automatic Keyword #%1" );
            /// <summary>
            /// The trailing ' ...' is part of the text. Print.PRINT_NEW_PAGE_FOR uses the same
            /// ending under its own key, so changing one does not change the other.
            /// </summary>
            public static Export NEWFILEFOREACH         = new Export ( "LOGGING_EXPORT_NEWFILEFOREACH"         , "New file for each ..." );
            public static Export GROUPFIELD             = new Export ( "LOGGING_EXPORT_GROUPFIELD"             , "Group field" );
            /// <summary>
            /// The entries from SAVE to PROFILENAME deal with export profiles. CHOOSEPROFILE keeps
            /// a space before its colon as part of the default text.
            /// </summary>
            public static Export SAVE                   = new Export ( "LOGGING_EXPORT_SAVE"                   , "Save export profile" );
            public static Export CHOOSEPROFILE          = new Export ( "LOGGING_EXPORT_CHOOSEPROFILE"          , "Choose csv profile :" );
            public static Export SELECT                 = new Export ( "LOGGING_EXPORT_SELECT"                 , "Select" );
            public static Export DELETE                 = new Export ( "LOGGING_EXPORT_DELETE"                 , "Delete" );
            public static Export CSVPROFILE             = new Export ( "LOGGING_EXPORT_CSVPROFILE"             , "Csv Profile" );
            /// <summary>
            /// This key is LOGGING_ENTERPROFILENAME, without the EXPORT segment that most keys in
            /// Export carry. The base receives it exactly as written, so changing it to match the
            /// others changes the value for every user of the entry. The text ends with a space
            /// after the colon.
            /// </summary>
            public static Export ENTERPROFILENAME       = new Export ( "LOGGING_ENTERPROFILENAME"              , "Enter the profile name : " );
            public static Export PROFILENAME           = new Export ( "LOGGING_EXPORT_PROFILENAME"            , "Profile Name" );
        }
        /// <summary>
        /// Holds menu captions and their tooltips. Because the constructor is private, a parameter
        /// typed Menu can only receive one of these fields or null, while a JallaDexDefinition
        /// parameter accepts entries from every group.
        /// </summary>
        [ Serializable ]
        public class Menu : JallaDexDefinition
        {
            /// <summary>
            /// Private. Menu entries are exactly the static fields below, built when Menu's statics
            /// are initialized.
            /// </summary>
            Menu ( string _ID_Rsx, string _DefaultString )
                : base ( _ID_Rsx, _DefaultString )
            { }
            public static Menu FILE                     = new Menu ( "LOGGING_MENU_FILE"                       , "File" );
            public static Menu NEWLOGSHEET              = new Menu ( "LOGGING_MENU_NEWLOGSHEET"                , "New Log Sheet..." );
            public static Menu CLOSELOGSHEET            = new Menu ( "LOGGING_MENU_CLOSELOGSHEET"              , "Close Log Sheet" );
            /// <summary>
            /// Entries ending in _TOOLTIP sit next to the caption they describe but have their own
            /// keys. The suffix is only a naming habit; nothing in the code links a caption to its
            /// tooltip.
            /// </summary>
            public static Menu NEWLOGSHEET_TOOLTIP      = new Menu ( "LOGGING_MENU_NEWLOGSHEET_TOOLTIP"        , "Create a new log sheet with the log sheet wizard." );
            public static Menu OPENLOGSHEET             = new Menu ( "LOGGING_MENU_OPENLOGSHEET"               , "Open log sheet..." );
            public static Menu OPENLOGSHEET_TOOLTIP     = new Menu ( "LOGGING_MENU_OPENLOGSHEET_TOOLTIP"       , "Open an existing log sheet" );
            /// <summary>
            /// The texts of EXPORTLOGSHEET ('Current log sheet...') and IMPORTLOGSHEET ('A log
            /// sheet...') read as continuations of a parent caption such as EXPORTMENU or
            /// IMPORTMENU. Any nesting of menus is built outside this class.
            /// </summary>
            public static Menu EXPORTLOGSHEET           = new Menu ( "LOGGING_MENU_EXPORTLOGSHEET"             , "Current log sheet..." );
            public static Menu PROPERTIES               = new Menu ( "LOGGING_MENU_PROPERTIES"                 , "Properties..." );
            public static Menu PROPERTIES_TOOLTIP       = new Menu ( "LOGGING_MENU_PROPERTIES_TOOLTIP"         , "Modify the log sheet parameters" );
            public static Menu IMPORTLOGSHEET           = new Menu ( "LOGGING_MENU_IMPORTLOGSHEET"             , "A log sheet..." );
            public static Menu IMPORT_TOOLTIP           = new Menu ( "LOGGING_MENU_IMPORT_TOOLTIP"             , "Import a log sheet from a file." );
            public static Menu IMPORT                   = new Menu ( "LOGGING_MENU_IMPORT"                     , "Import..." );
            /// <summary>
            /// EXPORT and EXPORTMENU have the same default text, 'Export', under different keys.
            /// They stay separate entries, so changing the text of one leaves the other unchanged.
            /// </summary>
            public static Menu EXPORT                   = new Menu ( "LOGGING_MENU_EXPORT"                     , "Export" );
            public static Menu EXPORT_TOOLTIP           = new Menu ( "LOGGING_MENU_EXPORT_TOOLTIP"             , "Export the log sheet to a file" );
            public static Menu IMPORT_LOGPROF           = new Menu ( "LOGGING_MENU_IMPORT_LOGPROF"             , "A logging profile..." );
            public static Menu EXPORT_LOGPROF           = new Menu ( "LOGGING_MENU_EXPORT_LOGPROF"             , "Current logging profile...");
            /// <summary>
            /// Here the key puts TOOLTIP before LOGPROF, the reverse of the field name. It differs
            /// from IMPORT_TOOLTIP's key only by that ending, so the two are distinct strings and
            /// the base receives them as written.
            /// </summary>
            public static Menu IMPORT_LOGPROF_TOOLTIP   = new Menu ( "LOGGING_MENU_IMPORT_TOOLTIP_LOGPROF"     , "Import a logging profile from a XML file." );
            public static Menu IMPORTMENU               = new Menu ( "LOGGING_MENU_IMPORTMENU"                 , "Import" );
            public static Menu EXPORTMENU               = new Menu ( "LOGGING_MENU_EXPORTMENU"                 , "Export" );
            /// <summary>
            /// LINKTOPCTIMECODE keeps its capitals and trailing ellipsis as plain characters of the
            /// text. This class does not process them.
            /// </summary>
            public static Menu LINKTOPCTIMECODE         = new Menu ( "LOGGING_MENU_LINKTOPCTIMECODE"           , "LINK TO PC Timecode..." );
            public static Menu DISPLAY_PM_COVERAGE      = new Menu ( "LOGGING_MENU_DISPLAY_PM_COVERAGE"        , "Display PM Coverage..." );
            public static Menu PROTECT_ALL              = new Menu ( "LOGGING_MENU_PROTECT_ALL"                , "Protect All..." );
            public static Menu RECREATE_ALL_THUMBNAILS  = new Menu ( "LOGGING_MENU_RECREATE_ALL_THUMBNAILS"    , "Recreate All Thumbnails" );
            public static Menu ENTER_TC_OFFSET          = new Menu ( "LOGGING_MENU_ENTER_TC_OFFSET"            , "Enter T/C Offset..." );
            public static Menu PRINT                    = new Menu ( "LOGGING_MENU_PRINT"                      , "Print..." );
            public static Menu PRINT_TOOLTIP            = new Menu ( "LOGGING_MENU_PRINT_TOOLTIP"              , "Print the log sheet" );
            public static Menu TOOLS                    = new Menu ( "LOGGING_MENU_TOOLS"                      , "Tools" );
            public static Menu DEFINERULE               = new Menu ( "LOGGING_MENU_DEFINERULE"                 , "Define clip association rule..." );
            public static Menu DEFINERULE_TOOLTIP       = new Menu ( "LOGGING_MENU_DEFINERULE_TOOLTIP"         , "Define the parameters necessary to build the clip association rule to a log" );
            public static Menu BACKUP                   = new Menu ( "LOGGING_MENU_BACKUP"                     , "Protect all media associated to logs" );
            public static Menu ORGANIZE                 = new Menu ( "LOGGING_MENU_ORGANIZE"                   , "Organize..." );
            public static Menu ORGANIZE_TOOLTIP         = new Menu ( "LOGGING_MENU_ORGANIZE_TOOLTIP"           , "Open the logger grid columns organizer window" );
            public static Menu MONITORING               = new Menu ( "LOGGING_MENU_MONITORING"                 , "Monitoring" );
            /// <summary>
            /// The default text of AVSP does not repeat the field name. Code names the entry by its
            /// field, so the field name and the text can change independently.
            /// </summary>
            public static Menu AVSP                     = new Menu ( "LOGGING_MENU_AVSP"                       , "IPDP..." );
            public static Menu STATUSPOLLING            = new Menu ( "LOGGING_MENU_STATUSPOLLING"              , "Status Polling..." );
            public static Menu DB                       = new Menu ( "LOGGING_MENU_DB"                         , "Database..." );
            public static Menu STATEMACHINE             = new Menu ( "LOGGING_MENU_STATEMACHINE"               , "State machine..." );
            public static Menu GRID                     = new Menu ( "LOGGING_MENU_GRID"                       , "Grid..." );
            public static Menu REFRESHGRID              = new Menu ( "LOGGING_MENU_REFRESHGRID"                , "Refresh Grid" );
            public static Menu EDIT                     = new Menu ( "LOGGING_MENU_EDIT"                       , "Edit" );
            public static Menu VIEWANDEDIT              = new Menu ( "LOGGING_MENU_VIEWANDEDIT"                , "View and Edit" );
            public static Menu VIEW                     = new Menu ( "LOGGING_MENU_VIEW"                       , "View" );
            public static Menu DELETE                   = new Menu ( "LOGGING_MENU_DELETE"                     , "Delete" );
            public static Menu SEND_TO_ARCHIVE          = new Menu ( "LOGGING_MENU_SEND_TO_ARCHIVE"            , "Send to archive" );
            public static Menu SYNCHRONIZE_WITH_PREVIEW = new Menu ( "LOGGING_MENU_SYNCHRONIZE_WITH_PREVIEW"   , "Synchronise this log with the image loaded on the player" );
            public static Menu GRAB_THUMBNAIL           = new Menu ( "LOGGING_MENU_GRAB_THUMBNAIL"             , "Grab Thumbnail On Recorder" );
            public static Menu PROTECT_LOGS             = new Menu ( "LOGGING_MENU_PROTECT_LOGS"               , "Protect Selected Logs" );
            /// <summary>
            /// REACTIVATE_LOGSHEET and DEACTIVATE_LOGSHEET are independent entries. Which one
            /// applies is decided where they are used, and InfoMsg.CONFIRM_DEACTIVATION holds a
            /// confirmation text for de-activating.
            /// </summary>
            public static Menu REACTIVATE_LOGSHEET      = new Menu ( "LOGGING_MENU_REACTIVATE_LOGSHEET"        , "Re-Activate Logsheet" );
            public static Menu DEACTIVATE_LOGSHEET      = new Menu ( "LOGGING_MENU_DEACTIVATE_LOGSHEET"        , "De-Activate Logsheet" );
        }
        /// <summary>
        /// Holds question and information texts. Like the other groups it only defines entries and
        /// leaves formatting and display to the code that uses them.
        /// </summary>
        [ Serializable ]
        public class InfoMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private. InfoMsg entries are only the static fields below.
            /// </summary>
            InfoMsg ( string _ID_Rsx, string _DefaultString )
                : base ( _ID_Rsx, _DefaultString )
            { }
            /// <summary>
            /// DELETESELLOG is the wording for one log, and DELETESELLOGS is the wording for
            /// several, with a %1 count. Nothing here chooses between them. With %1 replaced by 4,
            /// the plural text would ask about 'the 4 selected logs'.
            /// </summary>
            public static InfoMsg DELETESELLOG                                  = new InfoMsg ( "LOGGING_INFOMSG_DELETESELLOG"                      , "Are you sure you want to delete the selected log ?" );
            public static InfoMsg DELETESELLOGS                                 = new InfoMsg ( "LOGGING_INFOMSG_DELETESELLOGS"                     , "Are you sure you want to delete the %1 selected logs ?" );
            /// <summary>
            /// The key repeats the field's spelling TITILE. The text starts with ' - ', and that
            /// leading space and dash are part of the string handed to the base.
            /// </summary>
            public static InfoMsg DELETELOG_TITILE                              = new InfoMsg ( "LOGGING_INFOMSG_DELETELOG_TITILE"                  , " - Delete logs" );
            /// <summary>
            /// The CHOOSE_VIDEO_FORMAT entries give a title, a question and one text per standard.
            /// NTSC and PAL are the only two standards named in this class.
            /// </summary>
            public static InfoMsg CHOOSE_VIDEO_FORMAT_TITLE                     = new InfoMsg ( "LOGGING_INFOMSG_CHOOSE_VIDEO_FORMAT_TITLE"         , "IP Logger off-line - Choose video format" );
            public static InfoMsg CHOOSE_VIDEO_FORMAT                           = new InfoMsg ( "LOGGING_INFOMSG_CHOOSE_VIDEO_FORMAT"               , "What kind of video standard would you like to use for the log sheet?" );
            public static InfoMsg CHOOSE_VIDEO_FORMAT_NTSC                      = new InfoMsg ( "LOGGING_INFOMSG_CHOOSE_VIDEO_FORMAT_NTSC"          , "NTSC" );
            public static InfoMsg CHOOSE_VIDEO_FORMAT_PAL                       = new InfoMsg ( "LOGGING_INFOMSG_CHOOSE_VIDEO_FORMAT_PAL"           , "PAL" );
            public static InfoMsg ASSOCIATE_CLIPS_TITLE                         = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATE_CLIPS_TITLE"             , "Associate clips to a log sheet" );
            /// <summary>
            /// ASSOCIATE_CLIPS_PROTECT_MEDIA and ASSOCIATE_CLIPS_ASSOCIATE_CLIPS name the two kinds
            /// of association that the message asks about. PROTECT_MEDIA and PROTECT_CLIP below
            /// give the same two kinds as phrases starting with 'as'.
            /// </summary>
            public static InfoMsg ASSOCIATE_CLIPS_MESSAGE                       = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATE_CLIPS_MESSAGE"           , "Do you want to associate this clip as Protect Media?" );
            public static InfoMsg ASSOCIATE_CLIPS_PROTECT_MEDIA                 = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATE_CLIPS_PROTECT_MEDIA"     , "Protect media" );
            public static InfoMsg ASSOCIATE_CLIPS_ASSOCIATE_CLIPS               = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATE_CLIPS_ASSOCIATE_CLIPS"   , "Associated clip" );
            public static InfoMsg ASSOCIATION_CLIP_AS_PM                        = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATION_CLIP_AS_PM"            , "Associate a clip as a protect media" );
            /// <summary>
            /// Here %1 is a clip name shown between apostrophes, inside a question.
            /// ErrorMsg.CLIP_ASSOCIATION_FAILED_ALREADY_PM words a refusal for the same situation
            /// and has no marker.
            /// </summary>
            public static InfoMsg ASSOCIATION_CLIP_AS_PM_MESSAGE                = new InfoMsg ( "LOGGING_INFOMSG_ASSOCIATION_CLIP_AS_PM_MESSAGE"    , "A protect media already exists for this source feed. It is the clip '%1'. Would you like to replace it?" );
            public static InfoMsg PROTECT_MEDIA                                 = new InfoMsg ( "LOGGING_INFOMSG_PROTECT_MEDIA"                     , "as Protect Media" );
            public static InfoMsg PROTECT_CLIP                                  = new InfoMsg ( "LOGGING_INFOMSG_PROTECT_CLIP"                      , "as Associated Clip" );
            public static InfoMsg REC_NOT_FOUND                                 = new InfoMsg ( "LOGGING_INFOMSG_REC_NOT_FOUND"                     , "Recorder not found" );
            /// <summary>
            /// The \r\n escapes split the default text into three lines, each separated by a
            /// carriage return and line feed. Nothing here splits or wraps the text further.
            /// </summary>
            public static InfoMsg CONFIRM_DEACTIVATION                          = new InfoMsg ( "LOGGING_INFOMSG_CONFIRM_DEACTIVATION"              , "Are you sure you want to de-activate this log sheet?\r\nOnce a log sheet is de-activated, it won't be possible to modify it and there won't be any more clip association on it.\r\nThis is, however, a reversible process." );
            public static InfoMsg CONFIRM_ADDPM                                 = new InfoMsg ( "LOGGING_INFOMSG_CONFIRM_ADDPM"                     , "There is already at least one protect media associated to the recorder. Do you want to add this one?" );
            /// <summary>
            /// Two \r\n breaks and one %1 marker for the offset value. If the value supplied were
            /// 00:00:01:00, the first line would read 'You have selected to apply an offset of
            /// 00:00:01:00 to this log sheet.'
            /// </summary>
            public static InfoMsg SYNCHRONIZE_EXPL                              = new InfoMsg ( "LOGGING_INFOMSG_SYNCHRONIZE_EXPL"                  , "You have selected to apply an offset of %1 to this log sheet.\r\nThis will change the T/C of all logs in this log sheet.\r\nAre you sure you want to apply this offset?" );
        }
        /// <summary>
        /// Holds the general error texts of the logging screens. Outside Export, the bare name
        /// ErrorMsg means this type, not Export.ErrorMsg.
        /// </summary>
        [ Serializable ]
        public class ErrorMsg : JallaDexDefinition
        {
            /// <summary>
            /// Private. These error entries are only the static fields below.
            /// </summary>
            ErrorMsg ( string _ID_Rsx, string _DefaultString )
                : base ( _ID_Rsx, _DefaultString )
            { }
            /// <summary>
            /// Key LOGGING_ERRORMSG_ERROR, which is different from Export.ErrorMsg.ERROR's
            /// LOGGING_EXPORT_ERRORMSG_ERROR, although both default to 'Error'.
            /// </summary>
            public static ErrorMsg ERROR                                            = new ErrorMsg ( "LOGGING_ERRORMSG_ERROR"                               , "Error" );
            public static ErrorMsg CONNECTTOAVSP                                    = new ErrorMsg ( "LOGGING_ERRORMSG_CONNECTTOAVSP"                       , "Error while connecting the IPDP Service" );
            public static ErrorMsg NORECORDERAVAILABLE                              = new ErrorMsg ( "LOGGING_ERRORMSG_NORECORDERAVAILABLE"                 , "There is no recorder available for the current program. Cannot create a log sheet." );
            /// <summary>
            /// In CANTCREATELINK and CANTCREATELINKTOKW, %1 follows a colon and stands for a list
            /// of names. How that list is joined is left to the code that fills it.
            /// </summary>
            public static ErrorMsg CANTCREATELINK                                   = new ErrorMsg ( "LOGGING_ERRORMSG_CANTCREATELINK"                      , "Cannot create links to the following recorders: %1" );
            public static ErrorMsg CANTCREATELINKTOKW                               = new ErrorMsg ( "LOGGING_ERRORMSG_CANTCREATELINKTOKW"                  , "Cannot create links to the following keywords: %1" );
            public static ErrorMsg ONLYONEPLAYCHAN                                  = new ErrorMsg ( "LOGGING_ERRORMSG_ONLYONEPLAYCHAN"                     , "Only a Player Channel can be opened in the IP Logger application." );
            public static ErrorMsg CHANOPENED                                       = new ErrorMsg ( "LOGGING_ERRORMSG_CHANOPENED"                          , "Channel already open in the IP Logger application." );
            public static ErrorMsg CANTLOADCLIP                                     = new ErrorMsg ( "LOGGING_ERRORMSG_CANTLOADCLIP"                        , "Cannot load the clip. There is no player associated to the IP Logger." );
            public static ErrorMsg NOTASSOCIATED                                    = new ErrorMsg ( "LOGGING_ERRORMSG_NOTASSOCIATED"                       , "Cannot load the clip. Please associated a player to the IP Logger." );
            /// <summary>
            /// INVALIDLSMFORMAT and NOCLIPWITHLSM put the identifier at the end through %1. In
            /// NOCLIPWITHLSM the marker follows 'LsmID=' directly, with no space.
            /// </summary>
            public static ErrorMsg INVALIDLSMFORMAT                                 = new ErrorMsg ( "LOGGING_ERRORMSG_INVALIDLSMFORMAT"                    , "Invalid Lsm ID format: %1" );
            public static ErrorMsg NOCLIPWITHLSM                                    = new ErrorMsg ( "LOGGING_ERRORMSG_NOCLIPWITHLSM"                       , "Cannot load the Clip - No clip found with LsmID=%1" );
            public static ErrorMsg INVALIDQUERY                                     = new ErrorMsg ( "LOGGING_ERRORMSG_INVALIDQUERY"                        , "Cannot load the Clip - Invalid query" );
            /// <summary>
            /// The long entry and the _SHORT entry describe the same failure. Only the long one
            /// names the cause, a log whose TC equals -1. That value appears only in the wording
            /// and is not checked here.
            /// </summary>
            public static ErrorMsg CANTFINDBKTRAINLIMIT                             = new ErrorMsg ( "LOGGING_ERRORMSG_CANTFINDBKTRAINLIMIT"                , "Cannot find the 'backup train' limits. At least one Log has an invalid TC (value equals to -1).");
            public static ErrorMsg CANTFINDBKTRAINLIMIT_SHORT                       = new ErrorMsg ( "LOGGING_ERRORMSG_CANTFINDBKTRAINLIMIT_SHORT"          , "Cannot find the 'backup train' limits.");
            /// <summary>
            /// These three entries use two markers: %1 for the clip and %2 for the log sheet, each
            /// between apostrophes. With Clip7 and Match they would read: Clip 'Clip7' has been
            /// successfully associated to the log sheet 'Match' as protect media.
            /// </summary>
            public static ErrorMsg CLIP_ASSOCIATION_SUCCESS_PM                      = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_SUCCESS_PM"         , "Clip '%1' has been successfully associated to the log sheet '%2' as protect media" );
            public static ErrorMsg CLIP_ASSOCIATION_SUCCESS_PC                      = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_SUCCESS_PC"         , "Clip '%1' has been successfully associated to the log sheet '%2' as associated clip" );
            public static ErrorMsg CLIP_ASSOCIATION_FAILED                          = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED"             , "Clip '%1' association to the log sheet '%2' failed" );
            /// <summary>
            /// These three texts name a failed step in the same form as the identifiers they
            /// contain, such as CreateNewEventRecorder and InsertEventClip. They have no markers,
            /// so no value is added to them.
            /// </summary>
            public static ErrorMsg CLIP_ASSOCIATION_FAILED_RECORDER                 = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED_RECORDER"    , "CreateNewEventRecorder failed" );
            public static ErrorMsg CLIP_ASSOCIATION_FAILED_EVENTCLIP                = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED_EVENTCLIP"   , "InsertEventClip failed" );
            public static ErrorMsg CLIP_ASSOCIATION_FAILED_DELETE_EVENTCLIP         = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED_DELETE_EVENTCLIP" , "Delete EventClip failed" );
            /// <summary>
            /// Uses two markers in the same order as CLIP_ASSOCIATION_FAILED: %1 for the clip and
            /// %2 for the log sheet.
            /// </summary>
            public static ErrorMsg CLIP_ASSOCIATION_FAILED_ALREADY_ASSOCIATED       = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED_ALREADY_ASSOCIATED", "The clip '%1' is already associated to the log sheet '%2'" );
            public static ErrorMsg CLIP_ASSOCIATION_FAILED_ALREADY_PM               = new ErrorMsg ( "LOGGING_ERRORMSG_CLIP_ASSOCIATION_FAILED_ALREADY_PM"  , "A protect media already exists for this source feed, operation refused." );
            /// <summary>
            /// RECORDERNOTRESPONDING and RECORDERRESPONDING are a pair that opens with %1, so the
            /// inserted value becomes the subject. With REC1, the first would read 'REC1 not
            /// responding. Switching to free run mode'.
            /// </summary>
            public static ErrorMsg RECORDERNOTRESPONDING                            = new ErrorMsg ( "LOGGING_ERRORMSG_RECORDERNOTRESPONDING"               , "%1 not responding. Switching to free run mode" );
            public static ErrorMsg RECORDERRESPONDING                               = new ErrorMsg ( "LOGGING_ERRORMSG_RECORDERRESPONDING"                  , "%1 responding again. Switching to normal mode" );
        }
        /// <summary>
        /// Holds the print settings texts and the labels for printed log sheet details. It follows
        /// the same pattern as the other groups: a private constructor and fixed static entries.
        /// </summary>
        [ Serializable ]
        public class Print : JallaDexDefinition
        {
            /// <summary>
            /// Private. Print entries are only the static fields below.
            /// </summary>
            Print ( string _ID_Rsx, string _DefaultString )
                : base ( _ID_Rsx, _DefaultString )
            { }
            public static Print PRINT_LOG_SHEET     = new Print ( "LOGGING_PRINT_LOG_SHEET"     , "Print Log Sheet" );
            public static Print PRINT_PREVIEW       = new Print ( "LOGGING_PRINT_PREVIEW"       , "Preview" );
            public static Print PRINT_PRINT         = new Print ( "LOGGING_PRINT_PRINT"         , "Print" );
            public static Print LAYOUT_PROPERTIES   = new Print ( "LOGGING_PRINT_LAYOUT_PROPERTIES", "Layout Properties");
            /// <summary>
            /// LS_FIELDS_EVERY_LOG, LS_FIELDS_HEADER, HEADER_EVERY_PAGE and COL_HEADER_EVERY_PAGE
            /// use keys without the PRINT segment, unlike most keys in this class. The base
            /// receives them as written.
            /// </summary>
            public static Print LS_FIELDS_EVERY_LOG = new Print ( "LOGGING_LS_FIELDS_EVERY_LOG" , "Log Sheet fields repeated for every Log");
            public static Print LS_FIELDS_HEADER    = new Print ( "LOGGING_LS_FIELDS_HEADER"    , "Log Sheet fields only appear in the header of the page");
            public static Print HEADER_EVERY_PAGE   = new Print ( "LOGGING_HEADER_EVERY_PAGE"   , "Print header on every page");
            public static Print COL_HEADER_EVERY_PAGE = new Print ( "LOGGING_COL_HEADER_EVERY_PAGE"   , "Print column header on every page");
            public static Print PRINT_GRID          = new Print ( "LOGGING_PRINT_GRID"          , "Print grid");
            public static Print PRINT_NEW_PAGE_FOR  = new Print ( "LOGGING_PRINT_NEW_PAGE_FOR"  , "Print new page for each ...");
            /// <summary>
            /// This key is the LOGGING_PRINT_ prefix followed by the field name, so PRINT appears
            /// twice. It is a different string from PRINT_PRINT's LOGGING_PRINT_PRINT.
            /// </summary>
            public static Print PRINT_PROPERTIES    = new Print ( "LOGGING_PRINT_PRINT_PROPERTIES", "Print Properties");
            /// <summary>
            /// MARGINS_PROPERTY is the group label, and the four MARGIN_ entries name each side.
            /// They hold only text, with no margin values or units.
            /// </summary>
            public static Print MARGINS_PROPERTY    = new Print ( "LOGGING_PRINT_MARGINS_PROPERTY", "Margins" );
            public static Print MARGIN_TOP          = new Print ( "LOGGING_PRINT_MARGIN_TOP"    , "Top");
            public static Print MARGIN_LEFT         = new Print ( "LOGGING_PRINT_MARGIN_LEFT"   , "Left");
            public static Print MARGIN_RIGHT        = new Print ( "LOGGING_PRINT_MARGIN_RIGHT"  , "Right");
            public static Print MARGIN_BOTTOM       = new Print ( "LOGGING_PRINT_MARGIN_BOTTOM" , "Bottom");
            /// <summary>
            /// From COMMENT_LINE on, several labels carry their own ' :' ending. The colon and the
            /// space before it are part of the default text.
            /// </summary>
            public static Print COMMENT_LINE        = new Print ( "LOGGING_PRINT_COMMENT_LINE"  , "Comment Line :");
            public static Print FONT_SIZE           = new Print ( "LOGGING_PRINT_FONT_SIZE"     , "Font Size :");
            /// <summary>
            /// ORIENTATION groups PORTRAIT and LANDSCAPE, the only two orientations named in this
            /// class.
            /// </summary>
            public static Print ORIENTATION         = new Print ( "LOGGING_PRINT_ORIENTATION"   , "Orientation");
            public static Print PORTRAIT            = new Print ( "LOGGING_PRINT_PORTRAIT"      , "Portrait");
            public static Print LANDSCAPE           = new Print ( "LOGGING_PRINT_LANDSCAPE"     , "Landscape");
            /// <summary>
            /// PAGENB ends with a space after 'Page' and has no %1 marker, unlike the texts
            /// elsewhere that carry counts. The trailing space is part of the string the base
            /// receives.
            /// </summary>
            public static Print PAGENB              = new Print ( "LOGGING_PRINT_PAGENB"        , "Page ");
            public static Print CREATION_DATE       = new Print ( "LOGGING_PRINT_CREATION_DATE" , "Creation Date :" );
            public static Print OWNER               = new Print ( "LOGGING_PRINT_OWNER"         , "Owner :" );
            public static Print DESCRIPTION         = new Print ( "LOGGING_PRINT_DESCRIPTION"   , "Description :" );
            public static Print PARENT              = new Print ( "LOGGING_PRINT_PARENT"        , "Parent :" );
            public static Print LOGGING_PROFILE     = new Print ( "LOGGING_PRINT_LOGGING_PROFILE", "Logging Profile :" );
            public static Print KEYWORDS            = new Print ( "LOGGING_PRINT_KEYWORDS"      , "Keywords :" );
            public static Print RELEVANT_RECORDERS  = new Print ( "LOGGING_PRINT_RELEVANT_RECORDERS", "Relevant Recorders :" );
            public static Print VALUE_YES           = new Print ( "LOGGING_PRINT_VALUE_YES"     , "Yes" );
        }

        /// <summary>
        /// Logging's constructor is private too. The nested types could call it, but only the field
        /// initializers below do, so the top-level entries are exactly these fields.
        /// </summary>
        Logging ( string _ID_Rsx, string _DefaultString )
            : base ( _ID_Rsx, _DefaultString )
        {}

        /// <summary>
        /// CAPTION ends with ' - ', while CAPTIONMSGBOX does not. The trailing space, dash and
        /// space stay part of the string if the value is combined with other text.
        /// </summary>
        public static Logging CAPTION                       = new Logging ( "LOGGING_CAPTION"                       , "LOGGING LIVE - " );
        public static Logging CAPTIONMSGBOX                 = new Logging ( "LOGGING_CAPTIONMSGBOX"                 , "IP Logger" );
        /// <summary>
        /// The angle brackets in NOLOGSHEET are literal characters of the text. They are not
        /// markup, and this class does not process them.
        /// </summary>
        public static Logging NOLOGSHEET                    = new Logging ( "LOGGING_NOLOGSHEET"                    , "<no log sheet>" );
        public static Logging NONE                          = new Logging ( "LOGGING_NONE"                          , "None" );
        public static Logging LOGINFO                       = new Logging ( "LOGGING_LOGINFO"                       , "Log Information" );
        public static Logging AUTOKW                        = new Logging ( "LOGGING_AUTOKW"                        , "Automatic Keywords" );
        public static Logging COMMENT                       = new Logging ( "LOGGING_COMMENT"                       , "Comment" );
        public static Logging INSERT                        = new Logging ( "LOGGING_INSERT"                        , "INSERT" );
        /// <summary>
        /// DESC and DESC128 differ only in the length named in their text, 24 or 128 characters.
        /// Nothing here limits any input. The same two figures appear in IMPLOGPROF_NAME_COMMENT
        /// and IMPLOGPROF_DESCR_COMMENT.
        /// </summary>
        public static Logging DESC                          = new Logging ( "LOGGING_DESC"                          , "Complete event description (24 characters)" );
        public static Logging DESC128                       = new Logging ( "LOGGING_DESC128"                       , "Complete event description (128 characters)" );
        public static Logging NEW                           = new Logging ( "LOGGING_NEW"                           , "New" );
        public static Logging UPDATE                        = new Logging ( "LOGGING_UPDATE"                        , "UPDATE");
        public static Logging LIVE                          = new Logging ( "LOGGING_LIVE"                          , "LIVE" );
        public static Logging PLAYER                        = new Logging ( "LOGGING_PLAYER"                        , "Player" );
        public static Logging KEYWORDS                      = new Logging ( "LOGGING_KEYWORDS"                      , "Keywords" );
        public static Logging LOGSHEETFILE                  = new Logging ( "LOGGING_LOGSHEETFILE"                  , "log sheet file" );
        public static Logging LOGSHEET_SAVEFILE             = new Logging ( "LOGGING_LOGSHEET_SAVEFILE"             , "Export the log sheet" );
        public static Logging SET_TC                        = new Logging ( "LOGGING_SET_TC"                        , "Set TC" );
        public static Logging EDIT_LOG                      = new Logging ( "LOGGING_EDIT_LOG"                      , "Edit a log" );
        public static Logging CREATE_LOG                    = new Logging ( "LOGGING_CREATE_LOG"                    , "Create a new log" );
        /// <summary>
        /// CONFIRM_SAVE is a question with no marker. It names no log, so its text is the same
        /// whichever log was updated.
        /// </summary>
        public static Logging CONFIRM_SAVE                  = new Logging ( "LOGGING_CONFIRM_SAVE"                  , "A log has been updated. Do you want to save it before creating a new one?" );

        public static Logging USERFIELDS_DEFINITION         = new Logging ( "LOGGING_USERFIELDS_DEFINITION"         , "User's fields definition" );
        /// <summary>
        /// The text says at least one user field is required. That requirement is only stated here;
        /// no member of this class checks it.
        /// </summary>
        public static Logging USERFIELDS_HELP               = new Logging ( "LOGGING_USERFIELDS_HELP"               , "Define the user's fields you want to have in your log sheet (at least one)." );

        /// <summary>
        /// ADD_AK_GROUP and ADD_AK_SIMPLE differ only in 'group' versus 'keyword'. In both, %1 is a
        /// name between apostrophes, so with Venue the first would read: Enter the new value for
        /// the 'Venue' group.
        /// </summary>
        public static Logging ADD_AK_GROUP                  = new Logging ( "LOGGING_ADD_AK_GROUP"                  , "Enter the new value for the '%1' group." );
        public static Logging ADD_AK_SIMPLE                 = new Logging ( "LOGGING_ADD_AK_SIMPLE"                 , "Enter the new value for the '%1' keyword." );
        public static Logging ADD_AK_WIZCAPTION             = new Logging ( "LOGGING_ADD_AK_WIZCAPTION"             , "Enter a new keyword" );

        /// <summary>
        /// The LOGPROFILE_ entries label the selected profile. LOGPROFILE_DESCRIPTION has the same
        /// default text as DESCRIPTION further down but a different key, so the two can change
        /// separately.
        /// </summary>
        public static Logging LOGPROFILE_GROUP              = new Logging ( "LOGGING_LOGPROFILE_GROUP"              , "Selected logging profile" );
        public static Logging LOGPROFILE_NAME               = new Logging ( "LOGGING_LOGPROFILE_NAME"               , "Logsheet profile" );
        public static Logging LOGPROFILE_DESCRIPTION        = new Logging ( "LOGGING_LOGPROFILE_DESCRIPTION"        , "Description:" );
        public static Logging LOGPROFILE_LGDESCRIPTION      = new Logging ( "LOGGING_LOGPROFILE_LGDESCRIPTION"      , "Description of the selected profile as it has been specified when the file was imported." );

        public static Logging LOGSHEET_PARENT               = new Logging ( "LOGGING_LOGSHEET_PARENT"               , "Parent:" );
        public static Logging BROWSE_LOGSHEET_PARENT        = new Logging ( "LOGGING_BROWSE_LOGSHEET_PARENT"        , "Browse" );
        public static Logging SESSION_NAME                  = new Logging ( "LOGGING_SESSION_NAME"                  , "Session name:" );
        /// <summary>
        /// The key of EVENT_PARENT_WIZHELP is LOGGING_EVENTPARENT_WIZHELP, with no underscore
        /// between EVENT and PARENT, unlike the field and the keys around it. The base receives it
        /// as written.
        /// </summary>
        public static Logging EVENT_PARENT_WIZHELP          = new Logging ( "LOGGING_EVENTPARENT_WIZHELP"           , "Select the new log sheet parent directory" );
        public static Logging EVENT_PARENT_ROOT_NODE        = new Logging ( "LOGGING_EVENT_PARENT_ROOT_NODE"        , "Logs" );
        /// <summary>
        /// EVENT_PARENT_NO_SELECTION and EVENT_PARENT_INVALID_SELECTION word two different cases:
        /// nothing selected, and the root node selected. The root node's label is
        /// EVENT_PARENT_ROOT_NODE.
        /// </summary>
        public static Logging EVENT_PARENT_NO_SELECTION     = new Logging ( "LOGGING_EVENT_PARENT_NO_SELECTION"     , "No selection. Please select a parent directory" );
        public static Logging EVENT_PARENT_INVALID_SELECTION= new Logging ( "LOGGING_EVENT_PARENT_INVALID_SELECTION", "Invalid selection. Please select a parent directory node (not the root)" );
        public static Logging NEW_PARENT_DIR_TITLE          = new Logging ( "LOGGING_NEW_PARENT_DIR_TITLE"          , "Create a new parent directory" );
        public static Logging NEW_PARENT_DIR_LABEL          = new Logging ( "LOGGING_NEW_PARENT_DIR_LABEL"          , "New parent directory" );
        public static Logging NEW_PARENT_DIR_DEFAULT        = new Logging ( "LOGGING_NEW_PARENT_DIR_DEFAULT"        , "Default parent" );
        public static Logging CANNOT_CREATE_PARENT_DIR      = new Logging ( "LOGGING_CANNOT_CREATE_PARENT_DIR"      , "Cannot create the parent directory" );

        public static Logging IMPORT_LOGGING_PROFILE        = new Logging ( "LOGGING_IMPORT_LOGGING_PROFILE"        , "Import a logging profile" );
        /// <summary>
        /// IMPLOGPROF_HELP refers to a 'Browse' button by name. The button text itself is
        /// IMPLOGPROF_BROWSE, whose '&amp;' and ellipsis are characters of that string.
        /// </summary>
        public static Logging IMPLOGPROF_HELP               = new Logging ( "LOGGING_IMPLOGPROF_HELP"               , "Select the file of the logging profile you want to import by clicking on the 'Browse' button. Then enter a name and a description." );
        public static Logging IMPLOGPROF_FILE_NAME          = new Logging ( "LOGGING_IMPLOGPROF_FILE_NAME"          , "File name:" );
        public static Logging IMPLOGPROF_BROWSE             = new Logging ( "LOGGING_IMPLOGPROF_BROWSE"             , "&Browse..." );
        public static Logging IMPLOGPROF_NAME_COMMENT       = new Logging ( "LOGGING_IMPLOGPROF_NAME_COMMENT"       , "Name of the logging profile imported (max 24 char)" );
        public static Logging IMPLOGPROF_DESCR_COMMENT      = new Logging ( "LOGGING_IMPLOGPROF_DESCR_COMMENT"      , "Description of the logging profile imported (max 128 char)" );
        /// <summary>
        /// IMPLOGPROF_ERROR has no marker. In IMPLOGPROF_LOGPROF_EXISTING, %1 is the profile name,
        /// and in IMPLOGPROF_INVALID_FILE it is the file name, each between apostrophes.
        /// </summary>
        public static Logging IMPLOGPROF_ERROR              = new Logging ( "LOGGING_IMPLOGPROF_ERROR"              , "Cannot import the logging profile. No logging profile imported." );
        public static Logging IMPLOGPROF_LOGPROF_EXISTING   = new Logging ( "LOGGING_IMPLOGPROF_LOGPROF_EXISTING"   , "Cannot import the logging profile. The name '%1' of the logging profile is already in the database." );
        public static Logging IMPLOGPROF_INVALID_FILE       = new Logging ( "LOGGING_IMPLOGPROF_INVALID_FILE"       , "The file '%1' is not a logging profile file." );

        /// <summary>
        /// CLIPASSRULEHELP puts the association rule into words: a clip goes with a log when the
        /// log's timecode falls within the range being defined. No range is computed in this class.
        /// </summary>
        public static Logging CLIPASSRULEHELP               = new Logging ( "LOGGING_CLIPASSRULEHELP"               , "The clip association rule is the rule used to associate clips to log(s). If the timecode of a log is included in the range you define, the clip will be associated to the log." );
        /// <summary>
        /// BOUNDARIESHELP and EXTEND carry their step numbers, '1.' and '2.', inside the text.
        /// Reordering the steps therefore means editing both texts.
        /// </summary>
        public static Logging BOUNDARIESHELP                = new Logging ( "LOGGING_BOUNDARIESHELP"                , "1. Tell if the range should be based on short clip boundaries or on extended clip boundaries? Click on the corresponding button." );
        public static Logging EXTEND                        = new Logging ( "LOGGING_EXTEND"                        , "2. You can extend the above selected range of a certain duration on both sides of the range." );
        /// <summary>
        /// SHORTBOUND and EXTENDEDBOUND hold runs of spaces between their arrows, and the run in
        /// EXTENDEDBOUND is longer. The spaces are part of the text, so trimming them changes its
        /// width.
        /// </summary>
        public static Logging SHORTBOUND                    = new Logging ( "LOGGING_SHORTBOUND"                    , "<--               Short clip boundaries              -->" );
        public static Logging EXTENDEDBOUND                 = new Logging ( "LOGGING_EXTENDEDBOUND"                 , "<--                                   Extended clip boundaries                                  -->" );
        /// <summary>
        /// RANGE names the format ss:ff for the extension value. No parsing or checking of that
        /// format happens here.
        /// </summary>
        public static Logging RANGE                         = new Logging ( "LOGGING_RANGE"                         , "Range extension (ss:ff):" );
        public static Logging GARDBAND                      = new Logging ( "LOGGING_GARDBAND"                      , "Guardband" );
        public static Logging CLIPRULE                      = new Logging ( "LOGGING_CLIPRULE"                      , "Define the clip association rule" );


        /// <summary>
        /// LOGSHEET_CHAR and LOGSHCHAR have the same default text under different keys. They are
        /// separate entries, so editing one leaves the other unchanged.
        /// </summary>
        public static Logging LOGSHEET_CHAR                 = new Logging ( "LOGGING_LOGSHEET_CHAR"                 , "Log sheet characteristics" );
        public static Logging WIZHELP                       = new Logging ( "LOGGING_WIZHELP"                       , "Log sheet characteristics definition" );
        public static Logging NAME                          = new Logging ( "LOGGING_NAME"                          , "Name:" );
        public static Logging DATE                          = new Logging ( "LOGGING_DATE"                          , "Date:" );
        public static Logging DESCRIPTION                   = new Logging ( "LOGGING_DESCRIPTION"                   , "Description:" );
        public static Logging DESCRITPTION_TXT              = new Logging ( "LOGGING_DESCRITPTION_TXT"              , "Log sheet description. Can be spread over several lines." );
        public static Logging MANDATORY                     = new Logging ( "LOGGING_MANDATORY"                     , "(Mandatory)" );

        public static Logging LOGSHCHAR                     = new Logging ( "LOGGING_LOGSHCHAR"                     , "Log sheet characteristics" );
        public static Logging LOGSH_KWDEFINITION            = new Logging ( "LOGGING_LOGSH_KWDEFINITION"            , "Log sheet keywords definition" );
        public static Logging KWLIST                        = new Logging ( "LOGGING_KWLIST"                        , "Keyword List" );
        public static Logging SEARCHKW                      = new Logging ( "LOGGING_SEARCHKW"                      , "Search for keyword:" );
        public static Logging KWSELECTION                   = new Logging ( "LOGGING_KWSELECTION"                   , "Keyword Selection" );
        public static Logging ADD                           = new Logging ( "LOGGING_ADD"                           , "Add" );
        public static Logging REMOVE                        = new Logging ( "LOGGING_REMOVE"                        , "Remove" );
        public static Logging CLEARSELECTION                = new Logging ( "LOGGING_CLEARSELECTION"                , "Clear Selection" );
        public static Logging LOGSHKW                       = new Logging ( "LOGGING_LOGSHKW"                       , "Log sheet keywords" );


        public static Logging SELECTSHTOOPEN                = new Logging ( "LOGGING_SELECTSHTOOPEN"                , "Select the Log Sheet and click on OK to open it.");
        public static Logging LOGSHLIST                     = new Logging ( "LOGGING_LOGSHLIST"                     , "Log Sheet list");
        /// <summary>
        /// DUMMY is an ordinary entry with its own key and text. Nothing in this class treats it
        /// differently from the others.
        /// </summary>
        public static Logging DUMMY                         = new Logging ( "LOGGING_DUMMY"                         , "Dummy");

        public static Logging OPENLOGSH                     = new Logging ( "LOGGING_OPENLOGSH"                     , "Open a Log Sheet" );

        public static Logging LOGSHWIZ                      = new Logging ( "LOGGING_LOGSHWIZ"                      , "This wizard will guide you through the steps to fully configure your new log sheet. Click on the different buttons to reach the different steps of the wizard. Click on the 'Done' button when you're done.");
        /// <summary>
        /// STEP1 to STEP4 and OPTIONAL label the wizard steps. The STEPnCOMMENT and _DEF entries
        /// hold each step's description and button text, and they are matched only by number and
        /// name.
        /// </summary>
        public static Logging STEP1                         = new Logging ( "LOGGING_STEP1"                         , "Step 1");
        public static Logging STEP2                         = new Logging ( "LOGGING_STEP2"                         , "Step 2");
        public static Logging STEP3                         = new Logging ( "LOGGING_STEP3"                         , "Step 3");
        public static Logging STEP4                         = new Logging ( "LOGGING_STEP4"                         , "Step 4");
        public static Logging OPTIONAL                      = new Logging ( "LOGGING_OPTIONAL"                      , "Optional");
        public static Logging LOGSH_CHARDEF                 = new Logging ( "LOGGING_LOGSH_CHARDEF"                 , "Log sheet characteristics definition...");
        public static Logging STEP1COMMENT                  = new Logging ( "LOGGING_STEP1COMMENT"                  , "The logsheet's characteristics are : Name, Date and Description.");
        public static Logging LOGSH_KWDEF                   = new Logging ( "LOGGING_LOGSH_KWDEF"                   , "Log sheet keywords definition...");
        public static Logging RELRECORDDEF                  = new Logging ( "LOGGING_RELRECORDDEF"                  , "Relevant recorders definition...");
        /// <summary>
        /// USER_FIELDS_DEF starts with '&amp;' and ends with an ellipsis, both part of its text.
        /// The other _DEF texts in this block have the ellipsis but no '&amp;'.
        /// </summary>
        public static Logging USER_FIELDS_DEF               = new Logging ( "LOGGING_USER_FIELDS_DEF"               , "&User's fields definition..." );
        public static Logging STEP2COMMENT                  = new Logging ( "LOGGING_STEP2COMMENT"                  , "Some keywords can be associated to your log sheet. This will be usefull when you will search for logs or clips.");
        /// <summary>
        /// STEP3COMMENT says that all program recorders are relevant by default. That default is
        /// only described here, not applied. ALLPROGRECORDER holds a short form of the same idea.
        /// </summary>
        public static Logging STEP3COMMENT                  = new Logging ( "LOGGING_STEP3COMMENT"                  , "The relevant recorders are those feeds you are interested to log. Only clips created on the relevant recorders can be associated to logs. Other clips are discarded. By default, all recorders of your program are relevant.");
        public static Logging STEP4COMMENT                  = new Logging ( "LOGGING_STEP4COMMENT"                  , "Define all user's fields requested in the logging profile.");
        /// <summary>
        /// The key of WIZCAPTION ends in CAPTIONE, one letter longer than the field name. The base
        /// constructor receives that exact string.
        /// </summary>
        public static Logging WIZCAPTION                    = new Logging ( "LOGGING_WIZCAPTIONE"                   , "Create a new log sheet wizard");
        public static Logging DEFINED                       = new Logging ( "LOGGING_DEFINED"                       , "Defined");
        public static Logging ALLPROGRECORDER               = new Logging ( "LOGGING_ALLPROGRECORDER"               , "All program recorders");
        /// <summary>
        /// ONERECORDED and ONEUSERFIELD give the singular wording with the count written as 1.
        /// XRECORDER and XUSERFIELD start with a space and carry no number, so for 3 recorders, '3'
        /// followed by XRECORDER's text gives '3 Recorders'.
        /// </summary>
        public static Logging ONERECORDED                   = new Logging ( "LOGGING_ONERECORDED"                   , "1 Recorder");
        public static Logging XRECORDER                     = new Logging ( "LOGGING_XRECORDER"                     , " Recorders");
        public static Logging NOTDEFINED                    = new Logging ( "LOGGING_NOTDEFINED"                    , "Not Defined");
        public static Logging ONEUSERFIELD                  = new Logging ( "LOGGING_ONEUSERFIELD"                  , "1 User Field");
        public static Logging XUSERFIELD                    = new Logging ( "LOGGING_XUSERFIELD"                    , " User Fields");
        public static Logging LOGRELRECORDSELECT            = new Logging ( "LOGGING_LOGRELRECORDSELECT"            , "Log relevant recorders selection");
        public static Logging NETCHANORG                    = new Logging ( "LOGGING_NETCHANORG"                    , "Network channel organization");
        public static Logging DEFINELOGRELEVANT             = new Logging ( "LOGGING_DEFINELOGRELEVANT"             , "Define the log relevant recorders");
        public static Logging PREVRECORD                    = new Logging ( "LOGGING_PREVRECORD"                    , "Preview Recorder");
        public static Logging LOGRELEVANTRECORD             = new Logging ( "LOGGING_LOGRELEVANTRECORD"             , "Log Relevant Recorders");

        /// <summary>
        /// PROFILE_FILE and LOGGING_PROFILE_FILE include the pattern (*.xml) inside the text. It is
        /// part of the default string, and this class does not split or read it.
        /// </summary>
        public static Logging PROFILE_FILE                  = new Logging ( "LOGGING_PROFILE_FILE"                  , "Profile file (*.xml)" );
        public static Logging EXPORT_PROFILE                = new Logging ( "LOGGING_EXPORT_PROFILE"                , "Export profile" );
        public static Logging LOGGING_PROFILE_FILE          = new Logging ( "LOGGING_LOGGING_PROFILE_FILE"          , "Logging profile file (*.xml)" );

        /// <summary>
        /// NAMECOLOR1 to NAMECOLOR5 give five color names numbered 1 to 5. The number in each field
        /// name is the only link to a color, and the entries hold text only, with no color values.
        /// </summary>
        public static Logging NAMECOLOR1                    = new Logging ( "LOGGING_NAMECOLOR1"                    , "Yellow" );
        public static Logging NAMECOLOR2                    = new Logging ( "LOGGING_NAMECOLOR2"                    , "Green" );
        public static Logging NAMECOLOR3                    = new Logging ( "LOGGING_NAMECOLOR3"                    , "Orange" );
        public static Logging NAMECOLOR4                    = new Logging ( "LOGGING_NAMECOLOR4"                    , "Blue" );
        public static Logging NAMECOLOR5                    = new Logging ( "LOGGING_NAMECOLOR5"                    , "Red" );

    }
}
