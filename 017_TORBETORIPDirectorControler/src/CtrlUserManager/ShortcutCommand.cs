/*
 * Gives every shortcut command a fixed integer code, grouped into numeric blocks by screen or
 * module. Each block has a *_MIN_RANGE and a *_MAX_RANGE member, and its commands are written as
 * offsets from the minimum, so changing that one member moves the whole block. Most blocks are
 * 1000 codes wide, and each block's minimum equals the previous block's maximum, so a bound value
 * is shared by two names. Offsets are often skipped, which leaves unused codes inside blocks. The
 * browse, clip-logging, three late timeline entries and the named commands from 20029 up use
 * absolute values above the bracketed blocks.
 */
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    internal enum ShortcutCommand
    {
        /// <summary>
        /// Set to int.MinValue, far below every block, so it can never equal a real command code.
        /// </summary>
        VOID = int.MinValue,
        // IPDirector
	    IPDIR_SHCUTS_MIN_RANGE    = -1,
	    IPDIRECTOR_HELP,						// Standard help
	    /// <summary>
	    /// MIN_RANGE + 3 is 2, so code 1 is never used; the unassigned members after it count up
	    /// one at a time, from CTL_PANEL at 3 to TIMELINE at 14.
	    /// </summary>
	    IPDIRECTOR_OPEN_CH_EXPLORER = IPDIR_SHCUTS_MIN_RANGE + 3,	// IPDirector main panel menu bar
	    IPDIRECTOR_OPEN_CTL_PANEL	, 			// idem
	    IPDIRECTOR_OPEN_RECORDER    ,			// idem
	    IPDIRECTOR_OPEN_CLIENT_DB   ,			// idem
	    IPDIRECTOR_OPEN_LOGGING     ,			// idem
	    IPDIRECTOR_OPEN_KWGRID      ,	        // idem		   
	    IPDIRECTOR_OPEN_KWLIST      ,			// idem
	    IPDIRECTOR_OPEN_DICO        ,			// idem
	    IPDIRECTOR_OPEN_INGEST      ,			// idem
	    IPDIRECTOR_OPEN_DISPLAY     ,			// idem
	    IPDIRECTOR_OPEN_CLIPEDITOR  ,			// idem
	    IPDIRECTOR_OPEN_PLEDITOR    ,			// idem
	    IPDIRECTOR_OPEN_TIMELINE    ,			// idem
	    /// <summary>
	    /// MIN_RANGE + 17 is 16, which leaves 15 unused; SEL_NEXT, SEL_PREVIOUS and CLOSE_ACTIVE
	    /// follow implicitly at 17, 18 and 19.
	    /// </summary>
	    IPDIRECTOR_OPENVTRPANEL     = IPDIR_SHCUTS_MIN_RANGE + 17,		    // idem
	    IPDIRECTOR_SEL_NEXT         , 
	    IPDIRECTOR_SEL_PREVIOUS     ,
	    IPDIRECTOR_CLOSE_ACTIVE     ,
        /// <summary>
        /// The ten panel-selection codes run from 20 to 29, so panel n is 19 + n; any member
        /// inserted above this point shifts these and every later implicit member.
        /// </summary>
        IPDIRECTOR_SEL_VDR_1        ,           // Reservation de 10 raccourcis
        IPDIRECTOR_SEL_VDR_2        ,           // pour permettre la selection 
        IPDIRECTOR_SEL_VDR_3        ,           // directe de n'importe quel 
        IPDIRECTOR_SEL_VDR_4        ,           // panel video.
        IPDIRECTOR_SEL_VDR_5        ,           // Ex: panel 5, shift+F5 
        IPDIRECTOR_SEL_VDR_6        ,
        IPDIRECTOR_SEL_VDR_7        ,           // ord = panel order (zorder)
        IPDIRECTOR_SEL_VDR_8        ,           // ACTIVE = voir "CLOSE"
        IPDIRECTOR_SEL_VDR_9        ,
        IPDIRECTOR_SEL_VDR_10       ,
        /// <summary>
        /// The ten kg-selection codes follow at 30 to 39, so kg n is 29 + n.
        /// </summary>
        IPDIRECTOR_SEL_KG_1        ,           // Reservation de 10 raccourcis
        IPDIRECTOR_SEL_KG_2        ,           // pour permettre la selection 
        IPDIRECTOR_SEL_KG_3        ,           // directe de n'importe quel 
        IPDIRECTOR_SEL_KG_4        ,           // kg.
        IPDIRECTOR_SEL_KG_5        ,           // Ex: kg 5, shift+A-5 
        IPDIRECTOR_SEL_KG_6        ,
        IPDIRECTOR_SEL_KG_7        ,          
        IPDIRECTOR_SEL_KG_8       ,
        IPDIRECTOR_SEL_KG_9        ,
        IPDIRECTOR_SEL_KG_10       ,

	    /// <summary>
	    /// A literal bound that is not derived from the last member; the implicit members above
	    /// stop at 39, well below 998.
	    /// </summary>
	    IPDIR_SHCUTS_MAX_RANGE    =  998,

        /// <summary>
        /// Has the same value 998 as the bound just above. Each VDR command is 998 plus its offset;
        /// for example, VDR_LIVE is 998 + 7 = 1005.
        /// </summary>
        VDR_SHCUTS_MIN_RANGE    = 998,

	    /// <summary>
	    /// Offsets here start at 7 and skip values (1 to 6, 8 to 10, 13, 15 to 23 and 34 to 37), so
	    /// many codes between the bounds have no name.
	    /// </summary>
	    VDR_LIVE          = 7+VDR_SHCUTS_MIN_RANGE,
	    VDR_SYNC          = 11+VDR_SHCUTS_MIN_RANGE,
	    VDR_GANG          = 12+VDR_SHCUTS_MIN_RANGE,	
	    VDR_GANG_ALL      = 14+VDR_SHCUTS_MIN_RANGE,	
        VDR_UPDATE_CLIP   = 24+VDR_SHCUTS_MIN_RANGE,	
        VDR_TYPE_NORMAL   = 25+VDR_SHCUTS_MIN_RANGE,	
        VDR_TYPE_FILL     = 26+VDR_SHCUTS_MIN_RANGE,	
        VDR_TYPE_KEY      = 27+VDR_SHCUTS_MIN_RANGE,	
        /// <summary>
        /// The four levels are contiguous, so VDR_LVL_n is 1026 + n, from 1026 to 1029.
        /// </summary>
        VDR_LVL_0         = 28+VDR_SHCUTS_MIN_RANGE,	
        VDR_LVL_1         = 29+VDR_SHCUTS_MIN_RANGE,	
        VDR_LVL_2         = 30+VDR_SHCUTS_MIN_RANGE,	
        VDR_LVL_3         = 31+VDR_SHCUTS_MIN_RANGE,	

        VDR_GOTO_TC       = 32+VDR_SHCUTS_MIN_RANGE,
        VDR_GOTO_REMAIN   = 33+VDR_SHCUTS_MIN_RANGE,
        /// <summary>
        /// GRAB_THUMB is 1036, and the selection entries after it are 1037 (name) through 1040 (TC
        /// out).
        /// </summary>
        VDR_GRAB_THUMB    = 38+VDR_SHCUTS_MIN_RANGE,
        VDR_SELECT_NAME   = 39+VDR_SHCUTS_MIN_RANGE,
        VDR_SELECT_LSMID  = 40+VDR_SHCUTS_MIN_RANGE,
	    VDR_SELECT_TCIN   = 41+VDR_SHCUTS_MIN_RANGE,
        VDR_SELECT_TCOUT  = 42+VDR_SHCUTS_MIN_RANGE,
	    VDR_PANEL_SHORT   = 43+VDR_SHCUTS_MIN_RANGE,	
	    VDR_PANEL_TRANS   = 44+VDR_SHCUTS_MIN_RANGE,	
	    VDR_PANEL_CLIP    = 45+VDR_SHCUTS_MIN_RANGE,	
	    VDR_PANEL_FULL    = 46+VDR_SHCUTS_MIN_RANGE,	
        VDR_GRAB_TO_FILE           = 47+VDR_SHCUTS_MIN_RANGE,
        VDR_GRAB_TO_SELECTED_FILE  = 48+VDR_SHCUTS_MIN_RANGE,
	    VDR_PANEL_FULL_CL = 49+VDR_SHCUTS_MIN_RANGE,	
	    /// <summary>
	    /// The playlist-style entries of this block are 1048, 1049 and 1050.
	    /// </summary>
	    VDR_PL_RECUE     =  50+VDR_SHCUTS_MIN_RANGE,
	    VDR_PL_SKIP      =  51+VDR_SHCUTS_MIN_RANGE,
	    VDR_PL_NEXT      =  52+VDR_SHCUTS_MIN_RANGE,

	    /// <summary>
	    /// 1800 - 1 gives 1799, so this block covers 998 to 1799, 801 codes rather than the 1000
	    /// used by most later blocks.
	    /// </summary>
	    VDR_SHCUTS_MAX_RANGE    =     1800-1,

	    /// <summary>
	    /// The recorder block starts at 1799 and is only 200 wide: REC is 1800, STOP is 1801 and
	    /// the upper bound is 1999.
	    /// </summary>
	    REC_PANEL_MIN_RANGE = VDR_SHCUTS_MAX_RANGE,
	    REC_PANEL_REC     = 1+REC_PANEL_MIN_RANGE,
	    REC_PANEL_STOP    = 2+REC_PANEL_MIN_RANGE,
	    REC_PANEL_MAX_RANGE = 200+REC_PANEL_MIN_RANGE,

	    /// <summary>
	    /// The explorer block runs from 1999 to 2999; GANG, FILLKEY, PGMPRV and LOCK take 2000 to
	    /// 2003.
	    /// </summary>
	    CHEXPL_SHCUTS_MIN_RANGE = REC_PANEL_MAX_RANGE,
	    CHEXPL_GANG       = 1+CHEXPL_SHCUTS_MIN_RANGE,
	    CHEXPL_FILLKEY    = 2+CHEXPL_SHCUTS_MIN_RANGE,
	    CHEXPL_PGMPRV     = 3+CHEXPL_SHCUTS_MIN_RANGE,
        CHEXPL_LOCK       = 4+CHEXPL_SHCUTS_MIN_RANGE,
        CHEXPL_SHCUTS_MAX_RANGE = 1000+CHEXPL_SHCUTS_MIN_RANGE,

	    /// <summary>
	    /// The client database block starts at 2999 and its first command is at offset 4 (3003), so
	    /// 3000 to 3002 are unused.
	    /// </summary>
	    CLDB_SHCUTS_MIN_RANGE = CHEXPL_SHCUTS_MAX_RANGE,
	    CLDB_HIDE_DSP_EXPLOR = 4+CLDB_SHCUTS_MIN_RANGE,// use to toogle between en Dsp Prv and Explorer
	    CLDB_OPEN_FILTER_TOOL = 5+CLDB_SHCUTS_MIN_RANGE,// open / close filter tool
	    CLDB_CLOSE_FILTER_TOOL = 6+CLDB_SHCUTS_MIN_RANGE,
	    CLDB_OPEN_TEXT_SEARCH = 7+CLDB_SHCUTS_MIN_RANGE,
	    CLDB_OPEN_TIMECODE_FILT = 8+CLDB_SHCUTS_MIN_RANGE,

	    /// <summary>
	    /// The view modes take 3014 to 3017 and EDIT_ELEMENT takes 3018; offsets 9 to 14 and 20 to
	    /// 22 are unused.
	    /// </summary>
	    CLDB_VIEW_SIMPLE_LIST = 15+CLDB_SHCUTS_MIN_RANGE,
	    CLDB_VIEW_WITH_THUMBN = 16+CLDB_SHCUTS_MIN_RANGE,
	    CLDB_VIEW_FILL_KEY    = 17+CLDB_SHCUTS_MIN_RANGE,
        CLDB_VIEW_THUMBN_ONLY = 18+CLDB_SHCUTS_MIN_RANGE,
        CLDB_EDIT_ELEMENT     = 19+CLDB_SHCUTS_MIN_RANGE,
        CLDB_DE_ACTIVATE_BROWSE = 23+CLDB_SHCUTS_MIN_RANGE,
        CLDB_DE_ACTIVATE_PLAY   = 24+CLDB_SHCUTS_MIN_RANGE,
        CLDB_DE_ACTIVATE_AUTOCH = 25+CLDB_SHCUTS_MIN_RANGE,
        CLDB_GRAB_THUMBNAIL     = 26+CLDB_SHCUTS_MIN_RANGE,


        /// <summary>
        /// Refers to CLDB_SHCUTS_MAX_RANGE, which is declared just below. C# lets enum members
        /// refer to later members if no cycle forms, so both evaluate to 2999 + 1000 = 3999.
        /// </summary>
        LOG_SHCUTS_MIN_RANGE    = CLDB_SHCUTS_MAX_RANGE,
        CLDB_SHCUTS_MAX_RANGE = 1000+CLDB_SHCUTS_MIN_RANGE,

	    /// <summary>
	    /// The logging commands are 4000 to 4003, and LOG_PLAY is 4007.
	    /// </summary>
	    LOG_NEW1               = 1+LOG_SHCUTS_MIN_RANGE,
	    LOG_NEW2               = 2+LOG_SHCUTS_MIN_RANGE,
	    LOG_EDIT               = 3+LOG_SHCUTS_MIN_RANGE,
	    LOG_VIEW_EDIT          = 4+LOG_SHCUTS_MIN_RANGE,	
	    LOG_PLAY               = 8+LOG_SHCUTS_MIN_RANGE,
	
	    LOG_SHCUTS_MAX_RANGE   = 1000+LOG_SHCUTS_MIN_RANGE,

	    /// <summary>
	    /// This block covers 4999 to 5999 and has only its two bounds, with no commands between
	    /// them.
	    /// </summary>
	    MINIDB_MIN_RANGE       = LOG_SHCUTS_MAX_RANGE,    // Pour Cl. DB / mini
	    MINIDB_MAX_RANGE       = 1000+MINIDB_MIN_RANGE,

        /// <summary>
        /// The clip editor block begins at 5999; CLIPED_EXPLORER is 6007 and the two grab entries
        /// end at 6017.
        /// </summary>
        CLIPED_MIN_RANGE       = MINIDB_MAX_RANGE,
	    CLIPED_EXPLORER        = 8+CLIPED_MIN_RANGE,
	    CLIPED_SELECT_NAME     = 9+CLIPED_MIN_RANGE,
	    CLIPED_SELECT_LSMID    = 10+CLIPED_MIN_RANGE,
	    CLIPED_SELECT_TCIN     = 11+CLIPED_MIN_RANGE,
	    CLIPED_SELECT_TCOUT    = 12+CLIPED_MIN_RANGE,	
	    CLIPED_LIVE            = 13+CLIPED_MIN_RANGE,	
	    CLIPED_PL_RECUE        = 14+CLIPED_MIN_RANGE,
	    CLIPED_PL_SKIP         = 15+CLIPED_MIN_RANGE,
	    CLIPED_PL_NEXT         = 16+CLIPED_MIN_RANGE,
        CLIPED_GRAB_TO_FILE          = 17+CLIPED_MIN_RANGE,
        CLIPED_GRAB_TO_SELECTED_FILE = 18+CLIPED_MIN_RANGE,

	    CLIPED_MAX_RANGE       = 1000+CLIPED_MIN_RANGE,	

        /// <summary>
        /// The playlist block covers 6999 to 7999; offset 5 is unused, so PL_PLAY is 7003 and
        /// PL_PAUSE is 7005.
        /// </summary>
        PL_MIN_RANGE           = CLIPED_MAX_RANGE,
	    PL_EXPLORER            = 1+PL_MIN_RANGE,
	    PL_ONAIRPANEL          = 2+PL_MIN_RANGE,
	    PL_PREVIEWPANEL        = 3+PL_MIN_RANGE,
        PL_PLAY                = 4+PL_MIN_RANGE,
        PL_PAUSE               = 6+PL_MIN_RANGE,
        PL_RECUE               = 7+PL_MIN_RANGE,
        PL_PREVIEW_TRANS       = 8+PL_MIN_RANGE,
        PL_SKIP                = 9+PL_MIN_RANGE,
        PL_NEXT                = 10+PL_MIN_RANGE,
        PL_CHANGE_LOOP         = 11+PL_MIN_RANGE,
        PL_UN_LOCK_CHANNEL     = 12+PL_MIN_RANGE,
        PL_SELECT_NAME         = 13+PL_MIN_RANGE,   
	    PL_SELECT_LSMID        = 14+PL_MIN_RANGE,
	    PL_SELECT_TCIN         = 15+PL_MIN_RANGE,
	    PL_SELECT_TCOUT        = 16+PL_MIN_RANGE,	
	    PL_VIEW_SHORTPANEL     = 17+PL_MIN_RANGE,	
        PL_VIEW_TRANSPORT      = 18+PL_MIN_RANGE,
	    PL_VIEW_CLIP           = 19+PL_MIN_RANGE,	
	    PL_LIVE                = 20+PL_MIN_RANGE,	
        PL_INFINITELOOP        = 21+PL_MIN_RANGE,
        PL_COUNTERLOOP         = 22+PL_MIN_RANGE,
        PL_AUDIOLEVEL_PLUS     = 23+PL_MIN_RANGE,
        PL_AUDIOLEVEL_MINUS    = 24+PL_MIN_RANGE,
        PL_COPYELEM            = 25+PL_MIN_RANGE,
        PL_CUTELEM             = 26+PL_MIN_RANGE,
        PL_PASTEELEM           = 27+PL_MIN_RANGE,
        PL_UNDO                = 28+PL_MIN_RANGE,
        PL_REDO                = 29+PL_MIN_RANGE,
        PL_SPLIT               = 30+PL_MIN_RANGE,	
        PL_MAX_RANGE           = 1000+PL_MIN_RANGE,

        /// <summary>
        /// The VTR block covers 7999 to 8999; after VTR_EJECT at 8000, offsets 2 to 11 and 27 are
        /// unused.
        /// </summary>
        VTR_MIN_RANGE          = PL_MAX_RANGE,      
	    VTR_EJECT              = 1+VTR_MIN_RANGE,
	    VTR_ABORTABORT         = 12+VTR_MIN_RANGE,
        VTR_ADD2BATCH          = 13+VTR_MIN_RANGE,
        VTR_AUTOEDIT           = 14+VTR_MIN_RANGE,
        VTR_BATCHDIGITIZE      = 15+VTR_MIN_RANGE,
        VTR_OPEN               = 16+VTR_MIN_RANGE,
        VTR_CLOSE              = 17+VTR_MIN_RANGE,
        VTR_NEW                = 18+VTR_MIN_RANGE,
        VTR_MODIFY             = 19+VTR_MIN_RANGE,
        VTR_DELETE             = 20+VTR_MIN_RANGE,
        VTR_IMPORT             = 21+VTR_MIN_RANGE,
        VTR_EXPORT             = 22+VTR_MIN_RANGE,

        /// <summary>
        /// The four selection targets are contiguous at 8022 to 8025, in the same order as
        /// VtrUIElementToSelect's members.
        /// </summary>
        VTR_SELCLIPNAME        = 23+VTR_MIN_RANGE,
        VTR_SELTAPEID          = 24+VTR_MIN_RANGE,
        VTR_SELTCIN            = 25+VTR_MIN_RANGE,
        VTR_SELTCOUT           = 26+VTR_MIN_RANGE,

	    VTR_RECORD             = 28+VTR_MIN_RANGE,
	    VTR_MAX_RANGE          = 1000+VTR_MIN_RANGE,

	    /// <summary>
	    /// This block covers 8999 to 9999 with contiguous offsets 1 to 24, so CM_PLAY is 9000 and
	    /// CM_SET_OSD_MODE is 9023.
	    /// </summary>
	    CM_MIN_RANGE           = VTR_MAX_RANGE,
        CM_PLAY                = 1+CM_MIN_RANGE,
        CM_VARPLAY             = 2+CM_MIN_RANGE,
        CM_FASTFORWARD         = 3+CM_MIN_RANGE,
        CM_FASTREWIND          = 4+CM_MIN_RANGE,
        CM_EE                  = 5+CM_MIN_RANGE,
        CM_RETURN              = 6+CM_MIN_RANGE,
        CM_SNAP                = 7+CM_MIN_RANGE,
        CM_TAKE                = 8+CM_MIN_RANGE,
        CM_SET_IN              = 9+CM_MIN_RANGE,
        CM_SET_OUT             = 10+CM_MIN_RANGE,
        CM_CLEAR_IN            = 11+CM_MIN_RANGE,
        CM_CLEAR_OUT           = 12+CM_MIN_RANGE,
        CM_GOTO_IN             = 13+CM_MIN_RANGE,
        CM_GOTO_OUT            = 14+CM_MIN_RANGE,
        CM_LOCK_UNLOCK         = 15+CM_MIN_RANGE,
        CM_2ND_CONTROL         = 16+CM_MIN_RANGE,
        CM_PAUSE               = 17+CM_MIN_RANGE,
        CM_CHANGE_LOOP_MODE    = 18+CM_MIN_RANGE,
        CM_SEND_TO_DEFAULT_BIN = 19+CM_MIN_RANGE,
        CM_SEND_TO_DEFAULT_PLAYLIST= 20+CM_MIN_RANGE,
        CM_DEFAULT_ARCHIVE     = 21+CM_MIN_RANGE,
	    CM_SAVE_CLIP           = 22+CM_MIN_RANGE,
        CM_ONAIRSPEED          = 23+CM_MIN_RANGE,
        CM_SET_OSD_MODE        = 24+CM_MIN_RANGE,
	    CM_MAX_RANGE           = 1000+CM_MIN_RANGE,

        /// <summary>
        /// The timeline block covers 9999 to 10999 and holds the most commands: TL_CUT is 10000 and
        /// TL_START_LIVE_TO_TAPE is 10127; offsets 27 to 29 are the only unused ones.
        /// </summary>
        TL_MIN_RANGE           = CM_MAX_RANGE, 
	    TL_CUT             = 1+TL_MIN_RANGE,
	    TL_GOTO_IN         = 2+TL_MIN_RANGE,
	    TL_OVERWRITE      = 3+TL_MIN_RANGE,
	    TL_ACTIVATE_OVERWRITE = 4+TL_MIN_RANGE,
	    TL_OVERWRITE_IGNOREINOUT   = 5+TL_MIN_RANGE,          
	    TL_COPY_TO_CLIPBOARD       = 6+TL_MIN_RANGE,
	    TL_CLEAR_IN         = 7+TL_MIN_RANGE,
	    TL_DUPLICATE         = 8+TL_MIN_RANGE,
	    TL_MARK_IN         = 9+TL_MIN_RANGE,
	    TL_CLEAR_OUT        = 10+TL_MIN_RANGE,
	    TL_CLEAR_IN_OUT        = 11+TL_MIN_RANGE,
	    TL_TOOGLE_MODE_INSERT_OVERWRITE       = 12+TL_MIN_RANGE,
        TL_PLAY_BACKWARD   = 13+TL_MIN_RANGE,
        TL_PAUSE           = 14+TL_MIN_RANGE,
        TL_PLAY_FORWARD    = 15+TL_MIN_RANGE,   
	    TL_EXTEND           = 16+TL_MIN_RANGE,
	    TL_MARK_OUT         = 17+TL_MIN_RANGE,
	    TL_GOTO_OUT         = 18+TL_MIN_RANGE,
	    TL_SELECT_TRIM_LEFT_CLIP        = 19+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_10F       = 20+TL_MIN_RANGE,
	    TL_RENAME_SELECTED       = 21+TL_MIN_RANGE,
	    TL_GOTO_NEXT_10F         = 22+TL_MIN_RANGE,
	    TL_MARK_CLIP       = 23+TL_MIN_RANGE,
	    TL_MARK_TL       = 24+TL_MIN_RANGE,
	    TL_ENTER_TRIM_MODE       = 25+TL_MIN_RANGE,
	    TL_INSERT        = 26+TL_MIN_RANGE,  
	    TL_LIFT        = 30+TL_MIN_RANGE,     
	    TL_LIFT_COPY       = 31+TL_MIN_RANGE,     
	    TL_EXTRACT     = 32+TL_MIN_RANGE,       
	    TL_EXTRACT_COPY    = 33+TL_MIN_RANGE,   
	    TL_CUT_ADD_EDIT    = 34+TL_MIN_RANGE,  
	    TL_REDO            = 35+TL_MIN_RANGE,
	    TL_UNDO            = 36+TL_MIN_RANGE,
	    TL_FROM_PLY_TO_TL  = 37+TL_MIN_RANGE,
	    TL_PLAY_IN_OUT     = 38+TL_MIN_RANGE,
	    TL_SELECT_V_TRACK  = 39+TL_MIN_RANGE,	
	    /// <summary>
	    /// The A1 and A2 tracks are 10039 and 10040, but A3 and A4 come later at 10067 and 10068,
	    /// so the track number cannot be derived from a single base.
	    /// </summary>
	    TL_SELECT_A1_TRACK = 40+TL_MIN_RANGE,
	    TL_SELECT_A2_TRACK = 41+TL_MIN_RANGE,
	    TL_SELECT_TRIM_CENTER        = 42+TL_MIN_RANGE,
	    TL_SELECT_TRIM_RIGHT       = 43+TL_MIN_RANGE,
	    TL_ADD_CUE_POINT   = 44+TL_MIN_RANGE,
	    TL_ADD_FX          = 45+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_1F     = 46+TL_MIN_RANGE,
	    TL_GOTO_NEXT_1F         = 47+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_4F     = 48+TL_MIN_RANGE,
	    TL_GOTO_NEXT_4F         = 49+TL_MIN_RANGE,
	    TL_SLIP_BACKWARD_10F    = 50+TL_MIN_RANGE,
	    TL_SLIP_FORWARD_10F     = 51+TL_MIN_RANGE,
	    TL_SLIP_BACKWARD_1F     = 52+TL_MIN_RANGE,
	    TL_SLIP_FORWARD_1F      = 53+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_FF     = 54+TL_MIN_RANGE,
	    TL_GOTO_NEXT_FF         = 55+TL_MIN_RANGE,
	    TL_DELETE               = 56+TL_MIN_RANGE,
	    TL_GOTO_START           = 57+TL_MIN_RANGE,
	    TL_GOTO_END             = 58+TL_MIN_RANGE,
	    TL_GOTO_PREV_CUE        = 59+TL_MIN_RANGE,
	    TL_PREV_ZOOM		    = 60+TL_MIN_RANGE,
	    TL_PLAY_TRANSITION		= 61+TL_MIN_RANGE,
	    TL_NEXT_ZOOM		    = 62+TL_MIN_RANGE,
	    TL_GOTO_PREV_TRANSITION = 63+TL_MIN_RANGE,
	    TL_GOTO_NEXT_TRANSITION = 64+TL_MIN_RANGE,
	    TL_GOTO_NEXT_CUE        = 65+TL_MIN_RANGE,
	    TL_PLAY_PAUSE           = 66+TL_MIN_RANGE,
	    TL_START_REPLACE	    = 67+TL_MIN_RANGE,
	    TL_SELECT_A3_TRACK	    = 68+TL_MIN_RANGE,
	    TL_SELECT_A4_TRACK	    = 69+TL_MIN_RANGE,

	    /// <summary>
	    /// The eight independent audio tracks are contiguous, so IND_An is 10068 + n, from 10069 to
	    /// 10076.
	    /// </summary>
	    TL_SELECT_IND_A1_TRACK	= 70+TL_MIN_RANGE,
	    TL_SELECT_IND_A2_TRACK	= 71+TL_MIN_RANGE,
	    TL_SELECT_IND_A3_TRACK	= 72+TL_MIN_RANGE,
	    TL_SELECT_IND_A4_TRACK	= 73+TL_MIN_RANGE,
	    TL_SELECT_IND_A5_TRACK	= 74+TL_MIN_RANGE,
	    TL_SELECT_IND_A6_TRACK	= 75+TL_MIN_RANGE,
	    TL_SELECT_IND_A7_TRACK	= 76+TL_MIN_RANGE,
	    TL_SELECT_IND_A8_TRACK	= 77+TL_MIN_RANGE,

	    /// <summary>
	    /// Names ending in 2 have codes distinct from the same names without the suffix; for
	    /// example, TL_MARK_IN2 is 10078 and TL_MARK_IN is 10008.
	    /// </summary>
	    TL_COPY_TO_CLIPBOARD2	= 78+TL_MIN_RANGE,
	    TL_MARK_IN2				= 79+TL_MIN_RANGE,
	    TL_CLEAR_OUT2			= 80+TL_MIN_RANGE,
	    TL_DELETE_FX			= 81+TL_MIN_RANGE,
	    TL_MARK_OUT2			= 82+TL_MIN_RANGE,
	    TL_GOTO_OUT2			= 83+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_10F2	= 84+TL_MIN_RANGE,
	    TL_GOTO_PREVIOUS_1F2	= 85+TL_MIN_RANGE,
	    TL_GOTO_NEXT_1F2		= 86+TL_MIN_RANGE,
	    TL_PLAY_PAUSE2			= 87+TL_MIN_RANGE,
	    TL_DELETE2				= 88+TL_MIN_RANGE,
	    TL_ADD_FRAMES			= 89+TL_MIN_RANGE,
	    TL_MINUS_FRAMES			= 90+TL_MIN_RANGE,
	    TL_MATCH_FRAME			= 91+TL_MIN_RANGE,
	    TL_MATCH_FRAME_REPLACE	= 92+TL_MIN_RANGE,
	    TL_MATCH_FRAME_REPLACE_ALT = 93 + TL_MIN_RANGE,
	    TL_EXTEND_SLOW                                  = 94 + TL_MIN_RANGE,

	    TL_SELECT_ALL			= 95+TL_MIN_RANGE,
	    TL_UNSELECT_ALL			= 96+TL_MIN_RANGE,
	    TL_NEXT_LINKED_CLIP		= 97+TL_MIN_RANGE,
	    TL_PREV_LINKED_CLIP		= 98+TL_MIN_RANGE,

	    TL_SELECT_ALL_AFTER_NL	= 99+TL_MIN_RANGE,	
	    TL_SELECT_ALL_BEFORE_NL	= 100+TL_MIN_RANGE,	
	    TL_GOTO_NEXT_10F2		= 101+TL_MIN_RANGE,
	    TL_ADD_GPI = 102 + TL_MIN_RANGE,
		TL_COMMIT = 103 + TL_MIN_RANGE,
		TL_ADD_LOCATOR = 104 + TL_MIN_RANGE,

	    TL_GOTO_PREV_LOCATOR = 105 + TL_MIN_RANGE,
	    TL_GOTO_NEXT_LOCATOR = 106 + TL_MIN_RANGE,

		TL_SPEED_NUDGING_INCREASE = 107 + TL_MIN_RANGE,
		TL_SPEED_NUDGING_DECREASE = 108 + TL_MIN_RANGE,

		/// <summary>
		/// The jog steps are contiguous: left step n is 10107 + n (10108 to 10114) and right step n
		/// is 10114 + n (10115 to 10121).
		/// </summary>
		TL_BELLA_JOG_LEFT1 = 109 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT2 = 110 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT3 = 111 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT4 = 112 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT5 = 113 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT6 = 114 + TL_MIN_RANGE,
		TL_BELLA_JOG_LEFT7 = 115 + TL_MIN_RANGE,

		TL_BELLA_JOG_RIGHT1 = 116 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT2 = 117 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT3 = 118 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT4 = 119 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT5 = 120 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT6 = 121 + TL_MIN_RANGE,
		TL_BELLA_JOG_RIGHT7 = 122 + TL_MIN_RANGE,

		/// <summary>
		/// BELLA_LEFT, BELLA_RIGHT and BELLA_JOG_CENTER follow the jog steps at 10122 to 10124.
		/// </summary>
		TL_BELLA_LEFT = 123 + TL_MIN_RANGE,
		TL_BELLA_RIGHT = 124 + TL_MIN_RANGE,
		TL_BELLA_JOG_CENTER = 125 + TL_MIN_RANGE,

		TL_MARKIN_AUDIO = 126 + TL_MIN_RANGE,
		TL_MARKIN_AUDIO2 = 127 + TL_MIN_RANGE,

		TL_START_LIVE_TO_TAPE = 128 + TL_MIN_RANGE,

        TL_MAX_RANGE           = 1000+TL_MIN_RANGE,

	    /// <summary>
	    /// The ingest block covers 10999 to 11999; offsets 15, 24, 26 and 27 are unused, so
	    /// ING_NEW_SAVE is 11022 and ING_NEW_SAVEEXIT is 11024.
	    /// </summary>
	    ING_SHCUTS_MIN_RANGE   = TL_MAX_RANGE ,
	    ING_COPY           = 1+ING_SHCUTS_MIN_RANGE,
	    ING_GANGALL        = 2+ING_SHCUTS_MIN_RANGE,
	    ING_GANG           = 3+ING_SHCUTS_MIN_RANGE,
	    ING_NEW            = 4+ING_SHCUTS_MIN_RANGE,
	    ING_STARTREC       = 5+ING_SHCUTS_MIN_RANGE,
	    ING_STOPREC        = 6+ING_SHCUTS_MIN_RANGE,
	    ING_PASTE          = 7+ING_SHCUTS_MIN_RANGE,
	    ING_CUT            = 8+ING_SHCUTS_MIN_RANGE,
	    ING_SHOWPROPERTY   = 9+ING_SHCUTS_MIN_RANGE,
	    ING_GOTONOW        = 10+ING_SHCUTS_MIN_RANGE,
	    ING_LOCKNOWLINE    = 11+ING_SHCUTS_MIN_RANGE,
	    ING_DELBLOCK       = 12+ING_SHCUTS_MIN_RANGE,
	    ING_CREATEBLOCK    = 13+ING_SHCUTS_MIN_RANGE,
	    ING_NEXT_BLOC      = 14+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_SELECTSTART       = 16+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_TYPEFILL          = 17+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_TYPEKEY           = 18+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_TYPENORMAL        = 19+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_SELECTLSMID       = 20+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_SELECTNAME        = 21+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_SELECTSTOP        = 22+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_SAVE              = 23+ING_SHCUTS_MIN_RANGE,	
	    ING_NEW_SAVEEXIT          = 25+ING_SHCUTS_MIN_RANGE,	
	    /// <summary>
	    /// The four interest levels are contiguous, so INTEREST n is 11027 + n, from 11027 to
	    /// 11030.
	    /// </summary>
	    ING_NEW_INTEREST0                   = 28+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_INTEREST1                   = 29+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_INTEREST2                   = 30+ING_SHCUTS_MIN_RANGE,
	    ING_NEW_INTEREST3                   = 31+ING_SHCUTS_MIN_RANGE,

        ING_SHCUTS_MAX_RANGE   = 1000+ING_SHCUTS_MIN_RANGE,
	    /// <summary>
	    /// This block covers 11999 to 12999 and has one command, AB_ROLL_SEARCH, at 12000.
	    /// </summary>
	    AB_ROLL_MIN_RANGE      = ING_SHCUTS_MAX_RANGE,
        AB_ROLL_SEARCH         = 1+AB_ROLL_MIN_RANGE,
        AB_ROLL_MAX_RANGE      = 1000+AB_ROLL_MIN_RANGE,

        /// <summary>
        /// The browse commands have no bounds of their own: they start just above AB_ROLL_MAX_RANGE
        /// at 13000 and count up implicitly, so IPBROWSE_BACKWARD_PAUSE is 13022.
        /// </summary>
        IPBROWSE_EtoE = 1 + AB_ROLL_MAX_RANGE,
        IPBROWSE_PREVIOUS_FRAME,
        IPBROWSE_NEXT_FRAME,
        IPBROWSE_ADD_TO_BIN,
        IPBROWSE_CLEAR_IN,
        IPBROWSE_CLEAR_OUT,
        IPBROWSE_PLAY_BACKWARD,
        IPBROWSE_PLAY_FORWARD,
        IPBROWSE_GOTO_IN,
        IPBROWSE_GOTO_OUT,
        IPBROWSE_MARK_IN,
        IPBROWSE_MARK_OUT,
        IPBROWSE_MAXIMIZE_MINIMIZE,
        IPBROWSE_NEXT_CAM,
        IPBROWSE_PAUSE,
        IPBROWSE_PLAY,
        IPBROWSE_PREV_CAM,
        IPBROWSE_RETURN,
        IPBROWSE_REVIEW_10_FRAME,
        IPBROWSE_FORWARD_10_FRAME,
        IPBROWSE_CLEAR_MARKS,
        IPBROWSE_PLAY_PAUSE,
        IPBROWSE_BACKWARD_PAUSE,
        /// <summary>
        /// BACKWARD_PAUSE + 2 is 13024, which leaves 13023 unused; DELETE_CLIP follows at 13025.
        /// </summary>
        IPBROWSE_SWITCH_BIN = IPBROWSE_BACKWARD_PAUSE+2,
        IPBROWSE_DELETE_CLIP,
        /// <summary>
        /// DELETE_CLIP + 3 is 13028, which leaves 13026 and 13027 unused; UPDATE_CLIP and
        /// CLOSE_FULLSCREEN_PLAYER follow at 13029 and 13030.
        /// </summary>
        IPBROWSE_REFRESH = IPBROWSE_DELETE_CLIP+3,
        IPBROWSE_UPDATE_CLIP,
        IPBROWSE_CLOSE_FULLSCREEN_PLAYER,

        /// <summary>
        /// An absolute 14000 with no range members around it; SAVE_LOG is 14001 and NEW_CLIP is
        /// 14001 + 99 = 14100.
        /// </summary>
        CLIPLOGGING_NEW_LOG = 14000,
        CLIPLOGGING_SAVE_LOG,
        CLIPLOGGING_NEW_CLIP = CLIPLOGGING_SAVE_LOG+99,

        /// <summary>
        /// TL_MIN_RANGE + 10027 is 20026, far above TL_MAX_RANGE (10999), so these three timeline
        /// entries (20026 to 20028) lie outside the timeline block's bounds.
        /// </summary>
        TL_INSERT_IGNORE_INOUT = TL_MIN_RANGE + 10027,
        TL_ACTIVATE_INSERT_MODE = TL_MIN_RANGE + 10028,
        TL_PASTE = TL_MIN_RANGE + 10029,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        AdvisedEvent = 20029,
        /// <summary>
        /// From AdvisedEvent at 20029, directly after TL_PASTE at 20028, these explicit codes rise
        /// in steps of one up to WorkspaceMode at 20202, 174 codes in all.
        /// </summary>
        AirClose = 20030,
        AirMode = 20031,
        AirReview = 20032,
        AudioCheck = 20033,
        AudioDown = 20034,
        AudioInfo = 20035,
        AudioLeft = 20036,
        AudioRight = 20037,
        AudioSpeed = 20038,
        AudioUp = 20039,
        ButtonAClipCommand = 20040,
        ButtonAGraphicCommand = 20041,
        ButtonAProcessingCommand = 20042,
        ButtonATakerCommand = 20043,
        ButtonAViewCommand = 20044,
        ButtonDVACommand = 20045,
        ButtonDubberCommand = 20046,
        ButtonEPSCommand = 20047,
        ButtonESearchCommand = 20048,
        ButtonFLECommand = 20049,
        ButtonFViewCommand = 20050,
        ButtonFullZapCommand = 20051,
        ButtonLSimCommand = 20052,
        ButtonLiveClipCommand = 20053,
        ButtonLivePFLCommand = 20054,
        ButtonLoggerCommand = 20055,
        ButtonMCastCommand = 20056,
        ButtonMasterCommand = 20057,
        ButtonMonitoringCommand = 20058,
        ButtonMultCommand = 20059,
        ButtonMulticamCommand = 20060,
        ButtonOFLCommand = 20061,
        ButtonPFLCommand = 20062,
        ButtonPMLCommand = 20063,
        ButtonPlaylistCommand = 20064,
        ButtonPolyCommand = 20065,
        ButtonReplayCommand = 20066,
        ButtonRoutingCommand = 20067,
        ButtonSClipCommand = 20068,
        ButtonSEGYCommand = 20069,
        ButtonSViewCommand = 20070,
        ButtonShareCommand = 20071,
        ButtonVideoWallCommand = 20072,
        ButtonWebCommand = 20073,
        ChannelDown = 20074,
        ChannelUp = 20075,
        Clear = 20076,
        ClipEject = 20077,
        ClipGoTo = 20078,
        ClipIn = 20079,
        ClipInModifyMode = 20080,
        ClipInRmv = 20081,
        ClipLive = 20082,
        ClipMode = 20083,
        ClipOut = 20084,
        ClipOutModifyMode = 20085,
        ClipOutRmv = 20086,
        ClipPlay = 20087,
        ClipPlaylistBackward = 20088,
        ClipPlaylistForward = 20089,
        ClipSave = 20090,
        /// <summary>
        /// DockLayout n is 20090 + n, from 20091 to 20099.
        /// </summary>
        DockLayout1 = 20091,
        DockLayout2 = 20092,
        DockLayout3 = 20093,
        DockLayout4 = 20094,
        DockLayout5 = 20095,
        DockLayout6 = 20096,
        DockLayout7 = 20097,
        DockLayout8 = 20098,
        DockLayout9 = 20099,
        EPSAdd = 20100,
        EPSAddRmvMode = 20101,
        EPSAssignComplete = 20102,
        EPSAssignLists = 20103,
        EPSEject = 20104,
        EPSInOutLevelMode = 20105,
        EPSInOutMode = 20106,
        EPSJog = 20107,
        EPSPlaylistBackward = 20108,
        EPSPlaylistBloc = 20109,
        EPSPlaylistForward = 20110,
        EPSRemove = 20111,
        EPSRemoveAll = 20112,
        EPSSave = 20113,
        EPSSaveAs = 20114,
        EVOSDisplayMode = 20115,
        EVOSModifyMode = 20116,
        EditorSelection = 20117,
        Eject = 20118,
        FLESetting = 20119,
        GlobalRefresh = 20120,
        Help = 20121,
        /// <summary>
        /// Codes here follow the string order of the names, so HotKey10 to HotKey12 (20123 to
        /// 20125) come before HotKey2 (20126); only HotKey1 fits a 20121 + n pattern.
        /// </summary>
        HotKey1 = 20122,
        HotKey10 = 20123,
        HotKey11 = 20124,
        HotKey12 = 20125,
        HotKey2 = 20126,
        HotKey3 = 20127,
        HotKey4 = 20128,
        HotKey5 = 20129,
        HotKey6 = 20130,
        HotKey7 = 20131,
        HotKey8 = 20132,
        HotKey9 = 20133,
        Info = 20134,
        JogMode = 20135,
        LoggingMode = 20136,
        NetViewOff = 20137,
        NetViewOn = 20138,
        NetViewStop = 20139,
        OnAirOff = 20140,
        OnAirOn = 20141,
        PFLAdd = 20142,
        PFLAddSendMode = 20143,
        PFLDurationType = 20144,
        PFLLaunchBreak = 20145,
        PFLLaunchExcitation = 20146,
        PFLLaunchResync = 20147,
        PFLLaunchStop = 20148,
        PFLPause = 20149,
        PFLPendingBreak = 20150,
        PFLPendingExcitation = 20151,
        PFLPendingPreview = 20152,
        PFLPendingRemove = 20153,
        PFLPendingResync = 20154,
        PFLPlay = 20155,
        PFLRemove = 20156,
        PFLRemoveAll = 20157,
        PFLTimeCode = 20158,
        PMLAddition = 20159,
        PMLBlocEdit = 20160,
        PMLBlocFilter = 20161,
        PMLBlocGotoPause = 20162,
        PMLBlocGotoPlay = 20163,
        PMLBlocPlay = 20164,
        PMLBlocProperty = 20165,
        PMLBlocRemove = 20166,
        PMLElementMode = 20167,
        PMLLaunchBreak = 20168,
        PMLLaunchEject = 20169,
        PMLLaunchPause = 20170,
        PMLLaunchPlay = 20171,
        PMLLaunchResync = 20172,
        PMLLaunchSend = 20173,
        PMLLaunchStop = 20174,
        PMLListMode = 20175,
        PMLPendingBreak = 20176,
        PMLPendingRemove = 20177,
        PMLPendingResync = 20178,
        PMLPendingSend = 20179,
        PMLRemove = 20180,
        PMLRemoveAll = 20181,
        PMLTimeCode = 20182,
        Pause = 20183,
        Play = 20184,
        PlayerAddingMode = 20185,
        PlayerRemovingMode = 20186,
        SPSEdition = 20187,
        /// <summary>
        /// SelectPlayer n is 20187 + n, from 20188 to 20193.
        /// </summary>
        SelectPlayer1 = 20188,
        SelectPlayer2 = 20189,
        SelectPlayer3 = 20190,
        SelectPlayer4 = 20191,
        SelectPlayer5 = 20192,
        SelectPlayer6 = 20193,
        Stop = 20194,
        Swap = 20195,
        Tape = 20196,
        WebLocationDown = 20197,
        WebLocationUp = 20198,
        WebMode = 20199,
        WebPFLMode = 20200,
        WorkspaceMgt = 20201,
        WorkspaceMode = 20202,
    }
}
