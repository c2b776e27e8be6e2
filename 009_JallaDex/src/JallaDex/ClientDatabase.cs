/*
 * Holds a closed set of text entries for a database explorer window: window and field labels, menu
 * and toolbar items, tooltips, confirmation prompts, error messages and bin rule dialog text. Each
 * entry is a public static field built once from two strings, a DBCLIENT_ key and an English
 * default text, both handed to the JallaDexDefinition base constructor. The outer class keeps
 * general labels, and the nested Menu, InfoMsg, ErrorMsg and BinRules classes each keep their own
 * group as a separate type. No logic runs here beyond the field initializers, so callers reach an
 * entry through its qualified field name, such as ClientDatabase.InfoMsg.DELETEBIN, and use it
 * through the base type.
 */
namespace JallaDex
{
  /// <summary>
  /// Marks only this outer class for runtime serialization. SerializableAttribute is not inherited
  /// and does not reach nested types, so Menu, InfoMsg, ErrorMsg and BinRules each carry their own.
  /// Serializing an instance also needs the fields declared in JallaDexDefinition to be
  /// serializable.
  /// </summary>
  [System.SerializableAttribute()]
  public class ClientDatabase : JallaDexDefinition
  {

    /// <summary>
    /// Private, so only this class and the types nested in it can create ClientDatabase entries;
    /// outside code picks from the fields below and cannot add values. Both parameters are strings,
    /// so swapping the key and the default text would still compile; each call here passes the
    /// DBCLIENT_ key first.
    /// </summary>
    ClientDatabase(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
    
    // Attributes
    public static ClientDatabase CAPTION = new ClientDatabase("DBCLIENT_CAPTION", "Database Explorer"); 
    public static ClientDatabase NAME = new ClientDatabase("DBCLIENT_NAME", "Name:");
    public static ClientDatabase LSMID = new ClientDatabase("DBCLIENT_LSMID", "LSM ID:");
    public static ClientDatabase PLNAME = new ClientDatabase("DBCLIENT_PLNAME", "Playlist Name:");
    public static ClientDatabase DESCRIPTION = new ClientDatabase("DBCLIENT_DESCRIPTION", "Description");
    /// <summary>
    /// The question and its window caption are separate entries, this one and DEL_BINRULES_TITLE on
    /// the next line, so editing one leaves the other unchanged. The %1 marker stands where the bin
    /// is named. A replacement text needs the same marker, or the bin will not appear in the
    /// question.
    /// </summary>
    public static ClientDatabase DEL_BINRULES = new ClientDatabase("DBCLIENT_DEL_BINRULES", "Do you really want to delete the bin rules of bin %1 ?");
    public static ClientDatabase DEL_BINRULES_TITLE = new ClientDatabase("DBCLIENT_DEL_BINRULES_TITLE", "Delete the bin rules");
    /// <summary>
    /// Unlike DEL_BINRULES, this prompt has no marker and speaks of the selected filters as a
    /// group, so no count or name goes into it. The caption on the next line is its own key.
    /// </summary>
    public static ClientDatabase DEL_SELSEARCH_FILTERS = new ClientDatabase("DBCLIENT_DEL_SELSEARCH_FILTERS", "Do you really want to delete the selected search filters?");
    public static ClientDatabase DEL_SELSEARCH_FILTERS_TITLE = new ClientDatabase("DBCLIENT_DEL_SELSEARCH_FILTERS_TITLE", "Delete the selected search filters");
    /// <summary>
    /// RECORDERSELECTION, DEFINERELEVANTRECORDER and RELEVANTRECORDER are three keys for the same
    /// subject with different wording. Each is looked up on its own, so rewording one does not
    /// carry over to the others.
    /// </summary>
    public static ClientDatabase RECORDERSELECTION = new ClientDatabase("DBCLIENT_RECORDERSELECTION", "Bin relevant recorders selection");
    public static ClientDatabase NETWORKORGANIZATION = new ClientDatabase("DBCLIENT_NETWORKORGANIZATION", "Network channel organization");
    public static ClientDatabase DEFINERELEVANTRECORDER = new ClientDatabase("DBCLIENT_DEFINERELEVANTRECORDER", "Define the bin relevant recorders");
    /// <summary>
    /// Shares its field name with Menu.CLEARSELECTION, which reads only "Clear". Code inside Menu
    /// that writes CLEARSELECTION unqualified gets Menu's field, and it must write
    /// ClientDatabase.CLEARSELECTION to reach this one.
    /// </summary>
    public static ClientDatabase CLEARSELECTION = new ClientDatabase("DBCLIENT_CLEARSELECTION", "Clear Selection");
    public static ClientDatabase REMOVE = new ClientDatabase("DBCLIENT_REMOVE", "Remove");
    public static ClientDatabase ADD = new ClientDatabase("DBCLIENT_ADD", "Add");
    public static ClientDatabase RELEVANTRECORDER = new ClientDatabase("DBCLIENT_RELEVANTRECORDER", "Bin Relevant Recorders");
    public static ClientDatabase TARGET = new ClientDatabase("DBCLIENT_TARGET", "Target");
    public static ClientDatabase ALIAS = new ClientDatabase("DBCLIENT_ALIAS", "Alias");
    public static ClientDatabase NEWARCHIVE = new ClientDatabase("DBCLIENT_NEWARCHIVE", "New archive target");
    public static ClientDatabase REMOVEARCHIVE = new ClientDatabase("DBCLIENT_REMOVEARCHIVE", "Remove archive target");
    public static ClientDatabase EXIT = new ClientDatabase("DBCLIENT_EXIT", "Exit");
    /// <summary>
    /// The capitals in these UPPER_ texts are stored literally, and no case change is applied here.
    /// A translated text has to supply its own capitalized form, because lookups by these keys
    /// return whatever text was stored.
    /// </summary>
    public static ClientDatabase UPPER_SEARCHFIL = new ClientDatabase("DBCLIENT_UPPER_SEARCHFIL", "SEARCH FILTERS");
    public static ClientDatabase UPPER_APPLY = new ClientDatabase("DBCLIENT_UPPER_APPLY", "APPLY");
    public static ClientDatabase UPPER_PL = new ClientDatabase("DBCLIENT_UPPER_PL", "PLAY-LISTS");
    public static ClientDatabase UPPER_BINS = new ClientDatabase("DBCLIENT_UPPER_BINS", "BINS");
    public static ClientDatabase UPPER_CLIPS = new ClientDatabase("DBCLIENT_UPPER_CLIPS", "CLIPS");
    /// <summary>
    /// OFFLINEPLNAME_ENTER is the prompt and OFFLINEPLNAME on the next line is a lowercase label
    /// for the same value. They are two keys, so a change to one wording leaves the other as it is.
    /// </summary>
    public static ClientDatabase OFFLINEPLNAME_ENTER = new ClientDatabase("DBCLIENT_OFFLINEPLNAME_ENTER", "Enter off-line playlist name");
    public static ClientDatabase OFFLINEPLNAME = new ClientDatabase("DBCLIENT_OFFLINEPLNAME", "off-line playlist name");
    public static ClientDatabase WRAPPINGFORMAT = new ClientDatabase("DBCLIENT_WRAPPINGFORMAT", "Wrapping Format :");
    public static ClientDatabase LINKTO = new ClientDatabase("DBCLIENT_LINKTO", "Link To");
    public static ClientDatabase EDLEXPORTTYPE = new ClientDatabase("DBCLIENT_EDLEXPORTTYPE", "EDL Export Type :");
    public static ClientDatabase SELECT_RECORDERS = new ClientDatabase("DBCLIENT_SELECT_RECORDERS", "Select recorders");
    public static ClientDatabase SELECT_XTSERVERS = new ClientDatabase("DBCLIENT_SELECT_XTSERVERS", "Select XT servers");
    /// <summary>
    /// A single fixed text with no marker, so a message built from it cannot name the database or
    /// the wait time.
    /// </summary>
    public static ClientDatabase TIMEOUT_DBBUSY = new ClientDatabase("DBCLIENT_TIMEOUT_DBBUSY", "Timeout - DB Busy");
    public static ClientDatabase ELEMENTS = new ClientDatabase("DBCLIENT_ELEMENTS", " elements");
    public static ClientDatabase DEFAULT_PL = new ClientDatabase("DBCLIENT_DEFAULT_PL", " Default playlist");
    public static ClientDatabase DEFAULT_BIN = new ClientDatabase("DBCLIENT_DEFAULT_BIN", " Default bin");
    public static ClientDatabase CURRENT_BIN = new ClientDatabase("DBCLIENT_CURRENT_BIN", " Current bin");
    /// <summary>
    /// SELECT_FILTER_CONDITION is the heading, and the next two entries are its "Condition : "
    /// label and an "Other" choice. The trailing space in "Condition : " is stored, so a value
    /// placed after it needs no extra separator.
    /// </summary>
    public static ClientDatabase SELECT_FILTER_CONDITION = new ClientDatabase("DBCLIENT_SELECT_FILTER_CONDITION", "Select Filter Condition");
    public static ClientDatabase SELECT_FILTER_CONDITION_CONDITION = new ClientDatabase("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION", "Condition : ");
    public static ClientDatabase SELECT_FILTER_CONDITION_OTHER = new ClientDatabase("DBCLIENT_SELECT_FILTER_CONDITION_OTHER", "Other");
    /// <summary>
    /// Together with SEARCH_LOGGING_RANGE2 on the next line, this text frames a number. With 5
    /// between them, "Range: +- " + "5" + " Seconds" gives "Range: +- 5 Seconds". Both spaces are
    /// part of the stored texts, so neither piece should be trimmed.
    /// </summary>
    public static ClientDatabase SEARCH_LOGGING_RANGE = new ClientDatabase("DBCLIENT_SEARCH_LOGGING_RANGE", "Range: +- ");
    public static ClientDatabase SEARCH_LOGGING_RANGE2 = new ClientDatabase("DBCLIENT_SEARCH_LOGGING_RANGE2", " Seconds");

    /// <summary>
    /// Keeps menu, toolbar and tooltip texts in a type of their own. Menu does not derive from
    /// ClientDatabase, so a Menu entry cannot go where a ClientDatabase is expected, but either can
    /// go where a JallaDexDefinition is. Most keys here carry a DBCLIENT_MENU_ segment.
    /// </summary>
    [System.SerializableAttribute()]
    public class Menu : JallaDexDefinition
    {
      /// <summary>
      /// Private members of a nested type are closed to the enclosing type, so only Menu's own
      /// initializers can create Menu entries. ClientDatabase itself cannot add one.
      /// </summary>
      Menu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

      // Attributes
      public static Menu PRELOAD = new Menu("DBCLIENT_MENU_PRELOAD", "Preload");
      /// <summary>
      /// Menu.APPLY reads "Apply", and ClientDatabase.UPPER_APPLY is a separate key reading
      /// "APPLY". The casing of each is fixed in its own text.
      /// </summary>
      public static Menu APPLY = new Menu("DBCLIENT_MENU_APPLY", "Apply");
      public static Menu FIND = new Menu("DBCLIENT_MENU_FIND", "Find");
      /// <summary>
      /// The text is already capitalized as "ALL", unlike the other menu texts around it, and that
      /// casing comes from the stored text.
      /// </summary>
      public static Menu ALL = new Menu("DBCLIENT_MENU_ALL", "ALL");
      public static Menu SEARCH = new Menu("DBCLIENT_MENU_SEARCH", "Search");
      public static Menu STOPSEARCH = new Menu("DBCLIENT_MENU_STOPSEARCH", "StopSearch");
      public static Menu DISPLAY = new Menu("DBCLIENT_MENU_DISPLAY", "Display");
      public static Menu LIST = new Menu("DBCLIENT_MENU_LIST", "List");
      public static Menu SHOWEXPLORER = new Menu("DBCLIENT_MENU_SHOWEXPLORER", "Show/Hide tree");
      /// <summary>
      /// LISTVIEW is the heading for the four view choices on the next four lines: a simple list, a
      /// simple list with thumbnails, a multi-line list with thumbnails and a thumbnail view. Each
      /// choice has its own key.
      /// </summary>
      public static Menu LISTVIEW = new Menu("DBCLIENT_MENU_LISTVIEW", "Select your view");
      public static Menu SIMPLELIST = new Menu("DBCLIENT_MENU_SIMPLELIST", "Simple List");
      public static Menu SIMPLELISTTHUMB = new Menu("DBCLIENT_MENU_SIMPLELISTTHUMB", "Simple List with Thumbnails");
      public static Menu MULTILISTTHUMB = new Menu("DBCLIENT_MENU_MULTILISTTHUMB", "MultiLine List with Thumbnails");
      public static Menu THUMBVIEW = new Menu("DBCLIENT_MENU_THUMBVIEW", "Thumbnails View");
      public static Menu PRINT = new Menu("DBCLIENT_MENU_PRINT", "Print grid");
      public static Menu OTHERPL = new Menu("DBCLIENT_MENU_OTHERPL", "Other Play-lists");
      public static Menu SHOWHIDESEARCHFILTER = new Menu("DBCLIENT_MENU_SHOWHIDESEARCHFILTER", "Show/Hide Search Filters");
      public static Menu SEARCHCOLUMN = new Menu("DBCLIENT_MENU_SEARCHCOLUMN", "Search Columns");
      public static Menu SEARCHTEXT = new Menu("DBCLIENT_MENU_SEARCHTEXT", "Free text search");
      public static Menu CLEARFILTERS = new Menu("DBCLIENT_MENU_CLEARFILTERS", "Clear ALL");
      public static Menu VIEWKEYCLIP = new Menu("DBCLIENT_MENU_VIEWKEYCLIP", "View Key Clip");
      public static Menu DELETE_FILLKEY = new Menu("DBCLIENT_MENU_DELETE_FILLKEY", "Delete Fill and Key link");
      public static Menu EDIT = new Menu("DBCLIENT_MENU_EDIT", "Edit");
      public static Menu LOAD = new Menu("DBCLIENT_MENU_LOAD", "Load");
      public static Menu VIEWLINKEDCLIP = new Menu("DBCLIENT_MENU_VIEWLINKEDCLIP", "View linked clips");
      public static Menu DUPLICATE = new Menu("DBCLIENT_MENU_DUPLICATE", "Duplicate");
      public static Menu MOVE = new Menu("DBCLIENT_MENU_MOVE", "Move");
      public static Menu DELETE = new Menu("DBCLIENT_MENU_DELETE", "Delete");
      public static Menu EXPORT = new Menu("DBCLIENT_MENU_EXPORT", "Export");
      public static Menu SENDTO = new Menu("DBCLIENT_MENU_SENDTO", "Send to");
      public static Menu SENDBACKUPTRAINTO = new Menu("DBCLIENT_MENU_SENDBACKUPTRAINTO", "Send protect media to");
      public static Menu BIN = new Menu("DBCLIENT_MENU_BIN", "Bin");
      public static Menu ARCHIVE = new Menu("DBCLIENT_MENU_ARCHIVE", "Default Archive");
      public static Menu ADDARCHIVE = new Menu("DBCLIENT_MENU_ADDARCHIVE", "Add File Archive Target");
      public static Menu REMOVEARCHIVE = new Menu("DBCLIENT_MENU_REMOVEARCHIVE", "Remove File Archive Target");
      public static Menu PLAYLIST = new Menu("DBCLIENT_MENU_PLAYLIST", "Playlist");
      public static Menu KEYWORDS = new Menu("DBCLIENT_MENU_KEYWORDS", "Keywords");
      public static Menu BROWSE = new Menu("DBCLIENT_MENU_BROWSE", "Browse");
      public static Menu INSERTMODE = new Menu("DBCLIENT_MENU_INSERTMODE", "Insert mode");
      public static Menu FIRST = new Menu("DBCLIENT_MENU_FIRST", "First");
      public static Menu LAST = new Menu("DBCLIENT_MENU_LAST", "Last");
      public static Menu FIRSTDISPLAY = new Menu("DBCLIENT_MENU_FIRSTDISPLAY", "First Display");
      public static Menu SORTED = new Menu("DBCLIENT_MENU_SORTED", "Sorted");
      public static Menu ORGANIZE = new Menu("DBCLIENT_MENU_ORGANIZE", "Organize");
      /// <summary>
      /// The question mark is part of the text and no %1 marker is present, so nothing in the
      /// stored string marks where a count would go. Inside Menu the unqualified name ELEMENTS
      /// refers to this entry, not to ClientDatabase.ELEMENTS.
      /// </summary>
      public static Menu ELEMENTS = new Menu("DBCLIENT_MENU_ELEMENTS", "? elements");
      public static Menu NOLINK = new Menu("DBCLIENT_MENU_NOLINK", "No link");
      public static Menu NONE = new Menu("DBCLIENT_MENU_NONE", "None");
      public static Menu MODIFYTC = new Menu("DBCLIENT_MENU_MODIFYTC", "Modify T/C in or Date");
      public static Menu PROTECT = new Menu("DBCLIENT_MENU_PROTECT", "Protect");
      public static Menu UNPROTECT = new Menu("DBCLIENT_MENU_UNPROTECT", "Unprotect");
      public static Menu SELECTCOLUMNS = new Menu("DBCLIENT_MENU_SELECTCOLUMNS", "Select columns");
      public static Menu LOCKGRID = new Menu("DBCLIENT_MENU_LOCKGRID", "Lock grid");
      public static Menu PLAY = new Menu("DBCLIENT_MENU_PLAY", "Play");
      public static Menu TOOLS = new Menu("DBCLIENT_MENU_TOOLS", "Tools");
      public static Menu MONITORING = new Menu("DBCLIENT_MENU_MONITORING", "Monitoring");
      /// <summary>
      /// The field name and key both end in AVSP while the default text reads differently. Lookups
      /// go by the key string passed here, not by the displayed text.
      /// </summary>
      public static Menu AVSP = new Menu("DBCLIENT_MENU_AVSP", "IPDP");
      public static Menu STATUSPOOLING = new Menu("DBCLIENT_MENU_STATUSPOOLING", "Status polling");
      public static Menu DB = new Menu("DBCLIENT_MENU_DB", "Database");
      public static Menu STATEMACHINE = new Menu("DBCLIENT_MENU_STATEMACHINE", "State machine");
      public static Menu GRID = new Menu("DBCLIENT_MENU_GRID", "Grid");
      public static Menu FORCEGRIDREFRESH = new Menu("DBCLIENT_MENU_FORCEGRIDREFRESH", "Force grid refresh");
      public static Menu FORCETREEREFRESH = new Menu("DBCLIENT_MENU_FORCETREEREFRESH", "Force tree refresh");
      public static Menu SHOWINVALIDATED = new Menu("DBCLIENT_MENU_SHOWINVALIDATED", "Show Invalidated");
      public static Menu ASSIGN = new Menu("DBCLIENT_MENU_ASSIGN", "Assign");
      public static Menu FILL = new Menu("DBCLIENT_MENU_FILL", "Fill");
      public static Menu KEY = new Menu("DBCLIENT_MENU_KEY", "Key");
      /// <summary>
      /// FILLKEY comes after FILL and KEY, and its text joins those two words.
      /// </summary>
      public static Menu FILLKEY = new Menu("DBCLIENT_MENU_FILLKEY", "Fill  Key");
      public static Menu REFRESH = new Menu("DBCLIENT_MENU_REFRESH", "Refresh");
      public static Menu AUTOCHAIN = new Menu("DBCLIENT_MENU_AUTOCHAIN", "Auto-Play");
      public static Menu PHOTO = new Menu("DBCLIENT_MENU_PHOTO", "Photo");
      public static Menu TEXTSEARCH = new Menu("DBCLIENT_MENU_TEXTSEARCH", "Text Search");
      public static Menu SEARCHCOLUMNS = new Menu("DBCLIENT_MENU_SEARCHCOLUMNS", "Search columns");
      /// <summary>
      /// The two search modes, "including" and "starting with", are told apart only by the 1 and 2
      /// suffixes on field and key. Both texts are stored in lowercase.
      /// </summary>
      public static Menu SEARCHMODE1 = new Menu("DBCLIENT_MENU_SEARCHMODE1", "including");
      public static Menu SEARCHMODE2 = new Menu("DBCLIENT_MENU_SEARCHMODE2", "starting with");
      public static Menu CREATIONDATE = new Menu("DBCLIENT_MENU_CREATIONDATE", "Creation Date");
      public static Menu FROM = new Menu("DBCLIENT_MENU_FROM", "From");
      public static Menu TO = new Menu("DBCLIENT_MENU_TO", "To");
      /// <summary>
      /// DATEINTERVAL and LASTXDAYS are the two creation-date choices. FROM and TO on the two lines
      /// above are separate labels.
      /// </summary>
      public static Menu DATEINTERVAL = new Menu("DBCLIENT_MENU_DATEINTERVAL", "date interval");
      /// <summary>
      /// LASTXDAYS heads eight choices: TODAY, then 1DAY through 7DAY. Each count has its own key,
      /// so each can be given its own wording when translated; "3 day" is the stored text for
      /// three.
      /// </summary>
      public static Menu LASTXDAYS = new Menu("DBCLIENT_MENU_LASTXDAYS", "last x days");
      public static Menu LASTXDAYS_TODAY = new Menu("DBCLIENT_MENU_LASTXDAYS_TODAY", "today");
      public static Menu LASTXDAYS_1DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_1DAY", "1 day");
      public static Menu LASTXDAYS_2DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_2DAY", "2 day");
      public static Menu LASTXDAYS_3DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_3DAY", "3 day");
      public static Menu LASTXDAYS_4DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_4DAY", "4 day");
      public static Menu LASTXDAYS_5DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_5DAY", "5 day");
      public static Menu LASTXDAYS_6DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_6DAY", "6 day");
      public static Menu LASTXDAYS_7DAY = new Menu("DBCLIENT_MENU_LASTXDAYS_7DAY", "7 day");
      public static Menu INTERESTLEVEL = new Menu("DBCLIENT_MENU_INTERESTLEVEL", "Interest Level");
      public static Menu TC = new Menu("DBCLIENT_MENU_TC", "T/C");
      public static Menu TCINTERVAL = new Menu("DBCLIENT_MENU_TCINTERVAL", "T/C Interval");
      public static Menu CAMSOURCE = new Menu("DBCLIENT_MENU_CAMSOURCE", "Cam. Source");
      public static Menu CAMPREF = new Menu("DBCLIENT_MENU_CAMPREF", "Cam. Pref.");
      public static Menu RECORDERS = new Menu("DBCLIENT_MENU_RECORDERS", "Recorders");
      public static Menu STATUS = new Menu("DBCLIENT_MENU_STATUS", "Status");
      /// <summary>
      /// GRAB and AUTOGRAB are separate keys, so the automatic variant can be worded on its own.
      /// </summary>
      public static Menu GRAB = new Menu("DBCLIENT_MENU_GRAB", "Grab");
      public static Menu AUTOGRAB = new Menu("DBCLIENT_MENU_AUTOGRAB", "AutoGrab");
      public static Menu TYPE = new Menu("DBCLIENT_MENU_TYPE", "Type");
      public static Menu OWNER = new Menu("DBCLIENT_MENU_OWNER", "Owner");
      public static Menu USER = new Menu("DBCLIENT_MENU_USER", "User");
      public static Menu GROUP = new Menu("DBCLIENT_MENU_GROUP", "Group");
      public static Menu CHOOSEITEMS = new Menu("DBCLIENT_MENU_CHOOSEITEMS", "Choose items");
      public static Menu KEYWORD = new Menu("DBCLIENT_MENU_KEYWORD", "Keyword");
      public static Menu RECURSIVESEARCH = new Menu("DBCLIENT_MENU_RECURSIVESEARCH", "Recursive");
      /// <summary>
      /// The text here is only "Clear", while ClientDatabase.CLEARSELECTION reads "Clear
      /// Selection". Inside Menu the unqualified name resolves to this entry.
      /// </summary>
      public static Menu CLEARSELECTION = new Menu("DBCLIENT_MENU_CLEARSELECTION", "Clear");
      public static Menu EDITPL = new Menu("DBCLIENT_MENU_EDITPL", "Edit playlist");
      public static Menu OPENPL = new Menu("DBCLIENT_MENU_OPENPL", "Open playlist");
      public static Menu DELETEPL = new Menu("DBCLIENT_MENU_DELETEPL", "Delete playlist");
      /// <summary>
      /// Bin commands are split across NEWCLIPBIN, NEWPLBIN, EDITRENAMEBIN, OPENBIN, LOCK_UN and
      /// DELETEBIN. LOCK_UN covers both directions with one text, "Lock/Unlock".
      /// </summary>
      public static Menu NEWCLIPBIN = new Menu("DBCLIENT_MENU_NEWCLIPBIN", "New clip bin");
      public static Menu NEWPLBIN = new Menu("DBCLIENT_MENU_NEWPLBIN", "New playlist bin");
      public static Menu EDITRENAMEBIN = new Menu("DBCLIENT_MENU_EDITRENAMEBIN", "Edit/Rename bin");
      public static Menu OPENBIN = new Menu("DBCLIENT_MENU_OPENBIN", "Open bin");
      public static Menu LOCK_UN = new Menu("DBCLIENT_MENU_LOCK_UN", "Lock/Unlock");
      public static Menu DELETEBIN = new Menu("DBCLIENT_MENU_DELETEBIN", "Delete bin");
      public static Menu FILLPL = new Menu("DBCLIENT_MENU_FILLPL", "Fill play-list");
      public static Menu DEFINEBINRULE = new Menu("DBCLIENT_MENU_DEFINEBINRULE", "Define bin rule");
      public static Menu NEWBINTREE = new Menu("DBCLIENT_MENU_NEWBINTREE", "New bin tree");
      public static Menu NEWDIR = new Menu("DBCLIENT_MENU_NEWDIR", "New directory");
      public static Menu RENAMESEL = new Menu("DBCLIENT_MENU_RENAMESEL", "Rename selected");
      public static Menu DELETESEL = new Menu("DBCLIENT_MENU_DELETESEL", "Delete selected");
      public static Menu SAVEGRIDORG = new Menu("DBCLIENT_MENU_SAVEGRIDORG", "Save Grid Organisation");
      public static Menu TOOLTIPSHOWVIDEODISPLAY = new Menu("DBCLIENT_MENU_TOOLTIPSHOWVIDEODISPLAY", "Show/Hide the video display zone");
      public static Menu TOOLTIPSHOWSAVESEARCHFILTERS = new Menu("DBCLIENT_MENU_TOOLTIPSHOWSAVESEARCHFILTERS", "Show/Hide the save search filters");
      public static Menu TOOLTIPSEARCH = new Menu("DBCLIENT_MENU_TOOLTIPSEARCH", "Allow to search for clips or logs from a keyword grid.");
      /// <summary>
      /// The text states a precondition to the user: keywords have to be chosen from a keyword grid
      /// first. Nothing in this file checks that condition.
      /// </summary>
      public static Menu TOOLTIPASSIGN = new Menu("DBCLIENT_MENU_TOOLTIPASSIGN", "Allow to assign keyword(s) to clips. Keywords must be selected from a keyword grid.");
      public static Menu TOOLTIPSEARCHENGINE = new Menu("DBCLIENT_MENU_TOOLTIPSEARCHENGINE", "Free text search.");
      public static Menu TOOLTIPPLAY = new Menu("DBCLIENT_MENU_TOOLTIPPLAY", "Allow to play clips when they are selected.");
      public static Menu TOOLTIPBROWSE = new Menu("DBCLIENT_MENU_TOOLTIPBROWSE", "Allow to load clips when they are selected.");
      public static Menu TOOLTIPKEY = new Menu("DBCLIENT_MENU_TOOLTIPKEY", "View key clips only.");
      public static Menu TOOLTIPFILL = new Menu("DBCLIENT_MENU_TOOLTIPFILL", "View fill clips only.");
      public static Menu TOOLTIPFILLANDKEY = new Menu("DBCLIENT_MENU_TOOLTIPFILLANDKEY", "View fill and key clip associations");
      public static Menu TOOLTIPAUTOREFRESH = new Menu("DBCLIENT_MENU_TOOLTIPAUTOREFRESH", "Auto-Refresh");
      public static Menu TOOLTIPAUTOREFRESHINFILTERMODE = new Menu("DBCLIENT_MENU_TOOLTIPAUTOREFRESHINFILTERMODE", "Auto-Refresh in filter mode");
      public static Menu TOOLTIPAUTOREFRESHMODEOFDB = new Menu("DBCLIENT_MENU_TOOLTIPAUTOREFRESHMODEOFDB", "Auto-Refresh mode of Database Explorer");
      public static Menu TOOLTIPREFRESH = new Menu("DBCLIENT_MENU_TOOLTIPREFRESH", "Refresh");
      public static Menu TOOLTIPDISPLAYEXPLORER = new Menu("DBCLIENT_MENU_TOOLTIPDISPLAYEXPLORER", "Display/Hide the Explorer");
      public static Menu TOOLTIPCHANGEVIEW = new Menu("DBCLIENT_MENU_TOOLTIPCHANGEVIEW", "Change the Clip list view");
      public static Menu SHOWOFFLINEIPDSTRORAGES = new Menu("DBCLIENT_MENU_SHOWOFFLINEIPDSTRORAGES", "Show offline IP Drive storages");
      public static Menu SHOWLORESTREE = new Menu("DBCLIENT_MENU_SHOWLORESTREE", "Show LoRes tree");
      public static Menu SHOWCLIPELEMENTS = new Menu("DBCLIENT_MENU_SHOWCLIPELEMENTS", "Show Clip Elements plugin");
      public static Menu SHOWMEDIAFILES = new Menu("DBCLIENT_MENU_SHOWMEDIAFILES", "Show Media Files plugin");
      public static Menu LIMITRESULT = new Menu("DBCLIENT_MENU_LIMITRESULT", "Limit Result Count");
      public static Menu MYTRANSFERTSONLY = new Menu("DBCLIENT_MENU_MYTRANSFERTSONLY", "My transfers only");
      public static Menu CLIPELEMENTASSOCIATION = new Menu("DBCLIENT_MENU_CLIPELEMENTASSOCIATION", "Clip Element Association");
      public static Menu LINK = new Menu("DBCLIENT_MENU_LINK", "Link");
      public static Menu UNLINK = new Menu("DBCLIENT_MENU_UNLINK", "Unlink");
      /// <summary>
      /// The key reads DBCLIENT_MENU_DELETEFILLKEYLINK, without the underscore the field name has
      /// between DELETE and FILLKEY. The key passed here is what the base receives, so any lookup
      /// by key must use it as written.
      /// </summary>
      public static Menu DELETE_FILLKEY_LINK = new Menu("DBCLIENT_MENU_DELETEFILLKEYLINK", "Delete fill and key link");
      public static Menu NOBINSELECTED = new Menu("DBCLIENT_MENU_NOBINSELECTED", "(NO BIN SELECTED)");
      public static Menu SENDTOBIN = new Menu("DBCLIENT_MENU_SENDTOBIN", "Send to bin");
      public static Menu INDEFAULTBIN = new Menu("DBCLIENT_MENU_INDEFAULTBIN", "In the default bin");
      public static Menu INCURRENTBIN = new Menu("DBCLIENT_MENU_INCURRENTBIN", "In the current bin");
      public static Menu CREATENEWPLOFFLINE = new Menu("DBCLIENT_MENU_CREATENEWPLOFFLINE", "Create a new playlist (off-line)");
      /// <summary>
      /// Same as CREATENEWPLOFFLINE on the line above, but with a %1 marker in parentheses where
      /// the default bin is named, so this text is only complete once that value is supplied.
      /// </summary>
      public static Menu CREATENEWPLOFFLINEBIN = new Menu("DBCLIENT_MENU_CREATENEWPLOFFLINEBIN", "Create a new playlist (off-line) in default bin (%1)");
      public static Menu DELFROMBINONLY = new Menu("DBCLIENT_MENU_DELFROMBINONLY", "Remove from bin only");
      public static Menu NEWPLNAME = new Menu("DBCLIENT_MENU_NEWPLNAME", "Enter new playlist name");
      public static Menu RENAMEPL = new Menu("DBCLIENT_MENU_RENAMEPL", "Rename playlist");
      public static Menu BINRULES = new Menu("DBCLIENT_MENU_BINRULES", "Bin rules");
      public static Menu SETDEFAULTBIN = new Menu("DBCLIENT_MENU_SETDEFAULTBIN", "Set as default bin");
      public static Menu SETDEFAULTPL = new Menu("DBCLIENT_MENU_SETDEFAULTPL", "Set as default playlist");
      public static Menu ST = new Menu("DBCLIENT_MENU_ST", "ST");
      public static Menu DELFOMBINANDXT = new Menu("DBCLIENT_MENU_DELFOMBINANDXT", "Delete");
      public static Menu DELFILLKEYLINK = new Menu("DBCLIENT_MENU_DELFILLKEYLINK", "Delete fill and key link");
      public static Menu DELSELASSETITEMS = new Menu("DBCLIENT_MENU_DELSELASSETITEMS", "Delete Selected Clip Elements");
      public static Menu MODIFYTCIN = new Menu("DBCLIENT_MENU_MODIFYTCIN", "Modify T/C IN or date");
      /// <summary>
      /// The three SENDDEFAULT entries each name a default destination: bin, playlist and
      /// near-line.
      /// </summary>
      public static Menu SENDDEFAULTBIN = new Menu("DBCLIENT_MENU_SENDDEFAULTBIN", "Default Bin");
      public static Menu SENDDEFAULTPL = new Menu("DBCLIENT_MENU_SENDDEFAULTPL", "Default Playlist");
      public static Menu SENDDEFAULTNEARLINE = new Menu("DBCLIENT_MENU_SENDDEFAULTNEARLINE", "Default NearLine");
      public static Menu EXPORTDOT = new Menu("DBCLIENT_MENU_EXPORTDOT", "Export...");
      public static Menu IMPORTDOT = new Menu("DBCLIENT_MENU_IMPORTDOT", "Import...");
      public static Menu IMPORTPLAYLIST = new Menu("DBCLIENT_MENU_IMPORTPLAYLIST", "Import a playlist...");
      public static Menu EXPORT_TO = new Menu("DBCLIENT_MENU_EXPORT_TO", "Export to");
      /// <summary>
      /// CREATEOFFLINECOPY and CREATEONLINECOPY differ in wording, and the on-line one reads only
      /// "Create a copy".
      /// </summary>
      public static Menu CREATEOFFLINECOPY = new Menu("DBCLIENT_MENU_CREATEOFFLINECOPY", "Create an off-line copy");
      public static Menu CREATEONLINECOPY = new Menu("DBCLIENT_MENU_CREATEONLINECOPY", "Create a copy");
      public static Menu MAKEPLONLINE = new Menu("DBCLIENT_MENU_MAKEPLONLINE", "Make the playlist on-line");
      public static Menu COPYPLCLIPSLOCAL = new Menu("DBCLIENT_MENU_COPYPLCLIPSLOCAL", "Copy playlist clips locally");
      public static Menu COPYLONG = new Menu("DBCLIENT_MENU_COPYLONG", "Copy long");
      public static Menu COPYSHORT = new Menu("DBCLIENT_MENU_COPYSHORT", "Copy short");
      public static Menu DONTAPPLY = new Menu("DBCLIENT_MENU_DONTAPPLY", "Don't apply");
      public static Menu IMPORTFROMFILE = new Menu("DBCLIENT_MENU_IMPORTFROMFILE", "Import from file");
      public static Menu EXPORTTOFILE = new Menu("DBCLIENT_MENU_EXPORTTOFILE", "Export to file");
      public static Menu EXPORTLOGINGPROF = new Menu("DBCLIENT_MENU_EXPORTLOGINGPROF", "Export current logging profile");
      public static Menu RENDIRECTORY = new Menu("DBCLIENT_MENU_RENDIRECTORY", "Rename directory");
      public static Menu MAKEPLONLINECAPTION = new Menu("DBCLIENT_MENU_MAKEPLONLINECAPTION", "Make a playlist on-line");
      public static Menu SELECT_XT_PLONLINE = new Menu("DBCLIENT_MENU_SELECT_XT_PLONLINE", "Select the XT on which you would like to make the playlist on-line");
      public static Menu SELECTXTCAPTION = new Menu("DBCLIENT_MENU_SELECTXTCAPTION", "Select an XT");
      public static Menu SELECT_XT_PLIMPORT = new Menu("DBCLIENT_MENU_SELECT_XT_PLIMPORT", "On which XT would you like to import your play-list(s)?");
      public static Menu CREATEFILELORES = new Menu("DBCLIENT_MENU_CREATEFILELORES", "Create File LoRes");
      public static Menu RESTORE = new Menu("DBCLIENT_MENU_RESTORE", "Restore to XT");
      public static Menu RESTOREDEFAULTXT = new Menu("DBCLIENT_MENU_RESTOREDEFAULTXT", "Restore to Default XT");
      public static Menu RESTOREORIGINALLOCATION = new Menu("DBCLIENT_MENU_RESTOREORIGINALLOCATION", "Restore to Original Location");
      public static Menu CREATEASSETFILE = new Menu("DBCLIENT_MENU_CREATEASSETFILE", "Create Clip for file");
      public static Menu RULES = new Menu("DBCLIENT_MENU_RULES", "Rules");
      public static Menu CLIPS = new Menu("DBCLIENT_MENU_CLIPS", "Clips");
      /// <summary>
      /// VALIDITY and UNTIL share field names with entries in BinRules. Inside BinRules the
      /// unqualified names resolve to BinRules' own fields, so code there has to write
      /// Menu.VALIDITY to reach this one.
      /// </summary>
      public static Menu VALIDITY = new Menu("DBCLIENT_MENU_VALIDITY", "Validity");
      public static Menu UNTIL = new Menu("DBCLIENT_MENU_UNTIL", "Until");
      public static Menu DURATION = new Menu("DBCLIENT_MENU_DURATION", "Duration");
      public static Menu XTSERVERS = new Menu("DBCLIENT_MENU_XTSERVERS", "XT Servers");
      public static Menu PLAYLISTS = new Menu("DBCLIENT_MENU_PLAYLISTS", "Play-lists");
      public static Menu LOGS = new Menu("DBCLIENT_MENU_LOGS", "Logs");
      public static Menu NEXT_CLIP = new Menu("DBCLIENT_MENU_NEXT_CLIP", "Next clip:");
      public static Menu SHOWHIDE_INVALIDATED_ITEMS = new Menu("DBCLIENT_SHOWHIDE_INVALIDATED_ITEMS", "Show or hide invalidated items");
      public static Menu CONNECTION_POOL = new Menu("DBCLIENT_MENU_CONNECTION_POOL", "Connection pool");
      public static Menu SHOW_INVALIDATED_ITMES = new Menu("DBCLIENT_MENU_SHOW_INVALIDATED_ITMES", "Show invalidated items");
      public static Menu DELETE_ALLUNUSED_PL = new Menu("DBCLIENT_MENU_DELETE_ALLUNUSED_PL", "Delete all unused playlists");
      public static Menu VIEW_CLIP_STATUS_HISTORY = new Menu("DBCLIENT_MENU_VIEW_CLIP_STATUS_HISTORY", "View Clip Status History");
      /// <summary>
      /// MULTICAM_TIMECODE is the heading, and the player and timeline timecode choices on the next
      /// two lines are its options.
      /// </summary>
      public static Menu MULTICAM_TIMECODE = new Menu("DBCLIENT_MENU_MULTICAM_TIMECODE", "Multi Camera Timecode Filtering");
      public static Menu PLAYER_TIMECODE = new Menu("DBCLIENT_MENU_PLAYER_TIMECODE", "Player Timecode");
      public static Menu TIMELINE_TIMECODE = new Menu("DBCLIENT_MENU_TIMELINE_TIMECODE", "Timeline Timecode");
      /// <summary>
      /// The three tree placements, left, right and top, are separate entries, one for each choice.
      /// </summary>
      public static Menu TREE_ON_LEFT = new Menu("DBCLIENT_MENU_TREE_ON_LEFT", "Tree on the left");
      public static Menu TREE_ON_RIGHT = new Menu("DBCLIENT_MENU_TREE_ON_RIGHT", "Tree on the right");
      public static Menu TREE_ON_TOP = new Menu("DBCLIENT_MENU_TREE_ON_TOP", "Tree on the top");
      public static Menu FILES_RESTORE = new Menu("DBCLIENT_MENU_FILES_RESTORE", "Restore");
      public static Menu FILES_IMPORT = new Menu("DBCLIENT_MENU_FILES_IMPORT", "Import files to directory");
      public static Menu FILES_REFERENCE = new Menu("DBCLIENT_MENU_FILES_REFERENCE", "Reference files already in this directory");
      public static Menu FILES_UPDATEMETADATA = new Menu("DBCLIENT_MENU_FILES_UPDATEMETADATA", "Update metadata in TORBETOR mxf files");
      public static Menu FILES_UPDATEGENERATEXML = new Menu("DBCLIENT_MENU_FILES_UPDATEGENERATEXML", "Update/generate xml metadata files");
      public static Menu GOTO_DEFAULT_BIN = new Menu("DBCLIENT_MENU_GOTO_DEFAULT_BIN", "Go To Default bin");
      public static Menu SET_CURRENT_BINFILTER = new Menu("DBCLIENT_MENU_SET_CURRENT_BINFILTER", "Set current filter as bin filter");
      public static Menu LOAD_CURRENT_BINFILTER = new Menu("DBCLIENT_MENU_LOAD_CURRENT_BINFILTER", "Load current bin filter");
      public static Menu BINRULES_CREATE = new Menu("DBCLIENT_MENU_BINRULES_CREATE", "Create bin rules");
      public static Menu BINRULES_MODIFY = new Menu("DBCLIENT_MENU_BINRULES_MODIFY", "Modify bin rules");
      public static Menu BINRULES_DELETE = new Menu("DBCLIENT_MENU_BINRULES_DELETE", "Delete bin rules");
      public static Menu SAVECURRENTAPPLIEDFILTERS = new Menu("DBCLIENT_MENU_SAVECURRENTAPPLIEDFILTERS", "Save current applied filters");
      public static Menu CONVERTTIMELINE = new Menu("DBCLIENT_MENU_CONVERTTIMELINE", "Convert Timeline");
      public static Menu COPYBYGIGE = new Menu("DBCLIENT_MENU_COPYBYGIGE", "Copy by GigE");
      public static Menu DELETE_TIMELINEANDCLIPS = new Menu("DBCLIENT_MENU_DELETE_TIMELINEANDCLIPS", "Delete Timeline and Clips");
      /// <summary>
      /// Showing and hiding the timecode search are two entries, one for each state, not one
      /// toggled text.
      /// </summary>
      public static Menu DISPLAYTCSEARCH = new Menu("DBCLIENT_MENU_DISPLAYTCSEARCH", "Display timecode search");
      public static Menu HIDETCSEARCH = new Menu("DBCLIENT_MENU_HIDETCSEARCH", "Hide timecode search");
    }

    /// <summary>
    /// Groups prompts, dialog captions, confirmation questions, search tooltips, status
    /// abbreviations and help text. Most keys carry a DBCLIENT_INFOMSG_ segment, with the
    /// exceptions noted below.
    /// </summary>
    [System.SerializableAttribute()]
    public class InfoMsg : JallaDexDefinition
    {
      /// <summary>
      /// Private and on the nested type, so InfoMsg entries come only from the initializers in this
      /// class.
      /// </summary>
      InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

      // Attributes
      public static InfoMsg NEWSEARCHFILCAPTION = new InfoMsg("DBCLIENT_INFOMSG_NEWSEARCHFILCAPTION", "New search filter");
      /// <summary>
      /// NEWSEARCHFILCAPTION above and this entry are the create and modify captions. The name and
      /// description labels on the next two lines carry no colon.
      /// </summary>
      public static InfoMsg MODIFYSEARCHFILCAPTION = new InfoMsg("DBCLIENT_INFOMSG_MODIFYSEARCHFILCAPTION", "Modify search filter");
      public static InfoMsg SEARCHFILNAME = new InfoMsg("DBCLIENT_INFOMSG_SEARCHFILNAME", "Search filter name");
      public static InfoMsg SEARCHFILDESCRIPTION = new InfoMsg("DBCLIENT_INFOMSG_SEARCHFILDESCRIPTION", "Search filter description");
      /// <summary>
      /// Asks a yes-or-no question, and CLIPALREADYASSOCIATED_TITLE on the next line is its caption
      /// under a separate key.
      /// </summary>
      public static InfoMsg CLIPALREADYASSOCIATED = new InfoMsg("DBCLIENT_INFOMSG_CLIPALREADYASSOCIATED", "This fill clip is already associated to a key clip. Change association?");
      public static InfoMsg CLIPALREADYASSOCIATED_TITLE = new InfoMsg("DBCLIENT_INFOMSG_CLIPALREADYASSOCIATED_TITLE", "Change association");
      /// <summary>
      /// The apostrophe in "won’t" is a typographic character, not ASCII, so the source file's
      /// encoding has to keep it intact. The %1 marker sits inside single quotes where the log
      /// sheet is named.
      /// </summary>
      public static InfoMsg DELETESHAREDLOGSHEET = new InfoMsg("DBCLIENT_INFOMSG_DELETESHAREDLOGSHEET", "As log sheets are shared amongst all workstations of the network, if you delete this log sheet '%1', it won’t be available to anyone anymore. Are you sure?");
      /// <summary>
      /// "(s)" lets one text serve any count: 1 gives "Delete 1 timeline(s) ?" and 4 gives "Delete
      /// 4 timeline(s) ?". The space before the question mark is stored.
      /// </summary>
      public static InfoMsg DELETETIMELINE = new InfoMsg("DBCLIENT_INFOMSG_DELETETIMELINE", "Delete %1 timeline(s) ?");
      public static InfoMsg DELETETIMELINE_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETETIMELINE_TITLE", "Delete Timelines");
      public static InfoMsg DELETECLIP = new InfoMsg("DBCLIENT_INFOMSG_DELETECLIP", "Delete %1 clip(s) ?");
      public static InfoMsg DELETECLIP_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETECLIP_TITLE", "Delete Clips");
      public static InfoMsg DELETESAVEDFILTERS = new InfoMsg("DBCLIENT_INFOMSG_DELETESAVEDFILTERS", "Are you sure you want to definitely delete these filters ?");
      public static InfoMsg DELETESAVEDFILTERS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETESAVEDFILTERS_TITLE", "Delete filters ?");
      public static InfoMsg NEWSAVEDFILTERS = new InfoMsg("DBCLIENT_INFOMSG_NEWSAVEDFILTERS", "Name :");
      /// <summary>
      /// NEWSAVEDFILTERS_TITLE and RENAMESAVEDFILTERS_TITLE both carry a %1 in parentheses. Only
      /// the new-filter case has a prompt entry of its own, "Name :" on the line above.
      /// </summary>
      public static InfoMsg NEWSAVEDFILTERS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_NEWSAVEDFILTERS_TITLE", "New filters (%1)");
      public static InfoMsg RENAMESAVEDFILTERS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_RENAMESAVEDFILTERS_TITLE", "Rename filters (%1)");
      public static InfoMsg EXISTSAVEDFILTERS = new InfoMsg("DBCLIENT_INFOMSG_EXISTSAVEDFILTERS", "The name you specified already exists for another filter, please enter another name.");
      public static InfoMsg EXISTSAVEDFILTERS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_EXISTSAVEDFILTERS_TITLE", "Filter name already exists");
      /// <summary>
      /// The filter name goes into %1 between single quotes, so a name such as Goals yields
      /// "...update the filter 'Goals' with...".
      /// </summary>
      public static InfoMsg UPDATESAVEDFILTERS = new InfoMsg("DBCLIENT_INFOMSG_UPDATESAVEDFILTERS", "Are you sure you want to update the filter '%1' with the filters currently applied ?");
      public static InfoMsg UPDATESAVEDFILTERS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_UPDATESAVEDFILTERS_TITLE", "Update filters ?");
      /// <summary>
      /// In the one-item form %1 is the bin name. In the plural form on the next line %1 is the
      /// count and %2 the bin, so the same marker holds a different value in each.
      /// </summary>
      public static InfoMsg REMOVE_1CLIP_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_1CLIP_FROM_BIN", "Are you sure you want to remove the clip from the bin '%1'?");
      /// <summary>
      /// With 3 clips and a bin called Highlights, %1 becomes 3 and %2 becomes Highlights: "Are you
      /// sure you want to remove 3 clips from the bin 'Highlights'?" The playlist and timeline
      /// pairs below use the same marker layout.
      /// </summary>
      public static InfoMsg REMOVE_CLIPS_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN", "Are you sure you want to remove %1 clips from the bin '%2'?");
      public static InfoMsg REMOVE_1PL_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_1PL_FROM_BIN", "Are you sure you want to remove the playlist from the bin '%1'?");
      public static InfoMsg REMOVE_PLS_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_PLS_FROM_BIN", "Are you sure you want to remove %1 playlists from the bin '%2'?");
      public static InfoMsg REMOVE_1TL_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_1TL_FROM_BIN", "Are you sure you want to remove the timeline from the bin '%1'?");
      public static InfoMsg REMOVE_TLS_FROM_BIN = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN", "Are you sure you want to remove %1 timelines from the bin '%2'?");
      /// <summary>
      /// One caption for each item kind covers both the single and the plural question, so these
      /// three titles serve the six messages above.
      /// </summary>
      public static InfoMsg REMOVE_CLIPS_FROM_BIN_TITLE = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN_TITLE", "Removing clips from bin");
      public static InfoMsg REMOVE_PLS_FROM_BIN_TITLE = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_PLS_FROM_BIN_TITLE", "Removing playlists from bin");
      public static InfoMsg REMOVE_TLS_FROM_BIN_TITLE = new InfoMsg("DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN_TITLE", "Removing timelines from bin");
      public static InfoMsg DELETEBIN = new InfoMsg("DBCLIENT_INFOMSG_DELETEBIN", "Delete %1 bin(s) ?");
      public static InfoMsg DELETEBIN_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETEBIN_TITLE", "Delete Bins");
      public static InfoMsg BINNAME = new InfoMsg("DBCLIENT_INFOMSG_BINNAME", "Enter new bin name");
      public static InfoMsg BINNAME_TITLE = new InfoMsg("DBCLIENT_INFOMSG_BINNAME_TITLE", "Create a new bin");
      public static InfoMsg BINNAMEMODIFY_TITLE = new InfoMsg("DBCLIENT_INFOMSG_BINNAMEMODIFY_TITLE", "Modify a bin");
      public static InfoMsg DEFAULTBINNAME = new InfoMsg("DBCLIENT_INFOMSG_DEFAULTBINNAME", "default bin");
      public static InfoMsg BINTREENAME = new InfoMsg("DBCLIENT_INFOMSG_BINTREENAME", "Enter bin tree name");
      public static InfoMsg BINTREENAME_TITLE = new InfoMsg("DBCLIENT_INFOMSG_BINTREENAME_TITLE", "Bin tree name");
      public static InfoMsg DEFAULTBINTREENAME = new InfoMsg("DBCLIENT_INFOMSG_DEFAULTBINTREENAME", "default bin tree");
      /// <summary>
      /// PROCESSINGQUERY, PASTEOK and PASTENOK are fixed texts without markers, so none of them can
      /// name the item involved.
      /// </summary>
      public static InfoMsg PROCESSINGQUERY = new InfoMsg("DBCLIENT_INFOMSG_PROCESSINGQUERY", "Processing query ...");
      public static InfoMsg PASTEOK = new InfoMsg("DBCLIENT_INFOMSG_PASTEOK", "Paste OK");
      public static InfoMsg PASTENOK = new InfoMsg("DBCLIENT_INFOMSG_PASTENOK", "Paste NOK");
      /// <summary>
      /// The log tree entries mirror the bin tree ones: a default name, a prompt and title, then a
      /// delete question and caption.
      /// </summary>
      public static InfoMsg DEFAULTLOGTREE = new InfoMsg("DBCLIENT_INFOMSG_DEFAULTLOGTREE", "default logtree");
      public static InfoMsg LOGTREENAME = new InfoMsg("DBCLIENT_INFOMSG_LOGTREENAME", "Enter the log tree name");
      public static InfoMsg LOGTREENAME_TITLE = new InfoMsg("DBCLIENT_INFOMSG_LOGTREENAME_TITLE", "Log tree name");
      public static InfoMsg DELETE_LOGTREE = new InfoMsg("DBCLIENT_INFOMSG_DELETE_LOGTREE", "Delete selected logtree?");
      public static InfoMsg DELETE_LOGTREE_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETE_LOGTREE_TITLE", "Delete logtree");
      /// <summary>
      /// The wording itself ties YES to creating an off-line copy and inserting, and NO to
      /// inserting only. A reworded or translated text has to keep the same answer-to-action
      /// pairing, because that pairing is stated only in the text.
      /// </summary>
      public static InfoMsg CREATE_OFFLINE_COPYINSERT = new InfoMsg("DBCLIENT_INFOMSG_CREATE_OFFLINE_COPYINSERT", "Create off-line copy and insert (YES) or insert only (NO)?");
      /// <summary>
      /// Tells the user that deleting a bin directory also removes its sub-directories and bins.
      /// The text gives no count.
      /// </summary>
      public static InfoMsg DELETE_BIN_DIRECTORY = new InfoMsg("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY", "Are you sure you want to delete this bin directory? All its sub-directories and bins will be deleted as well.");
      public static InfoMsg DELETE_BIN_DIRECTORY_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY_TITLE", "Delete bin directory");
      public static InfoMsg DELETE_SELECTED_PLS = new InfoMsg("DBCLIENT_INFOMSG_DELETE_SELECTED_PLS", "Are you sure you would like to delete the selected playlist(s)?");
      public static InfoMsg DELETE_SELECTED_PLS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETE_SELECTED_PLS_TITLE", "Delete playlist(s)");
      public static InfoMsg DELETE_SELECTED_CLIPS = new InfoMsg("DBCLIENT_INFOMSG_DELETE_SELECTED_CLIPS", "Are you sure you would like to delete the selected clip(s)?");
      public static InfoMsg DELETE_SELECTED_CLIPS_TITLE = new InfoMsg("DBCLIENT_INFOMSG_DELETE_SELECTED_CLIPS_TITLE", "Delete clip(s)");
      public static InfoMsg WARNING = new InfoMsg("DBCLIENT_INFOMSG_WARNING", "Warning");
      /// <summary>
      /// No space before the question mark here, unlike DELETECLIP and DELETETIMELINE. Spacing
      /// comes only from each stored text.
      /// </summary>
      public static InfoMsg DELETEPLT = new InfoMsg("DBCLIENT_INFOMSG_DELETEPLT", "Delete %1 playlist(s)?");
      public static InfoMsg DELETETARGET = new InfoMsg("DBCLIENT_INFOMSG_DELETETARGET", "Are you sure to want to delete these archive target ?");
      /// <summary>
      /// The key lacks the INFOMSG segment the entries around it carry. It is passed as written, so
      /// lookups must use DBCLIENT_JOBINPROGRESS.
      /// </summary>
      public static InfoMsg JOBINPROGRESS = new InfoMsg("DBCLIENT_JOBINPROGRESS", "There are transfers in progress for this target. Please wait before delete.");
      public static InfoMsg TOOLTIPCREATIONDATE = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPCREATIONDATE", "Search for elements created at specific dates");
      /// <summary>
      /// The 0 to 3 star range is stated only in this text, and nothing in this file limits the
      /// value to that range.
      /// </summary>
      public static InfoMsg TOOLTIPINTERESTLEVEL = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPINTERESTLEVEL", "Search for clips with a specific interest level from 0 to 3 stars");
      public static InfoMsg TOOLTIPCAMPREF = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPCAMPREF", "Search for elements with a specific cam pref");
      public static InfoMsg TOOLTIPCAMSOURCE = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPCAMSOURCE", "Search for elements with a specific cam source");
      public static InfoMsg TOOLTIPSPECIFICDURATION = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPSPECIFICDURATION", "Search for elements with a specific duration");
      public static InfoMsg TOOLTIPKEYWORD = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPKEYWORD", "Search for elements with specific keywords");
      /// <summary>
      /// Holds "Seach" as stored, and the key is unaffected by the wording.
      /// </summary>
      public static InfoMsg TOOLTIPSTATUS = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPSTATUS", "Seach for elements with a specific status");
      public static InfoMsg TOOLTIPTIMECODE = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPTIMECODE", "Search for elements including a specific timecode");
      public static InfoMsg TOOLTIPTIMECODEINTERVAL = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPTIMECODEINTERVAL", "Search for elements included in a specific timecode interval");
      public static InfoMsg TOOLTIPTEXTSEARCH = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPTEXTSEARCH", "Search for elements using full-text search");
      public static InfoMsg TOOLTIPFILLKEYCLIP = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPFILLKEYCLIP", "Search for Normal, Fill and Key clips");
      public static InfoMsg TOOLTIPUSERGROUP = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPUSERGROUP", "Search for elements belonging to a specific user / group");
      public static InfoMsg TOOLTIPSPECIFICRECORDER = new InfoMsg("DBCLIENT_INFOMSG_TOOLTIPSPECIFICRECORDER", "Search for elements from a specific recorder");
      public static InfoMsg NOPLSELECTED = new InfoMsg("DBCLIENT_INFOMSG_NOPLSELECTED", "NO PLAYLIST SELECTED");
      /// <summary>
      /// One caption serves two messages with %1 as the clip: MESSAGE asks whether to delete
      /// anyway, and WARNING says unprotecting has to come first.
      /// </summary>
      public static InfoMsg DEL_CLIP_PROTECTED_CAPTION = new InfoMsg("DBCLIENT_INFOMSG_DEL_CLIP_PROTECTED_CAPTION", "Warning - Protected clip");
      public static InfoMsg DEL_CLIP_PROTECTED_MESSAGE = new InfoMsg("DBCLIENT_INFOMSG_DEL_CLIP_PROTECTED_MESSAGE", "The clip %1 is protected. Are you sure you want to delete it anyway?");
      public static InfoMsg DEL_CLIP_PROTECTED_WARNING = new InfoMsg("DBCLIENT_INFOMSG_DEL_CLIP_PROTECTED_WARNING", "The clip %1 is protected. The clip must be unprotect before it can be deleted.");
      /// <summary>
      /// NOTARCHIVED and NOTPROTECTED hold two-letter texts, and their keys, like the
      /// TOOLTIPSEARCH_ keys that follow, omit the INFOMSG segment.
      /// </summary>
      public static InfoMsg NOTARCHIVED = new InfoMsg("DBCLIENT_NOTARCHIVED", "NA");
      public static InfoMsg NOTPROTECTED = new InfoMsg("DBCLIENT_NOTPROTECTED", "NP");
      /// <summary>
      /// The three protection states are not protected, protected by this application only, and
      /// protected by another protocol, each with its own key.
      /// </summary>
      public static InfoMsg TOOLTIPSEARCH_NOTPROT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_NOTPROT", "Not protected");
      public static InfoMsg TOOLTIPSEARCH_IPD_PROT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_IPD_PROT", "Protected only by IpDirector");
      public static InfoMsg TOOLTIPSEARCH_OTHER_PROT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_OTHER_PROT", "Protected by another protocol");
      /// <summary>
      /// Archive state tooltips follow a pattern: NOTARCH, then TOARCH_ for in progress, ARCH_ for
      /// success and ERR_ for errors, each with a target suffix. TOARCH_ and ARCH_ have five
      /// targets each.
      /// </summary>
      public static InfoMsg TOOLTIPSEARCH_NOTARCH = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_NOTARCH", "Not Archived");
      public static InfoMsg TOOLTIPSEARCH_TOARCH_XF = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_TOARCH_XF", "Exporting to XFile");
      public static InfoMsg TOOLTIPSEARCH_TOARCH_DEF = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_TOARCH_DEF", "Exporting to a storage");
      public static InfoMsg TOOLTIPSEARCH_TOARCH_CE = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_TOARCH_CE", "Exporting to CleanEdit");
      public static InfoMsg TOOLTIPSEARCH_TOARCH_BRAVEREN = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_TOARCH_BRAVEREN", "Exporting to BRAVEREN");
      public static InfoMsg TOOLTIPSEARCH_TOARCH_XT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_TOARCH_XT", "Copying to an XT");
      public static InfoMsg TOOLTIPSEARCH_ARCH_XF = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ARCH_XF", "Successfully exported to XFile");
      public static InfoMsg TOOLTIPSEARCH_ARCH_DEF = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ARCH_DEF", "Successfully exported to a Storage");
      public static InfoMsg TOOLTIPSEARCH_ARCH_CE = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ARCH_CE", "Successfully exported to CleanEdit");
      public static InfoMsg TOOLTIPSEARCH_ARCH_BRAVEREN = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ARCH_BRAVEREN", "Successfully exported to BRAVEREN");
      public static InfoMsg TOOLTIPSEARCH_ARCH_XT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ARCH_XT", "Successfully copied to an XT");
      /// <summary>
      /// The ERR_ group covers four targets: XF, CE, XT and one more. The DEF suffix used by
      /// TOARCH_ and ARCH_ has no ERR_ entry.
      /// </summary>
      public static InfoMsg TOOLTIPSEARCH_ERR_XF = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ERR_XF", "Exported to XFile with errors");
      public static InfoMsg TOOLTIPSEARCH_ERR_CE = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ERR_CE", "Exported to CleanEdit with errors");
      public static InfoMsg TOOLTIPSEARCH_ERR_BRAVEREN = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ERR_BRAVEREN", "Exported to BRAVEREN with errors");
      public static InfoMsg TOOLTIPSEARCH_ERR_XT = new InfoMsg("DBCLIENT_TOOLTIPSEARCH_ERR_XT", "Copied to an XT with errors");
      /// <summary>
      /// The title and seven texts form a help panel. TEXT_1 introduces it and TEXT_2 through
      /// TEXT_7 each describe one rule. The \" escapes become literal double quotes in the text.
      /// </summary>
      public static InfoMsg QUICKTEXTSEARCH_TITLE = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TITLE", "Help - Text Search Rules");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_1 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_1", "Here are the different text search possibilities : ");
      /// <summary>
      /// These texts only describe search rules in words. The search itself is not defined here, so
      /// rewording a rule changes what the user reads, not how searching behaves.
      /// </summary>
      public static InfoMsg QUICKTEXTSEARCH_TEXT_2 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_2", "Search for whole word \"yellow\" AND \"card\".  A result will be returned even if present in two different fields (columns) (ex: yellow in name, card in keywords). ");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_3 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_3", "Search for whole word \"yellow\" OR \"card\".  A result will be returned if \"yellow\" or \"card\" is found in at least one field (column).");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_4 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_4", "Searches for exact matches of \"yellow card\".  Within quotes, every characters are considered as charaters and not operators or wildcards.");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_5 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_5", "Search for \"just\" at the beginning of a word.  A result will be provided if at least a word begins by \"just\" in at least one field (column).");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_6 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_6", "Search for all words including \"card\".  A result will be provided if a word includes the text \"ber\" (i.e : timberlake, Berlin).  Using such type of requests will imply much process on the database and will be slower.");
      public static InfoMsg QUICKTEXTSEARCH_TEXT_7 = new InfoMsg("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_7", "Search for a whole field matching card.");
      public static InfoMsg SELECT_COLUMN_QT_TITLE = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_TITLE", "Quick Text Search Column Settings (%1)");
      public static InfoMsg SELECT_COLUMN_QT_DESC = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_DESC", "Select columns, whole profiles and/or metadata from profiles you would like to used for text search.");
      public static InfoMsg SELECT_COLUMN_QT_LEFT = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_LEFT", "(%1) Columns :");
      public static InfoMsg SELECT_COLUMN_QT_RIGHT = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_RIGHT", "Quick Text Search Columns :");
      public static InfoMsg SELECT_COLUMN_QT_VISIBLE = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_VISIBLE", "Visible Columns");
      public static InfoMsg SELECT_COLUMN_QT_SELECT = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_SELECT", "Select All");
      public static InfoMsg SELECT_COLUMN_QT_UNSELECT = new InfoMsg("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_UNSELECT", "Unselect All");
    }

    /// <summary>
    /// Holds error texts under DBCLIENT_ERRORMSG_ keys. ERROR on the next line is a general
    /// caption, and the rest are specific messages, some with a %1 marker.
    /// </summary>
    [System.SerializableAttribute()]
    public class ErrorMsg : JallaDexDefinition
    {
      /// <summary>
      /// Private, like the other constructors, so only ErrorMsg's own initializers create these
      /// entries.
      /// </summary>
      ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
      
      // Attributes
      public static ErrorMsg ERROR = new ErrorMsg("DBCLIENT_ERRORMSG_ERROR", "Error");
      /// <summary>
      /// %1 names whatever could not be deleted, and the text closes with an exclamation mark.
      /// </summary>
      public static ErrorMsg COULDNOTDELETEITEM = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTDELETEITEM", "Could not delete %1!");
      public static ErrorMsg CLIPONDIFFSERVERS = new ErrorMsg("DBCLIENT_ERRORMSG_CLIPONDIFFSERVERS", "Cannot associate fill  key clips which are located on different servers");
      public static ErrorMsg NOKEYCLIP = new ErrorMsg("DBCLIENT_ERRORMSG_NOKEYCLIP", "No key clip was dropped");
      public static ErrorMsg NOTAFILLCLIP = new ErrorMsg("DBCLIENT_ERRORMSG_NOTAFILLCLIP", "Destination was not a fill clip");
      public static ErrorMsg COULDNOTDEFINEFILLKEY = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTDEFINEFILLKEY", "Could not define fill  key");
      public static ErrorMsg NOTHINGTOREMOVE = new ErrorMsg("DBCLIENT_ERRORMSG_NOTHINGTOREMOVE", "Nothing to remove!");
      /// <summary>
      /// The field name and key are both spelled COUNDNOT, here and on the next line, and the key
      /// has to be used in that form to find this entry.
      /// </summary>
      public static ErrorMsg COUNDNOTREMOVE = new ErrorMsg("DBCLIENT_ERRORMSG_COUNDNOTREMOVE", "Could not remove clip(s) from bin!");
      public static ErrorMsg COUNDNOTBREAKFILLKEY = new ErrorMsg("DBCLIENT_ERRORMSG_COUNDNOTBREAKFILLKEY", "Could not break fill  key link!");
      /// <summary>
      /// The text states the rule that clips go only into a clip bin or an undefined bin. The check
      /// itself is not in this file.
      /// </summary>
      public static ErrorMsg CLIPSINCLIPBIN = new ErrorMsg("DBCLIENT_ERRORMSG_CLIPSINCLIPBIN", "Clips can only be inserted into clip bin or undefined bin");
      public static ErrorMsg NOTHINGTODELETE = new ErrorMsg("DBCLIENT_ERRORMSG_NOTHINGTODELETE", "Nothing to delete!");
      public static ErrorMsg COULDNOTRENAMEBIN = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTRENAMEBIN", "Could not rename bin!");
      public static ErrorMsg COULDNOTINSERTBIN = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTINSERTBIN", "Could not insert new bin!");
      public static ErrorMsg COULDNOTOPENBIN = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTOPENBIN", "Could not open bin!");
      public static ErrorMsg NOTINSERTEDINTOTREE = new ErrorMsg("DBCLIENT_ERRORMSG_NOTINSERTEDINTOTREE", "Bin must be inserted into bin tree!");
      public static ErrorMsg COULDNOTFILLPL = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTFILLPL", "Could not fill playlist!");
      public static ErrorMsg WRONGNODE = new ErrorMsg("DBCLIENT_ERRORMSG_WRONGNODE", "Error: wrong node");
      public static ErrorMsg NAMEBLANK = new ErrorMsg("DBCLIENT_ERRORMSG_NAMEBLANK", "Name cannot be blank");
      public static ErrorMsg COULDNOTRENAMEBINTREE = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTRENAMEBINTREE", "Could not rename the bin tree!");
      public static ErrorMsg COULDNOTINSERTBINTREE = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTINSERTBINTREE", "Could not insert the new bin tree!");
      public static ErrorMsg COULDNOTINSERTLOGTREE = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTINSERTLOGTREE", "Could not insert the new log tree!");
      public static ErrorMsg COULDNOTDELETENONEMPTY = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTDELETENONEMPTY", "Cannot delete a non-empty bin tree!");
      public static ErrorMsg COULDNOTCREATENEWPL = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTCREATENEWPL", "Could not create new playlist");
      public static ErrorMsg COULDNOTDELETEPL = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTDELETEPL", "Could not delete playlist");
      /// <summary>
      /// Both this entry and COULDNOTLOADCLIP on the next line take the clip id in %1, inside
      /// "(ID:%1)" here and after "ClipID=" there. COULDNOTLOADCLIP_INVALIDQUERY has no marker.
      /// </summary>
      public static ErrorMsg COULDNOTLOADCLIPINFO = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTLOADCLIPINFO", "Error: Cannot Load Clip Information (ID:%1)");
      public static ErrorMsg COULDNOTLOADCLIP = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTLOADCLIP", "Cannot load the Clip - No clip found with ClipID=%1");
      public static ErrorMsg COULDNOTLOADCLIP_INVALIDQUERY = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTLOADCLIP_INVALIDQUERY", "Cannot load the Clip - Invalid query");
      public static ErrorMsg FIELDNAMEMANDATORY = new ErrorMsg("DBCLIENT_ERRORMSG_FIELDNAMEMANDATORY", "Field name is mandatory!");
      public static ErrorMsg COULDNOTDELETEPLST = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTDELETEPLST", "Could not delete playlist(s)!");
      /// <summary>
      /// The \n escape puts a real line break inside the text, so the message shows as two lines
      /// wherever line breaks are honored.
      /// </summary>
      public static ErrorMsg COULDNOTCREATEPLST_SDTI = new ErrorMsg("DBCLIENT_ERRORMSG_COULDNOTCREATEPLST_SDTI", "Can't create playlist\nspecified LSM is only accessible via SDTI");
      /// <summary>
      /// Pairs with the ALIAS label in the outer class, but under its own key.
      /// </summary>
      public static ErrorMsg ALIASALREADYUSED = new ErrorMsg("DBCLIENT_ERRORMSG_ALIASALREADYUSED", "Alias already used");
    }

    /// <summary>
    /// Holds the bin rules dialog texts. Several field names here, such as UNTIL, VALIDITY, SENDTO
    /// and RESTORE, repeat names in Menu, and inside this class those unqualified names resolve to
    /// BinRules' own fields.
    /// </summary>
    [System.SerializableAttribute()]
    public class BinRules : JallaDexDefinition
    {
      /// <summary>
      /// Private, so the BinRules entries are exactly the ones initialized in this class.
      /// </summary>
      BinRules(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }
      
      // Attributes
      public static BinRules TITLE = new BinRules("DBCLIENT_BINRULES_TITLE", "Bin Rules for \"%1\"");
      /// <summary>
      /// FILTER_RULES is the section heading, and the description and summary label on the next two
      /// lines belong under it.
      /// </summary>
      public static BinRules FILTER_RULES = new BinRules("DBCLIENT_BINRULES_FILTER_RULES", "Filter Rules");
      /// <summary>
      /// The key lacks the BINRULES segment. The quoted command name inside the text is plain text,
      /// not a reference to Menu.SET_CURRENT_BINFILTER, so the two can drift apart when either is
      /// edited.
      /// </summary>
      public static BinRules FILTER_RULES_DESC = new BinRules("DBCLIENT_FILTER_RULES_DESC", "To create/update a bin filter, apply the filter, right click on the bin and choose \"Set Current filter as bin rule filter\" from the Bin Rules sub menu.");
      /// <summary>
      /// The trailing space after the colon is stored, so a condition summary appended here needs
      /// no separator of its own.
      /// </summary>
      public static BinRules FILTER_RULES_SUM = new BinRules("DBCLIENT_FILTER_RULES_SUM", "Condition summary : ");
      /// <summary>
      /// Clips, play-lists and timelines each have their own apply option and key, so the three
      /// checkboxes can be labeled separately.
      /// </summary>
      public static BinRules APPLY_EXISTING_CLIPS = new BinRules("DBCLIENT_BINRULES_APPLY_EXISTING_CLIPS", "Apply bin rule filter to existing clips");
      public static BinRules APPLY_EXISTING_PL = new BinRules("DBCLIENT_BINRULES_APPLY_EXISTING_PL", "Apply bin rule filter to existing play-lists");
      public static BinRules APPLY_EXISTING_TL = new BinRules("DBCLIENT_BINRULES_APPLY_EXISTING_TL", "Apply bin rule filter to existing timelines");
      public static BinRules PROTECT_ASSET = new BinRules("DBCLIENT_BINRULES_PROTECT_ASSET", "Protect Clip when inserted in bin");
      public static BinRules SENDTO = new BinRules("DBCLIENT_BINRULES_SENDTO", "Send to :");
      public static BinRules RESTORE = new BinRules("DBCLIENT_BINRULES_RESTORE", "Restore to XT :");
      public static BinRules PUBLISH = new BinRules("DBCLIENT_BINRULES_PUBLISH", "Publish to :");
      public static BinRules SENDPL = new BinRules("DBCLIENT_BINRULES_SENDPL", "Send consolidated playlist to :");
      public static BinRules POST_PROCESS = new BinRules("DBCLIENT_BINRULES_POST_PROCESS", "Post Process");
      /// <summary>
      /// Same field names as Menu.UNTIL and Menu.VALIDITY and the same texts, but different keys,
      /// so the two pairs are translated independently.
      /// </summary>
      public static BinRules UNTIL = new BinRules("DBCLIENT_BINRULES_UNTIL", "Until");
      public static BinRules VALIDITY = new BinRules("DBCLIENT_BINRULES_VALIDITY", "Validity");
      /// <summary>
      /// CLEAR_FILTERS clears all filters and CLEAR_THISFILTER on the next line clears one, each
      /// with its own key.
      /// </summary>
      public static BinRules CLEAR_FILTERS = new BinRules("DBCLIENT_BINRULES_CLEAR_FILTERS", "Clear Filters");
      public static BinRules CLEAR_THISFILTER = new BinRules("DBCLIENT_BINRULES_CLEAR_THISFILTER", "Clear this filter");
      public static BinRules CLEAR_POSTPROCESSES = new BinRules("DBCLIENT_BINRULES_CLEAR_POSTPROCESSES", "Clear Post Processes");
    }
  }
}
