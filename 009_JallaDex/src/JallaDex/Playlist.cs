/*
 * Declares a fixed, closed set of named text entries for a playlist user interface. Each entry
 * pairs an identifier string with an English default text and passes both to the
 * JallaDexDefinition base constructor. Code elsewhere reads the entries through the public static
 * fields of Playlist. A nested ToolTip type holds the tooltip texts in the same form. Neither type
 * has any methods of its own, and no entry refers to another entry, so each field stands alone.
 */
#region using

using System;
using System.Collections.Generic;

#endregion

namespace JallaDex
{
    #region class Playlist
    /// <summary>
    /// Both constructors are private, so instances are created only by the static field
    /// initializers inside these types, and the fields are the complete set. The fields are static
    /// but not readonly, so any code can assign a new object to one of them, and every later reader
    /// then sees that object. The Serializable attribute makes instances eligible for runtime
    /// serialization. For the formatter to include the inherited state, the base type must also be
    /// serializable.
    /// </summary>
    [Serializable]
    public class Playlist : JallaDexDefinition
    {
        // members
        public static Playlist CAPTION = new Playlist("PLAYLIST_CAPTION", "Playlist Panel");
        /// <summary>
        /// IN and OUT are stored as short uppercase texts. Their identifiers follow the pattern
        /// used by most entries in this class: a PLAYLIST_ prefix followed by the field name. A new
        /// entry that keeps this pattern can be found from either name.
        /// </summary>
        public static Playlist IN = new Playlist("PLAYLIST_IN", "IN");
        public static Playlist OUT = new Playlist("PLAYLIST_OUT", "OUT");
        public static Playlist CUT = new Playlist("PLAYLIST_CUT", "Cut");
        /// <summary>
        /// CUT, MIX and WIPE are three separate objects whose texts are single words with an
        /// initial capital. That casing differs from the all-caps IN and OUT just above.
        /// </summary>
        public static Playlist MIX = new Playlist("PLAYLIST_MIX", "Mix");
        public static Playlist WIPE = new Playlist("PLAYLIST_WIPE", "Wipe");
        /// <summary>
        /// The three GRAB entries differ only in the suffix of the identifier and of the text.
        /// GRABPGMTC extends GRABTC, which extends GRAB. Each one is still its own entry, so
        /// changing one text does not change the others.
        /// </summary>
        public static Playlist GRAB = new Playlist("PLAYLIST_GRAB", "GRAB");
        public static Playlist GRABTC = new Playlist("PLAYLIST_GRABTC", "GRAB T/C");
        public static Playlist GRABPGMTC = new Playlist("PLAYLIST_GRABPGMTC", "GRAB PGM T/C");
        public static Playlist DELAY = new Playlist("PLAYLIST_DELAY", "Delay");
        public static Playlist DURATION = new Playlist("PLAYLIST_DURATION", "Duration");
        /// <summary>
        /// TCIN and TCOUT write "T/C" with a slash inside the default text, while the identifiers
        /// leave the slash out. The identifiers of the entries shown here contain no slash.
        /// </summary>
        public static Playlist TCIN = new Playlist("PLAYLIST_TCIN", "T/C IN");
        public static Playlist TCOUT = new Playlist("PLAYLIST_TCOUT", "T/C OUT");
        /// <summary>
        /// The colon at the end of "Clip:" is part of the stored default text. Anything placed
        /// after this label is written directly after that colon.
        /// </summary>
        public static Playlist CLIP = new Playlist("PLAYLIST_CLIP", "Clip:");
        /// <summary>
        /// MANUALLY and AUTOMATICALLY are stored as a pair of adverbs. They sit next to STARTMODE
        /// and STILLMODE but are not linked to them in this code.
        /// </summary>
        public static Playlist MANUALLY = new Playlist("PLAYLIST_MANUALLY", "Manually");
        public static Playlist AUTOMATICALLY = new Playlist("PLAYLIST_AUTOMATICALLY", "Automatically");
        public static Playlist STARTMODE = new Playlist("PLAYLIST_STARTMODE", "Start Mode");
        public static Playlist STILLMODE = new Playlist("PLAYLIST_STILLMODE", "Still Mode");
        public static Playlist DESCRIPTION = new Playlist("PLAYLIST_DESCRIPTION", "Description");
        public static Playlist TIMECODE = new Playlist("PLAYLIST_TIMECODE", "TimeCode");
        /// <summary>
        /// SELECTTYPE, SELECTELEMENT, TAGTYPE, NAMEELEMENT and DEFINEELEMENTTAG hold longer,
        /// sentence-case labels. The default text never has to match the field name, as NAMEELEMENT
        /// ("Name of the element") shows.
        /// </summary>
        public static Playlist SELECTTYPE = new Playlist("PLAYLIST_SELECTTYPE", "Select type");
        public static Playlist SELECTELEMENT = new Playlist("PLAYLIST_SELECTELEMENT", "Select element");
        public static Playlist TAGTYPE = new Playlist("PLAYLIST_TAGTYPE", "Tag type");
        public static Playlist NAMEELEMENT = new Playlist("PLAYLIST_NAMEELEMENT", "Name of the element");
        public static Playlist DEFINEELEMENTTAG = new Playlist("PLAYLIST_DEFINEELEMENTTAG", "Define element tags");
        /// <summary>
        /// STARTMODETITLE combines "Still" and "Start" in one text, while STARTMODE and STILLMODE
        /// above keep them apart. DEFSTARTMODE and STILLSTARTMODE further down add two more
        /// variants. All of these are distinct entries with their own identifiers.
        /// </summary>
        public static Playlist STARTMODETITLE = new Playlist("PLAYLIST_STARTMODETITLE", "Define Still/Start mode parameters");
        public static Playlist GPI = new Playlist("PLAYLIST_GPI", "GPI");
        public static Playlist HIDEON = new Playlist("PLAYLIST_HIDEON", "Hide ON");
        public static Playlist HIDEOFF = new Playlist("PLAYLIST_HIDEOFF", "Hide Off");
        public static Playlist MUTEON = new Playlist("PLAYLIST_MUTEON", "Mute ON");
        public static Playlist MUTEOFF = new Playlist("PLAYLIST_MUTEOFF", "Mute Off");
        /// <summary>
        /// The texts for speed, effect and GPI come in caption and message pairs: SETSPEEDCAPTION
        /// with SETSPEEDMESSAGE, SETEFFECTCAPTION with SETEFFECTMESSAGE, and SETGPISELECTCAPTION
        /// with SETGPISELECTMESSAGE. Some message texts end in " :", with a space before the colon.
        /// </summary>
        public static Playlist SETSPEEDCAPTION = new Playlist("PLAYLIST_SETSPEEDCAPTION", "Set speed");
        public static Playlist SETSPEEDMESSAGE = new Playlist("PLAYLIST_SETSPEEDMESSAGE", "Define element speed :");
        public static Playlist SETEFFECTCAPTION = new Playlist("PLAYLIST_SETEFFECTCAPTION", "Define the effect duration");
        public static Playlist SETEFFECTMESSAGE = new Playlist("PLAYLIST_SETEFFECTMESSAGE", "Effect duration :");
        public static Playlist SETGPISELECTCAPTION = new Playlist("PLAYLIST_SETGPISELECTCAPTION", "Select GPI");
        public static Playlist SETGPISELECTMESSAGE = new Playlist("PLAYLIST_SETGPISELECTMESSAGE", "Select which GPI should be used");
        /// <summary>
        /// SETGPISELECTDEFAULT has the same default text as SETGPISELECTCAPTION ("Select GPI") but
        /// a different identifier. Because each initializer creates a new object, the two fields
        /// never refer to the same instance. Changing one default text leaves the other unchanged.
        /// </summary>
        public static Playlist SETGPISELECTDEFAULT = new Playlist("PLAYLIST_SETGPISELECTDEFAULT", "Select GPI");
        public static Playlist DEFSWAPAUDIOTRACKS = new Playlist("PLAYLIST_DEFSWAPAUDIOTRACKS", "Define Audio Swap parameters");
        public static Playlist SWAPAUDIOTRACKS = new Playlist("PLAYLIST_SWAPAUDIOTRACKS", "Swap Audio tracks");
        /// <summary>
        /// MIXDURATION, SELECTCONF and AUDIOLINKTO each end their text with " :". SELECTPREDIFSWAP
        /// is a full instructional sentence stored as a single string.
        /// </summary>
        public static Playlist MIXDURATION = new Playlist("PLAYLIST_MIXDURATION", "Mix duration :");
        public static Playlist SELECTCONF = new Playlist("PLAYLIST_SELECTCONF", "Select a configuration :");
        public static Playlist AUDIOLINKTO = new Playlist("PLAYLIST_AUDIOLINKTO", "Link to :");
        public static Playlist SELECTPREDIFSWAP = new Playlist("PLAYLIST_SELECTPREDIFSWAP", "Select a predefined audio swap configuration from the drop down list or define a new one from the audio matrix.");
        public static Playlist DEFINEAVEFFECT = new Playlist("PLAYLIST_DEFINEAVEFFECT", "Define Audio/Video Effect");
        public static Playlist EFFECTDURATION = new Playlist("PLAYLIST_EFFECTDURATION", "Effect duration");
        /// <summary>
        /// AUDIOEFFECT's text reads "Audio duration", and VIDEOEFFECT's reads "Audio/Vidéo
        /// duration", so neither text repeats its field name. The accented é in VIDEOEFFECT is a
        /// non-ASCII character. The source file must stay in an encoding that keeps it, or the
        /// default text will change when the file is saved.
        /// </summary>
        public static Playlist AUDIOEFFECT = new Playlist("PLAYLIST_AUDIOEFFECT", "Audio duration");
        public static Playlist VIDEOEFFECT = new Playlist("PLAYLIST_VIDEOEFFECT", "Audio/Vidéo duration");
        public static Playlist LINKVAPARAM = new Playlist("PLAYLIST_LINKVAPARAM", "Link video and audio parameters");
        public static Playlist DEFINEAVEFFECTPARAM = new Playlist("PLAYLIST_DEFINEAVEFFECTPARAM", "Define the A/V effect parameters of the transition");
        /// <summary>
        /// AUDIOMIXDURATION is separate from MIXDURATION above. Its text has no colon and uses
        /// title case.
        /// </summary>
        public static Playlist AUDIOMIXDURATION = new Playlist("PLAYLIST_AUDIOMIXDURATION", "Audio Mix Duration");
        /// <summary>
        /// INSERTLIVEDELAY and MODIFYLIVEDELAY put LIVE and DELAY in uppercase inside the text.
        /// INSERT_LIVE, APPEND_LIVE, INSERT_DELAY and APPEND_DELAY near the end of the class are
        /// four more entries in the same area, with underscores in their identifiers.
        /// </summary>
        public static Playlist INSERTLIVEDELAY = new Playlist("PLAYLIST_INSERTLIVEDELAY", "Insert LIVE or DELAY");
        public static Playlist MODIFYLIVEDELAY = new Playlist("PLAYLIST_MODIFYLIVEDELAY", "Modify LIVE or DELAY");
        /// <summary>
        /// FROMFEED ends with a space before the question mark, and that space is part of the
        /// stored text. INPOINTCALCULATED and OUTPOINTCALCULATED are single long sentences that
        /// describe two and three ways the points can be set.
        /// </summary>
        public static Playlist FROMFEED = new Playlist("PLAYLIST_FROMFEED", "From wich feed ?");
        public static Playlist INPOINTCALCULATED = new Playlist("PLAYLIST_INPOINTCALCULATED", "The IN point can be calculated (if you specify a delay) or explicitely defined");
        public static Playlist OUTPOINTCALCULATED = new Playlist("PLAYLIST_OUTPOINTCALCULATED", "The OUT point can be calculated (if you specify a duration) or explicitely defined or unknown");
        /// <summary>
        /// WAITJUMPFIRSTFRAME starts with a lowercase letter, unlike the entries around it.
        /// STOPFIRSTFRAME and STOPLASTFRAME form a first-frame/last-frame pair. STOPLASTFRAMEPREV
        /// further down differs by referring to the previous clip and ending with a comma.
        /// </summary>
        public static Playlist WAITJUMPFIRSTFRAME = new Playlist("PLAYLIST_WAITJUMPFIRSTFRAME", "wait then jump on first frame of current clip");
        public static Playlist STOPFIRSTFRAME = new Playlist("PLAYLIST_STOPFIRSTFRAME", "Stop on first frame of current clip");
        public static Playlist STOPLASTFRAME = new Playlist("PLAYLIST_STOPLASTFRAME", "Stop on last frame of current clip");
        public static Playlist PLMUSTSTOP = new Playlist("PLAYLIST_PLMUSTSTOP", "Define if the play-list must stop on  the selected element and how");
        /// <summary>
        /// ONTIMEAT ends with "at", and ONGPI is its sibling. Both texts start in lowercase.
        /// </summary>
        public static Playlist ONTIMEAT = new Playlist("PLAYLIST_ONTIMEAT", "on Time, at");
        public static Playlist ONGPI = new Playlist("PLAYLIST_ONGPI", "on GPI");
        /// <summary>
        /// AUTOTRANSITIONNEXTCLIP has exactly the same default text as AUTOTRANSITIONNEXT further
        /// down. Their identifiers differ, so they remain two separate entries.
        /// </summary>
        public static Playlist AUTOTRANSITIONNEXTCLIP = new Playlist("PLAYLIST_AUTOTRANSITIONNEXTCLIP", "An automatic transition to the next clip will be applied");
        public static Playlist MANUALINITIATEPLAYCOM = new Playlist("PLAYLIST_MANUALINITIATEPLAYCOM", "The operator will manually initiate a PLAY command");
        public static Playlist DEFPLRESTARTED = new Playlist("PLAYLIST_DEFPLRESTARTED", "Define how the play-list will be re-started");
        /// <summary>
        /// WARNINGNOGPI ends with a colon and a trailing space, so the text leaves room for
        /// something to be appended after it. WARNINGNOCHAN ends without that trailing separator.
        /// </summary>
        public static Playlist WARNINGNOGPI = new Playlist("PLAYLIST_WARNINGNOGPI", "Warning : No GPI configured to start the play-list on channel : ");
        public static Playlist WARNINGNOCHAN = new Playlist("PLAYLIST_WARNINGNOCHAN", "Warning : No channel associated to the tab");
        /// <summary>
        /// GENERAL and COLORS are short titles. DEFBACKGROUND, DEFFOREGROUND and FOREGROUND follow
        /// them. No entry here has the plain text "Background" to pair with FOREGROUND.
        /// </summary>
        public static Playlist GENERAL = new Playlist("PLAYLIST_GENERAL", "General");
        public static Playlist COLORS = new Playlist("PLAYLIST_COLORS", "Colors");
        public static Playlist DEFBACKGROUND = new Playlist("PLAYLIST_DEFBACKGROUND", "Define Background");
        public static Playlist DEFFOREGROUND = new Playlist("PLAYLIST_DEFFOREGROUND", "Define Foreground");
        public static Playlist FOREGROUND = new Playlist("PLAYLIST_FOREGROUND", "Foreground");
        /// <summary>
        /// CUEDELEMENT and ONAIRELEMENT are a matched pair of labels. BACKDEFAULT is a separate
        /// entry and is not tied to them by any code here.
        /// </summary>
        public static Playlist CUEDELEMENT = new Playlist("PLAYLIST_CUEDELEMENT", "Cued element");
        public static Playlist ONAIRELEMENT = new Playlist("PLAYLIST_ONAIRELEMENT", "On-Air element");
        public static Playlist BACKDEFAULT = new Playlist("PLAYLIST_BACKDEFAULT", "Back to default");
        /// <summary>
        /// DISPLAYTIMECUREL, SELECTXTBACK and SELECTELEMINSPL each keep a full sentence, or
        /// sentences, in one string. Each string includes its own final punctuation.
        /// </summary>
        public static Playlist DISPLAYTIMECUREL = new Playlist("PLAYLIST_DISPLAYTIMECUREL", "In the on-air panel, display time till the end of the current element.");
        public static Playlist SELECTXTBACK = new Playlist("PLAYLIST_SELECTXTBACK", "Select what the XT Server must do when the operator STOPS the play-list : Reset video output to BLACK or do nothing.");
        public static Playlist ACTIONSTOPPL = new Playlist("PLAYLIST_ACTIONSTOPPL", "Action taken when the operator STOPS the play-list");
        public static Playlist SELECTELEMINSPL = new Playlist("PLAYLIST_SELECTELEMINSPL", "Select where new elements must be inserted in the play-list : Before or After the selected element in the play-list");
        public static Playlist INSERTMODE = new Playlist("PLAYLIST_INSERTMODE", "Insert mode in play-list");
        /// <summary>
        /// DEFAULTTRANSITION is followed by a group of default-setting entries.
        /// DEFDEFAULTSTARTMODE, DEVDEFAULTAVEFFECT and DEFDEFAULTSPEED have identifiers whose
        /// spelling differs from one another.
        /// </summary>
        public static Playlist DEFAULTTRANSITION = new Playlist("PLAYLIST_DEFAULTTRANSITION", "Default transition");
        public static Playlist AUTOTRANSITIONNEXT = new Playlist("PLAYLIST_AUTOTRANSITIONNEXT", "An automatic transition to the next clip will be applied");
        public static Playlist STOPLASTFRAMEPREV = new Playlist("PLAYLIST_STOPLASTFRAMEPREV", "Stop on last frame of previous clip,");
        public static Playlist DEFDEFAULTSTARTMODE = new Playlist("PLAYLIST_DEFDEFAULTSTARTMODE", "Define the default start mode parameters of the transtion");
        public static Playlist DEVDEFAULTAVEFFECT = new Playlist("PLAYLIST_DEVDEFAULTAVEFFECT", "Define the default A/V effect parameters of the transition");
        /// <summary>
        /// The "0 to 300%" range appears only inside this text. Nothing in this class checks or
        /// enforces a speed value.
        /// </summary>
        public static Playlist DEFDEFAULTSPEED = new Playlist("PLAYLIST_DEFDEFAULTSPEED", "Define the default speed for elements (from 0 to 300%)");
        public static Playlist PREDEFVALUES = new Playlist("PLAYLIST_PREDEFVALUES", "Predefined values");
        public static Playlist PREDEFAUDIOSWAP = new Playlist("PLAYLIST_PREDEFAUDIOSWAP", "Predefined Audio Swap configurations");
        public static Playlist SELCONFITOMODIF = new Playlist("PLAYLIST_SELCONFITOMODIF", "Select the corresponding configuration to modify it.");
        public static Playlist PREDEFEFFECTDUR = new Playlist("PLAYLIST_PREDEFEFFECTDUR", "Predefined Effect duration");
        /// <summary>
        /// FASTTRANSITION, MEDIUMTRANSITION and SLOWTRANSITION are three labels with no value
        /// attached. The MEDIUMTRANSITION text is spelled differently from the other two.
        /// </summary>
        public static Playlist FASTTRANSITION = new Playlist("PLAYLIST_FASTTRANSITION", "Fast transition");
        public static Playlist MEDIUMTRANSITION = new Playlist("PLAYLIST_MEDIUMTRANSITION", "Medium transtion");
        public static Playlist SLOWTRANSITION = new Playlist("PLAYLIST_SLOWTRANSITION", "Slow transition");
        /// <summary>
        /// BEFORESELECTED and AFTERSELECTED form one before/after pair. INSERTBEFORE and
        /// INSERTAFTER further down form another pair with different texts. The two pairs are not
        /// connected by any code here.
        /// </summary>
        public static Playlist BEFORESELECTED = new Playlist("PLAYLIST_BEFORESELECTED", "Before selected element");
        public static Playlist AFTERSELECTED = new Playlist("PLAYLIST_AFTERSELECTED", "After selected element");
        /// <summary>
        /// VIDEOOUTRESET and NOACTIONLEAVEVIDEOOUT are two alternative texts. The second has no
        /// space before its opening parenthesis.
        /// </summary>
        public static Playlist VIDEOOUTRESET = new Playlist("PLAYLIST_VIDEOOUTRESET", "Video output is reset to black");
        public static Playlist NOACTIONLEAVEVIDEOOUT = new Playlist("PLAYLIST_NOACTIONLEAVEVIDEOOUT", "No action(leave the video output as it is)");
        /// <summary>
        /// The entries from MSGSELECTCONFADDNEW to GIVENAMENEWCONF hold prompts and labels for
        /// audio swap configurations. SAVESWAPAUDIOTRACKS and LABELNAMECONFIGSWAP further down add
        /// two more.
        /// </summary>
        public static Playlist MSGSELECTCONFADDNEW = new Playlist("PLAYLIST_MSGSELECTCONFADDNEW", "You must select a configuration or add a new one");
        public static Playlist ADDAUDIOSWAPCONF = new Playlist("PLAYLIST_ADDAUDIOSWAPCONF", "Add an audio swap configuration");
        public static Playlist RENAUDIOSWAPCONF = new Playlist("PLAYLIST_RENAUDIOSWAPCONF", "Rename this audio swap configuration");
        public static Playlist GIVENAMENEWCONF = new Playlist("PLAYLIST_GIVENAMENEWCONF", "Give a name to the new configuration");
        public static Playlist DEFSTARTMODE = new Playlist("PLAYLIST_DEFSTARTMODE", "Define Start Mode");
        /// <summary>
        /// The PGM1 text puts the digit first ("1 PGM"), while the field name puts it last.
        /// </summary>
        public static Playlist PGM1 = new Playlist("PLAYLIST_PGM1", "1 PGM");
        /// <summary>
        /// From here to VIDEOEFFECTT the entries run roughly in alphabetical order by field name.
        /// AUDIOEFFECTT has an extra trailing T that sets it apart from AUDIOEFFECT above, and its
        /// text, "Audio Effect", also differs. VIDEOEFFECTT pairs with it the same way.
        /// </summary>
        public static Playlist AUDIOEFFECTT = new Playlist("PLAYLIST_AUDIOEFFECTT", "Audio Effect");
        /// <summary>
        /// AUXCLIP's text is "No Auxiliary clip", so the field name and the text do not match word
        /// for word.
        /// </summary>
        public static Playlist AUXCLIP = new Playlist("PLAYLIST_AUXCLIP", "No Auxiliary clip");
        public static Playlist CLIPINFO = new Playlist("PLAYLIST_CLIPINFO", "Clip Info");
        /// <summary>
        /// COPYLONG, COPYPLLOCAL and COPYSHORT are three independent copy labels. CREATEOFFLINECOPY
        /// and CREATEONLINECOPY follow as an off-line/on-line pair.
        /// </summary>
        public static Playlist COPYLONG = new Playlist("PLAYLIST_COPYLONG", "Copy Long");
        public static Playlist COPYPLLOCAL = new Playlist("PLAYLIST_COPYPLLOCAL", "Copy clips locally");
        public static Playlist COPYSHORT = new Playlist("PLAYLIST_COPYSHORT", "Copy Short");
        public static Playlist CREANENEWPL = new Playlist("PLAYLIST_CREANENEWPL", "New Playlist");
        public static Playlist CREATEOFFLINECOPY = new Playlist("PLAYLIST_CREATEOFFLINECOPY", "Create an off-line copy");
        public static Playlist CREATEONLINECOPY = new Playlist("PLAYLIST_CREATEONLINECOPY", "Create an on-line copy");
        public static Playlist CREATIONDATE = new Playlist("PLAYLIST_CREATIONDATE", "Creation date");
        /// <summary>
        /// CUEIN and CUEOUT join two words into one without a space. CUR keeps a three-letter text.
        /// </summary>
        public static Playlist CUEIN = new Playlist("PLAYLIST_CUEIN", "CueIn");
        public static Playlist CUEOUT = new Playlist("PLAYLIST_CUEOUT", "CueOut");
        public static Playlist CUR = new Playlist("PLAYLIST_CUR", "Cur");
        public static Playlist CURRENTTIME = new Playlist("PLAYLIST_CURRENTTIME", "Current Time");
        public static Playlist CUSTOMSPEED = new Playlist("PLAYLIST_CUSTOMSPEED", "Custom speed");
        public static Playlist DELALLUNUSEDPL = new Playlist("PLAYLIST_DELALLUNUSEDPL", "Delete all unused play-list");
        public static Playlist EDITGROUP = new Playlist("PLAYLIST_EDITGROUP", "Edit group");
        /// <summary>
        /// EFFECT_UPPER holds the all-caps text "EFFECT".
        /// </summary>
        public static Playlist EFFECT_UPPER = new Playlist("PLAYLIST_EFFECT_UPPER", "EFFECT");
        public static Playlist ENDTIME = new Playlist("PLAYLIST_ENDTIME", "End Time");
        /// <summary>
        /// EXPORTPLTOCSV's default text is just "Export". EXPORT_PLDATA and EXPORT_PLLOGS further
        /// down hold longer export labels.
        /// </summary>
        public static Playlist EXPORTPLTOCSV = new Playlist("PLAYLIST_EXPORTPLTOCSV", "Export");
        public static Playlist GOTOTC = new Playlist("PLAYLIST_GOTOTC", "Go to T/C");
        public static Playlist GROUP = new Playlist("PLAYLIST_GROUP", "Group");
        /// <summary>
        /// INTHECURRENTBIN and INTHEDEFAULTBIN begin in lowercase, and SENDDEFAULTBIN further down
        /// holds "Default Bin".
        /// </summary>
        public static Playlist INTHECURRENTBIN = new Playlist("PLAYLIST_INTHECURRENTBIN", "in the current bin");
        public static Playlist INTHEDEFAULTBIN = new Playlist("PLAYLIST_INTHEDEFAULTBIN", "in the default bin");
        /// <summary>
        /// INSERTCOMMENT and REMOVECOMMENT write COMMENT in uppercase inside the text. EDITCOMMENT
        /// and COMMENT use title case. INSERTCOMMENTLINE and EDITCOMMENTLINE further down are
        /// separate sentence-case variants.
        /// </summary>
        public static Playlist INSERTLINKEDCLIP = new Playlist("PLAYLIST_INSERTLINKEDCLIP", "Insert a linked clip");
        public static Playlist INSERTCOMMENT = new Playlist("PLAYLIST_INSERTCOMMENT", "Insert COMMENT");
        public static Playlist EDITCOMMENT = new Playlist("PLAYLIST_EDITCOMMENT", "Edit Comment");
        public static Playlist INSERTEDITTAG = new Playlist("PLAYLIST_INSERTEDITTAG", "Insert/Edit TAG");
        public static Playlist LOOP = new Playlist("PLAYLIST_LOOP", "Loop");
        public static Playlist LSMID = new Playlist("PLAYLIST_LSMID", "LSM ID");
        public static Playlist NEXT = new Playlist("PLAYLIST_NEXT", "Next");
        public static Playlist NOCHANNEL = new Playlist("PLAYLIST_NOCHANNEL", "No Channel");
        /// <summary>
        /// NO_STATE's default text repeats the identifier's suffix exactly, including the
        /// underscore.
        /// </summary>
        public static Playlist NO_STATE = new Playlist("PLAYLIST_NO_STATE", "NO_STATE");
        public static Playlist ONAIR = new Playlist("PLAYLIST_ONAIR", "ON AIR");
        public static Playlist ONLINEPROGRESS = new Playlist("PLAYLIST_ONLINEPROGRESS", "On-line Progress");
        public static Playlist ORGANIZE = new Playlist("PLAYLIST_ORGANIZE", "Organize");
        public static Playlist PGMPRV = new Playlist("PLAYLIST_PGMPRV", "PGM / PRV");
        public static Playlist PLAY = new Playlist("PLAYLIST_PLAY", "PLAY");
        public static Playlist PREVIEWLINKEDCLIP = new Playlist("PLAYLIST_PREVIEWLINKEDCLIP", "Preview a linked clip");
        public static Playlist PROPERTIES = new Playlist("PLAYLIST_PROPERTIES", "Properties");
        /// <summary>
        /// The PRVTRANS text contains two spaces between its words, and that spacing is part of the
        /// stored string.
        /// </summary>
        public static Playlist PRVTRANS = new Playlist("PLAYLIST_PRVTRANS", "Prv  Trans");
        public static Playlist PUBLISH = new Playlist("PLAYLIST_PUBLISH", "Publish");
        public static Playlist RECUE = new Playlist("PLAYLIST_RECUE", "Recue");
        public static Playlist REMOVE = new Playlist("PLAYLIST_REMOVE", "Remove");
        public static Playlist REMOVECOMMENT = new Playlist("PLAYLIST_REMOVECOMMENT", "Remove COMMENT");
        public static Playlist REMOVEELEMENT = new Playlist("PLAYLIST_REMOVEELEMENT", "Remove element");
        public static Playlist REPLACELINKEDCLIP = new Playlist("PLAYLIST_REPLACELINKEDCLIP", "Replace by a linked clip");
        public static Playlist RESETTRANSITION = new Playlist("PLAYLIST_RESETTRANSITION", "Reset transition to default");
        public static Playlist SENDDEFAULTBIN = new Playlist("PLAYLIST_SENDDEFAULTBIN", "Default Bin");
        public static Playlist SETDEFAULTPL = new Playlist("PLAYLIST_SETDEFAULTPL", "Set as default play-list");
        public static Playlist SETSPEED = new Playlist("PLAYLIST_SETSPEED", "Set Speed");
        /// <summary>
        /// SHOWCOLHEADER ("Show Column header") and SHOWCOLUMNHEADER ("Show column header") differ
        /// only in the capital C. They are two entries with different identifiers.
        /// </summary>
        public static Playlist SHOWCOLHEADER = new Playlist("PLAYLIST_SHOWCOLHEADER", "Show Column header");
        public static Playlist SKIP = new Playlist("PLAYLIST_SKIP", "Skip");
        public static Playlist SOURCE = new Playlist("PLAYLIST_SOURCE", "Source");
        public static Playlist SPEED = new Playlist("PLAYLIST_SPEED", "Speed");
        public static Playlist SPLITAUDIO = new Playlist("PLAYLIST_SPLITAUDIO", "Split Audio");
        public static Playlist STARTTIME = new Playlist("PLAYLIST_STARTTIME", "Start Time");
        public static Playlist STATUS = new Playlist("PLAYLIST_STATUS", "Status");
        public static Playlist TCTRACK = new Playlist("PLAYLIST_TCTRACK", "T/C Track");
        public static Playlist THUMBNAIL = new Playlist("PLAYLIST_THUMBNAIL", "ThumbNail");
        public static Playlist TIMEUNTILNEXTBR = new Playlist("PLAYLIST_TIMEUNTILNEXTBR", "Time until next break");
        public static Playlist TIMEUNTILTRANSI = new Playlist("PLAYLIST_TIMEUNTILTRANSI", "Time until transition");
        public static Playlist TOTALDURATION = new Playlist("PLAYLIST_TOTALDURATION", "Total Duration");
        public static Playlist UNGROUP = new Playlist("PLAYLIST_UNGROUP", "Ungroup");
        public static Playlist VIDEOEFFECTT = new Playlist("PLAYLIST_VIDEOEFFECTT", "Video Effect");
        /// <summary>
        /// CUMULATIVEDURATION's text is spelled differently from its field name. The text is stored
        /// exactly as written.
        /// </summary>
        public static Playlist CUMULATIVEDURATION = new Playlist("PLAYLIST_CUMULATIVEDURATION", "Cumultative duration");
        public static Playlist SHOWCOLUMNHEADER = new Playlist("PLAYLIST_SHOWCOLUMNHEADER", "Show column header");
        /// <summary>
        /// HIDECOLUMNHEADER's text is "Hide the selected column", so it does not mirror
        /// SHOWCOLUMNHEADER word for word.
        /// </summary>
        public static Playlist HIDECOLUMNHEADER = new Playlist("PLAYLIST_HIDECOLUMNHEADER", "Hide the selected column");
        public static Playlist ONAIRDATE = new Playlist("PLAYLIST_ONAIRDATE", "On-Air Date");
        public static Playlist ONAIRTIME = new Playlist("PLAYLIST_ONAIRTIME", "On-Air Time");
        /// <summary>
        /// AUDIOFXDUR and VIDEOFXDUR shorten "duration" to "Dur." with a period, in contrast to
        /// AUDIOMIXDURATION above.
        /// </summary>
        public static Playlist AUDIOFXDUR = new Playlist("PLAYLIST_AUDIOFXDUR", "Audio Fx Dur.");
        public static Playlist TAGS = new Playlist("PLAYLIST_TAGS", "Tags");
        public static Playlist STILLSTARTMODE = new Playlist("PLAYLIST_STILLSTARTMODE", "Still/Start Mode");
        public static Playlist VIDEOFXDUR = new Playlist("PLAYLIST_VIDEOFXDUR", "Video Fx Dur.");
        /// <summary>
        /// The ONAIRDURATION text contains the token %1, which marks where a value is meant to go.
        /// Nothing in this class replaces it. ONAIRDURATIONUKNOWN is a separate text with no token.
        /// </summary>
        public static Playlist ONAIRDURATION = new Playlist("PLAYLIST_ONAIRDURATION", "(on-air duration : %1 )");
        public static Playlist ONAIRDURATIONUKNOWN = new Playlist("PLAYLIST_ONAIRDURATIONUKNOWN", "(on-air duration unknown)");
        public static Playlist COMMENT = new Playlist("PLAYLIST_COMMENT", "Comment");
        /// <summary>
        /// REMOVETAB and REMOVEALLTAB each pair with a question text that follows them, and those
        /// questions end with " ?".
        /// </summary>
        public static Playlist REMOVETAB = new Playlist("PLAYLIST_REMOVETAB", "Remove tab");
        public static Playlist REMOVETABANSWER = new Playlist("PLAYLIST_REMOVETABANSWER", "Are you sure you want to remove this tab from the playlist panel ?");
        public static Playlist REMOVEALLTAB = new Playlist("PLAYLIST_REMOVEALLTAB", "Remove All tabs");
        /// <summary>
        /// The identifier passed here contains the PLAYLIST_ prefix twice, so it does not follow
        /// the prefix-plus-field-name pattern. The base constructor receives the string exactly as
        /// written.
        /// </summary>
        public static Playlist REMOVEALLTABANSWER = new Playlist("PLAYLIST_PLAYLIST_REMOVEALLTABANSWER", "Are you sure you want to remove All tabs from the playlist panel ?");
        public static Playlist SETCHANNELIDLE = new Playlist("PLAYLIST_SETCHANNELIDLE", "Set the channel to IDLE");
        /// <summary>
        /// SEARCH, VIEW, EXPLORER, FILTERS, ONAIRLIST, PREVIEWPANEL and SETTINGS are short one- or
        /// two-word titles.
        /// </summary>
        public static Playlist SEARCH = new Playlist("PLAYLIST_SEARCH", "Search");
        public static Playlist VIEW = new Playlist("PLAYLIST_VIEW", "View");
        public static Playlist EXPLORER = new Playlist("PLAYLIST_EXPLORER", "Explorer");
        public static Playlist FILTERS = new Playlist("PLAYLIST_FILTERS", "Filters");
        public static Playlist ONAIRLIST = new Playlist("PLAYLIST_ONAIRLIST", "On Air List");
        public static Playlist PREVIEWPANEL = new Playlist("PLAYLIST_PREVIEWPANEL", "Preview Panel");
        public static Playlist SETTINGS = new Playlist("PLAYLIST_SETTINGS", "Settings");
        public static Playlist EXPORT_PLDATA = new Playlist("PLAYLIST_EXPORT_PLDATA", "Export Playlist header (Name, Description, Lsm ID,...)");
        public static Playlist EXPORT_PLLOGS = new Playlist("PLAYLIST_EXPORT_PLLOGS", "Export Logs");
        /// <summary>
        /// REPLACEELEMLINKEDCLIP and REPLACEELEMLINKEDCLIPANS form a label and question pair.
        /// REPLACELINKEDCLIP above is a separate, shorter label.
        /// </summary>
        public static Playlist REPLACEELEMLINKEDCLIP = new Playlist("PLAYLIST_REPLACEELEMLINKEDCLIP", "Replace element by a linked clip");
        public static Playlist REPLACEELEMLINKEDCLIPANS = new Playlist("PLAYLIST_REPLACEELEMLINKEDCLIPANS", "Are you sure you want to replace the selected element by the linked clip");
        public static Playlist COLUMNNAME = new Playlist("PLAYLIST_COLUMNNAME", "Column Name");
        public static Playlist VISIBLE = new Playlist("PLAYLIST_VISIBLE", "Visible");
        /// <summary>
        /// ANOTHERPLOPENED asks a question. INSERTINTOPL, REPLACEPL and LOADPL are three short
        /// texts next to it, and LOADPL has no space between its two words.
        /// </summary>
        public static Playlist ANOTHERPLOPENED = new Playlist("PLAYLIST_ANOTHERPLOPENED", "Another play-list is opened in the tab. What do you want to do?");
        public static Playlist INSERTINTOPL = new Playlist("PLAYLIST_INSERTINTOPL", "Insert into PL");
        public static Playlist REPLACEPL = new Playlist("PLAYLIST_REPLACEPL", "Replace PL");
        public static Playlist LOADPL = new Playlist("PLAYLIST_LOADPL", "LoadPL");
        public static Playlist INSERTBEFAFTLINKCLIP = new Playlist("PLAYLIST_INSERTBEFAFTLINKCLIP", "Would you like to insert the linked clip before or after the selected element in the list ?");
        public static Playlist INSERTBEFORE = new Playlist("PLAYLIST_INSERTBEFORE", "Insert Before");
        public static Playlist INSERTAFTER = new Playlist("PLAYLIST_INSERTAFTER", "Insert After");
        public static Playlist INSERTPOSITION = new Playlist("PLAYLIST_INSERTPOSITION", "Insert position");
        public static Playlist INSERTCOMMENTLINE = new Playlist("PLAYLIST_INSERTCOMMENTLINE", "Insert a comment line");
        public static Playlist EDITCOMMENTLINE = new Playlist("PLAYLIST_EDITCOMMENTLINE", "Edit a comment line");
        public static Playlist SELECTBACKCOLOR = new Playlist("PLAYLIST_SELECTBACKCOLOR", "Select background color");
        public static Playlist SELECTFORECOLOR = new Playlist("PLAYLIST_SELECTFORECOLOR", "Select foreground color");
        public static Playlist SETTCTRACK = new Playlist("PLAYLIST_SETTCTRACK", "Set T/C Track");
        /// <summary>
        /// DELETEALLPLNOTUSED ends with a colon and a trailing space, like WARNINGNOGPI.
        /// DELALLUNUSEDPL and DELETEUNUSED are separate entries with similar meaning.
        /// </summary>
        public static Playlist DELETEALLPLNOTUSED = new Playlist("PLAYLIST_DELETEALLPLNOTUSED", "Delete all play-lists not used since : ");
        public static Playlist DELETESELECTED = new Playlist("PLAYLIST_DELETESELECTED", "Delete Selected");
        public static Playlist DELETEALLPL = new Playlist("PLAYLIST_DELETEALLPL", "Delete the whole List");
        public static Playlist DELETEUNUSED = new Playlist("PLAYLIST_DELETEUNUSED", "Delete unused play-list");
        public static Playlist LASTTIMEUSE = new Playlist("PLAYLIST_LASTTIMEUSE", "Last Time Use");
        public static Playlist NUMELEMENTS = new Playlist("PLAYLIST_NUMELEMENTS", "Number Of Elements");
        /// <summary>
        /// DELETEALLSELECTEDANSW, PERMANDELETECONFANS and SAVEAUDIOCONFANSW are question texts.
        /// Only PERMANDELETECONFANS ends without any punctuation.
        /// </summary>
        public static Playlist DELETEALLSELECTEDANSW = new Playlist("PLAYLIST_DELETEALLSELECTEDANSW", "This will remove all selected playlists! Are you sure ?");
        public static Playlist PERMANDELETECONFANS = new Playlist("PLAYLIST_PERMANDELETECONFANS", "Are you sure you would like to permanently delete the configuration");
        public static Playlist DELETEAUDIOCONF = new Playlist("PLAYLIST_DELETEAUDIOCONF", "Delete this audio swap configuration");
        public static Playlist SAVEAUDIOCONFANSW = new Playlist("PLAYLIST_SAVEAUDIOCONFANSW", "You have modified an audio swap setting. Would you like to save it ?");
        public static Playlist CONFNOTSAVED = new Playlist("PLAYLIST_CONFNOTSAVED", "Configuration not saved");
        /// <summary>
        /// CHANALREADYOPEN is followed by KEEPASITIS and ALLOCATETAB, and then the question
        /// ALLOCATETABANSW that mentions both choices.
        /// </summary>
        public static Playlist CHANALREADYOPEN = new Playlist("PLAYLIST_CHANALREADYOPEN", "Channel already opened");
        public static Playlist KEEPASITIS = new Playlist("PLAYLIST_KEEPASITIS", "Keep as it is");
        public static Playlist ALLOCATETAB = new Playlist("PLAYLIST_ALLOCATETAB", "Allocate it to this tab");
        /// <summary>
        /// This text contains a carriage return and line feed pair, so it spans two lines wherever
        /// it is shown.
        /// </summary>
        public static Playlist ALLOCATETABANSW = new Playlist("PLAYLIST_ALLOCATETABANSW", "The selected channel is already opened in a tab in your playlist panel.\r\nWould you like to allocate it to this tab or keep the old association ?");
        /// <summary>
        /// The CREATENEWPLOFFLINE, OPENPLINPLEDITOR and MONITORPL texts start with "1.", "2." and
        /// "3." inside the strings. Each is followed by a description entry whose name ends in
        /// DESC. MONITORPL is the only one of the three with a trailing line break.
        /// </summary>
        public static Playlist CREATENEWPLOFFLINE = new Playlist("PLAYLIST_CREATENEWPLOFFLINE", "1. Create a new play-list (off-line)");
        /// <summary>
        /// This description uses typographic single quotation marks, which are non-ASCII
        /// characters, so the file encoding has to keep them. The text also contains an embedded
        /// line break and ends with a closing parenthesis.
        /// </summary>
        public static Playlist CREATENEWPLOFFLINEDESC = new Playlist("PLAYLIST_CREATENEWPLOFFLINEDESC", "A new off-line play-list can only be created in a bin.  Open a bin, right click and select ‘Create a new play-list (off-line)’ from the contextual menu.\r\nGive it a name.  You can then drag and drop it into this TAB to open it in the playlist panel and start editing it.)");
        public static Playlist OPENPLINPLEDITOR = new Playlist("PLAYLIST_OPENPLINPLEDITOR", "2. Open a play-list in the playlist panel.");
        public static Playlist OPENPLINPLEDITORDESC = new Playlist("PLAYLIST_OPENPLINPLEDITORDESC", "You can open an existing play-list simply by drag and droping it into this TAB.  A new tab will be opened with the play-list.");
        public static Playlist MONITORPL = new Playlist("PLAYLIST_MONITORPL", "3. Monitor a play-list already loaded on a channel.\r\n");
        public static Playlist MONITORPLDESC = new Playlist("PLAYLIST_MONITORPLDESC", "To monitor a play-list already loaded on a channel, simply drag and drop the channel into this TAB. \r\nA new tab will be opened in the interface.");
        /// <summary>
        /// INSERT_LIVE, APPEND_LIVE, INSERT_DELAY and APPEND_DELAY use underscores in both the
        /// field name and the identifier.
        /// </summary>
        public static Playlist INSERT_LIVE = new Playlist("PLAYLIST_INSERT_LIVE", "Insert LIVE");
        public static Playlist APPEND_LIVE = new Playlist("PLAYLIST_APPEND_LIVE", "Append LIVE");
        public static Playlist INSERT_DELAY = new Playlist("PLAYLIST_INSERT_DELAY", "Insert DELAY");
        public static Playlist APPEND_DELAY = new Playlist("PLAYLIST_APPEND_DELAY", "Append DELAY");
        /// <summary>
        /// This text has several embedded line breaks, including one at the very end. Some lines
        /// start with a space that follows the break.
        /// </summary>
        public static Playlist SELECT_ALLELEMS_REMOVED = new Playlist("PLAYLIST_SELECT_ALLELEMS_REMOVED", "Your selection contains group(s). All elements of the group(s) \r\n will be removed. Are you sure you want to \r\n remove the selected element(s) from the play-list ?\r\n");
        /// <summary>
        /// The online variant mirrors the entry above it, with line breaks in other places. The
        /// space in "group(s)will" is missing in the stored text.
        /// </summary>
        public static Playlist SELECT_ALLELEMS_REMOVED_PLONLINE = new Playlist("PLAYLIST_SELECT_ALLELEMS_REMOVED_PLONLINE", "This play-list is on-line and your selection contains group(s). \r\n All elements of the group(s)will be removed. Are you sure \r\n you want to remove the selected element(s) from the play-list ?\r\n");
        /// <summary>
        /// REMOVE_SELECTELEMS_PL and its online variant are the group-free versions of the two
        /// entries above. Only the online variant contains a line break.
        /// </summary>
        public static Playlist REMOVE_SELECTELEMS_PL = new Playlist("PLAYLIST_REMOVE_SELECTELEMS_PL", "Are you sure you want to remove the selected element(s) from the play-list ?");
        public static Playlist REMOVE_SELECTELEMS_PL_PLONLINE = new Playlist("PLAYLIST_REMOVE_SELECTELEMS_PL_PLONLINE", "This play-list is on-line. Are you sure you want to remove the \r\n selected element(s) from the play-list ?");
        public static Playlist RENAME_PL = new Playlist("PLAYLIST_RENAME_PL", "Edit/Rename");
        public static Playlist INSERT_GROUP = new Playlist("PLAYLIST_INSERT_GROUP", "Insert a group");
        public static Playlist NO_LINKED_CLIP = new Playlist("PLAYLIST_NO_LINKED_CLIP", "No Linked Clip");
        /// <summary>
        /// CHAN_ONLINE_AREYOUSUR and CHAN_ONLINE_AREYOUSUR_STOP are two confirmation texts.
        /// STOP_CHANNEL is the label placed next to them.
        /// </summary>
        public static Playlist CHAN_ONLINE_AREYOUSUR = new Playlist("PLAYLIST_CHAN_ONLINE_AREYOUSUR", "The Channel is currently in On-Air. Are you sure ?");
        public static Playlist CHAN_ONLINE_AREYOUSUR_STOP = new Playlist("PLAYLIST_CHAN_ONLINE_AREYOUSUR_STOP", "The channel is currently on-air, are you sure you want to STOP it ?");
        public static Playlist STOP_CHANNEL = new Playlist("PLAYLIST_STOP_CHANNEL", "STOP the channel");
        public static Playlist SECOND_CONTROLER = new Playlist("PLAYLIST_SECOND_CONTROLER", "2ND Controler");
        public static Playlist PL_NOTONLINE_MAKEONLINE = new Playlist("PLAYLIST_PL_NOTONLINE_MAKEONLINE", "The playlist is not on-line on this XT. Make it on-line ?");
        /// <summary>
        /// This text contains two placeholder tokens, %1 and %2, plus a line break. Nothing in this
        /// class fills in the tokens. The next entry repeats the first sentence without the insert
        /// option.
        /// </summary>
        public static Playlist PL_OPENED_TAB = new Playlist("PLAYLIST_PL_OPENED_TAB", "Play-List '%1' (%2) is opened in the tab. \r\nWould you like to replace it or insert the selected play-list in it ? ");
        /// <summary>
        /// This identifier has no PLAYLIST_ prefix, unlike its neighbours. It is passed to the base
        /// constructor unchanged.
        /// </summary>
        public static Playlist PL_OPENED_TABWITHOUTINSERT = new Playlist("PL_OPENED_TABWITHOUTINSERT", "Play-List '%1' (%2) is opened in the tab. \r\nWould you like to replace it? ");
        public static Playlist SAVESWAPAUDIOTRACKS = new Playlist("PLAYLIST_SAVESWAPAUDIOTRACKS", "Save audio swap configuration");
        public static Playlist LABELNAMECONFIGSWAP = new Playlist("PLAYLIST_LABELNAMECONFIGSWAP", "Give a name to save configuration or press cancel to abort saving");
        /// <summary>
        /// PL_WITH_TRAIN_UNAVCLIPS is a single warning string that ends in a question.
        /// </summary>
        public static Playlist PL_WITH_TRAIN_UNAVCLIPS = new Playlist("PLAYLIST_PL_WITH_TRAIN_UNAVCLIPS", "The play-list you would like to export includes trains or unavailable elements. These elements will not be exported. Continue anyway?");
        public static Playlist DELETE_PL = new Playlist("PLAYLIST_DELETE_PL", "Delete Playlist");
        public static Playlist COPYONLINETIMELINE = new Playlist("PLAYLIST_COPYONLINETIMELINE", "Convert to Timeline");
        /// <summary>
        /// REGENERATETCOUTPUT is the last entry of Playlist itself. The nested ToolTip type
        /// declared next holds its own separate set.
        /// </summary>
        public static Playlist REGENERATETCOUTPUT = new Playlist("PLAYLIST_REGENERATETCOUTPUT", "Regenerate T/C Output");

        /// <summary>
        /// ToolTip is nested inside Playlist but derives from JallaDexDefinition directly, so a
        /// ToolTip object is not a Playlist. Its identifiers use a PLAYLIST_TOOLTIP_ prefix. Its
        /// static fields belong to the nested type and are initialized for that type, separately
        /// from the fields of Playlist.
        /// </summary>
        [Serializable]
        public class ToolTip : JallaDexDefinition
        {
            // members
            public static Playlist.ToolTip CHANGE_LOOP_MODE = new Playlist.ToolTip("PLAYLIST_TOOLTIP_CHANGE_LOOP_MODE", "Change the loop mode");
            /// <summary>
            /// GOTO_IN and GOTO_OUT have the same kind of label as the IN and OUT entries of
            /// Playlist, but they are distinct objects of a different type.
            /// </summary>
            public static Playlist.ToolTip GOTO_IN = new Playlist.ToolTip("PLAYLIST_TOOLTIP_GOTO_IN", "Go to IN");
            public static Playlist.ToolTip GOTO_OUT = new Playlist.ToolTip("PLAYLIST_TOOLTIP_GOTO_OUT", "Go to OUT");
            public static Playlist.ToolTip LOCK_ONAIR_CHAN = new Playlist.ToolTip("PLAYLIST_TOOLTIP_LOCK_ONAIR_CHAN", "Lock On Air Channel");
            public static Playlist.ToolTip RECUE_PL = new Playlist.ToolTip("PLAYLIST_TOOLTIP_RECUE_PL", "Recue the Play-List");
            public static Playlist.ToolTip PREVIEW_CUR_TRANSITION = new Playlist.ToolTip("PLAYLIST_TOOLTIP_PREVIEW_CUR_TRANSITION", "Preview current transition");
            /// <summary>
            /// Several tooltip texts put a short description first, then two spaces, then an
            /// instruction. The same layout appears in RCLICK_ACCESS_PLMENU and
            /// DRAGDROP_DEF_AUXCLIP.
            /// </summary>
            public static Playlist.ToolTip ONAIR_CHAN_CLICKDEFINE = new Playlist.ToolTip("PLAYLIST_TOOLTIP_ONAIR_CHAN_CLICKDEFINE", "On-air channel.  Right click to define it");
            public static Playlist.ToolTip PL_ONAIR_STATUS = new Playlist.ToolTip("PLAYLIST_TOOLTIP_PL_ONAIR_STATUS", "Play-List On Air Status");
            public static Playlist.ToolTip RCLICK_CHANGE_PLMODE = new Playlist.ToolTip("PLAYLIST_TOOLTIP_RCLICK_CHANGE_PLMODE", "Right Click to change the play-list mode");
            public static Playlist.ToolTip RCLICK_ACCESS_PLMENU = new Playlist.ToolTip("PLAYLIST_TOOLTIP_RCLICK_ACCESS_PLMENU", "Play-List Name.  Right click to acces the play-list contextual menu");
            /// <summary>
            /// The three REMAINING_TIME entries share a prefix and differ only in the event they
            /// describe: the current element ending, the next element starting, or the next break.
            /// </summary>
            public static Playlist.ToolTip REMAINING_TIME_CURELEMEND = new Playlist.ToolTip("PLAYLIST_TOOLTIP_REMAINING_TIME_CURELEMEND", "Remaining time until the current element ends");
            public static Playlist.ToolTip REMAINING_TIME_NEXTELEMSTART = new Playlist.ToolTip("PLAYLIST_TOOLTIP_REMAINING_TIME_NEXTELEMSTART", "Remaining time until the next element starts");
            public static Playlist.ToolTip REMAINING_TIME_NEXTBREAKPL = new Playlist.ToolTip("PLAYLIST_TOOLTIP_REMAINING_TIME_NEXTBREAKPL", "Remaining time until the next break in the play-list");
            public static Playlist.ToolTip GOTO_TIMECODE = new Playlist.ToolTip("PLAYLIST_TOOLTIP_GOTO_TIMECODE", "Go to Time Code");
            public static Playlist.ToolTip DRAGDROP_DEF_AUXCLIP = new Playlist.ToolTip("PLAYLIST_TOOLTIP_DRAGDROP_DEF_AUXCLIP", "Auxiliary clip.  Drag and drop a clip here to define the auxiliary clip");
            /// <summary>
            /// LIVE here is a ToolTip entry with the text "Live". It is unrelated to the
            /// INSERT_LIVE and APPEND_LIVE entries of Playlist.
            /// </summary>
            public static Playlist.ToolTip LIVE = new Playlist.ToolTip("PLAYLIST_TOOLTIP_LIVE", "Live");
            /// <summary>
            /// GOTOELEM is the last tooltip entry. Its text keeps a parenthesised note, including
            /// "Asap" in that casing.
            /// </summary>
            public static Playlist.ToolTip GOTOELEM = new Playlist.ToolTip("PLAYLIST_TOOLTIP_GOTOELEM", "Go to elem (Asap or on Short Out)");

            #region Constructors

            // ---------------------------------------------------------------------------
            // Description : private constructor with two strings (ID_Rsx , DefaultString)
            // Parameters  : string _ID_Rsx , string _DefaultString
            // Return      : None
            // ---------------------------------------------------------------------------
            private ToolTip(string _ID_Rsx, string _DefaultString)
               : base(_ID_Rsx, _DefaultString)
            { }
            #endregion
        }
        #region Constructors

        // ---------------------------------------------------------------------------
        // Description : private constructor with two strings (ID_Rsx , DefaultString)
        // Parameters  : string _ID_Rsx , string _DefaultString
        // Return      : None
        // ---------------------------------------------------------------------------
        private Playlist(string _ID_Rsx, string _DefaultString)
           : base(_ID_Rsx, _DefaultString)
        { }
        #endregion
    }
    #endregion class Playlist
}
