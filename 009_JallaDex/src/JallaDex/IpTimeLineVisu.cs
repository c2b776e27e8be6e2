/*
 * Defines the closed set of text entries for a timeline editing view: captions, status words,
 * command labels, timecode and transport labels, channel and playlist field names, and audio track
 * layouts. Each entry passes a key beginning with IPTIMELINEVISU_ and an English default text to
 * the JallaDexDefinition constructor, and the private constructor keeps the static fields as the
 * only instances. A nested ClipDisplayOptions class is a separate closed set whose keys add
 * CLIPDISPLAYOPTIONS_ to the prefix. Keys are usually the prefix plus the field name; the four
 * exceptions are marked where they occur.
 */
using System;

namespace JallaDex
{
    [Serializable()]
    public class IpTimeLineVisu : JallaDexDefinition
    {
        /// <summary>
        /// Private, so only code inside IpTimeLineVisu can create entries; the nested class cannot
        /// be used to make outer instances because its fields are typed as ClipDisplayOptions.
        /// </summary>
        private IpTimeLineVisu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

        /// <summary>
        /// CAPTION gives the view its title text, while READY and NOTCONNECTED below use lowercase
        /// default texts, unlike most entries here.
        /// </summary>
        public static IpTimeLineVisu CAPTION = new IpTimeLineVisu("IPTIMELINEVISU_CAPTION", "IP Edit");

        public static IpTimeLineVisu READY = new IpTimeLineVisu("IPTIMELINEVISU_READY", "ready");

        public static IpTimeLineVisu NAME = new IpTimeLineVisu("IPTIMELINEVISU_NAME", "Name");
        public static IpTimeLineVisu PLNAME = new IpTimeLineVisu("IPTIMELINEVISU_PLNAME", "Playlist Name");
        /// <summary>
        /// DIFFMODE and PLSTATE have default texts written as joined words, DiffModePlayer and
        /// PlayerState, rather than spaced phrases.
        /// </summary>
        public static IpTimeLineVisu DIFFMODE = new IpTimeLineVisu("IPTIMELINEVISU_DIFFMODE", "DiffModePlayer");
        public static IpTimeLineVisu PLMODE = new IpTimeLineVisu("IPTIMELINEVISU_PLMODE", "Player Channel Mode");
        public static IpTimeLineVisu PLSTATE = new IpTimeLineVisu("IPTIMELINEVISU_PLSTATE", "PlayerState");
        public static IpTimeLineVisu CHANNELSTATE = new IpTimeLineVisu("IPTIMELINEVISU_CHANNELSTATE", "Player Channel State");
        public static IpTimeLineVisu NOTCONNECTED = new IpTimeLineVisu("IPTIMELINEVISU_NOTCONNECTED", "not connected");
        public static IpTimeLineVisu CHANNELNAME = new IpTimeLineVisu("IPTIMELINEVISU_CHANNELNAME", "Player Channel Name");

        /// <summary>
        /// The default text xpToolBar1 is a control-style name, not a phrase; only the key follows
        /// the field name.
        /// </summary>
        public static IpTimeLineVisu TOOLBAR = new IpTimeLineVisu("IPTIMELINEVISU_TOOLBAR", "xpToolBar1");

        /// <summary>
        /// From TOOLS to FITDURATION the default texts name actions on dialogs, on loading and
        /// linking, and on field display and fitting.
        /// </summary>
        public static IpTimeLineVisu TOOLS = new IpTimeLineVisu("IPTIMELINEVISU_TOOLS", "Tools");
        public static IpTimeLineVisu MACHDIALOG = new IpTimeLineVisu("IPTIMELINEVISU_MACHDIALOG", "Show State Machine Dialog");
        public static IpTimeLineVisu DEBUGDIALOG = new IpTimeLineVisu("IPTIMELINEVISU_DEBUGDIALOG", "Show Debug Dialog");
        public static IpTimeLineVisu UNLOAD = new IpTimeLineVisu("IPTIMELINEVISU_UNLOAD", "Unload");
        public static IpTimeLineVisu UNLOADTIMELINE = new IpTimeLineVisu("IPTIMELINEVISU_UNLOADTIMELINE", "Unload TimeLine");
        public static IpTimeLineVisu UNLINK = new IpTimeLineVisu("IPTIMELINEVISU_UNLINK", "Unlink From Channel");
        public static IpTimeLineVisu SHOWFIELD = new IpTimeLineVisu("IPTIMELINEVISU_SHOWFIELD", "Show Fields");
        public static IpTimeLineVisu SHOWHIDE = new IpTimeLineVisu("IPTIMELINEVISU_SHOWHIDE", "Show/Hide Fields");
        public static IpTimeLineVisu AUTOFIT = new IpTimeLineVisu("IPTIMELINEVISU_AUTOFIT", "Auto Fit");
        public static IpTimeLineVisu FITDURATION = new IpTimeLineVisu("IPTIMELINEVISU_FITDURATION", "Fit to timeline duration");

        /// <summary>
        /// Shares its default text with ClipDisplayOptions.CAPTION, but the key and type differ, so
        /// the two are separate entries.
        /// </summary>
        public static IpTimeLineVisu CLIPOPTIONS = new IpTimeLineVisu("IPTIMELINEVISU_CLIPOPTIONS", "Clip Display Options");

        /// <summary>
        /// A nested set for the clip label display choices. It derives from
        /// JallaDexDefinition directly, so these values are not IpTimeLineVisu instances.
        /// </summary>
        [Serializable()]
        public class ClipDisplayOptions : JallaDexDefinition
        {
            /// <summary>
            /// Private to the nested class, so not even IpTimeLineVisu can call it; the eleven
            /// fields below are the whole ClipDisplayOptions set.
            /// </summary>
            private ClipDisplayOptions(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString) { }

            public static ClipDisplayOptions CAPTION = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_CAPTION", "Clip Display Options");
            /// <summary>
            /// From NONE onward each default text names a value such as a timecode, the clip name
            /// or an ID, plus one combined choice at the end.
            /// </summary>
            public static ClipDisplayOptions NONE = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_NONE", "None");
            public static ClipDisplayOptions TLIN = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_TLIN", "TL In");
            public static ClipDisplayOptions TLOUT = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_TLOUT", "TL Out");
            public static ClipDisplayOptions CLIPIN = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_CLIPIN", "Clip In");
            public static ClipDisplayOptions CLIPOUT = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_CLIPOUT", "Clip Out");
            public static ClipDisplayOptions CLIPNAME = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_CLIPNAME", "ClipName");
            /// <summary>
            /// This DURATION is a ClipDisplayOptions value with default text Duration; the outer
            /// IpTimeLineVisu.DURATION is a different instance with its own key and the text
            /// Duration followed by a colon.
            /// </summary>
            public static ClipDisplayOptions DURATION = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_DURATION", "Duration");
            /// <summary>
            /// The key ends in UMID rather than the field name IDLOUTH, so a search for the field
            /// name will not find the key text.
            /// </summary>
            public static ClipDisplayOptions IDLOUTH = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_UMID", "UmID");
            public static ClipDisplayOptions IDLSM = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_IDLSM", "ID LSM");
            public static ClipDisplayOptions IDLSMCLIPNAME = new ClipDisplayOptions("IPTIMELINEVISU_CLIPDISPLAYOPTIONS_IDLSMCLIPNAME", "ID LSM + ClipName");
        }

        /// <summary>
        /// TCIN, TCOUT and DURATION keep a trailing space, colon and space in their default texts,
        /// unlike the plain IN, OUT and CURRENT that follow.
        /// </summary>
        public static IpTimeLineVisu TCIN = new IpTimeLineVisu("IPTIMELINEVISU_TCIN", "Tc In : ");
        public static IpTimeLineVisu TCOUT = new IpTimeLineVisu("IPTIMELINEVISU_TCOUT", "Tc Out : ");
        public static IpTimeLineVisu DURATION = new IpTimeLineVisu("IPTIMELINEVISU_DURATION", "Duration : ");
        public static IpTimeLineVisu CURRENT = new IpTimeLineVisu("IPTIMELINEVISU_CURRENT", "Current");
        public static IpTimeLineVisu IN = new IpTimeLineVisu("IPTIMELINEVISU_IN", "In");
        public static IpTimeLineVisu OUT = new IpTimeLineVisu("IPTIMELINEVISU_OUT", "Out");
        /// <summary>
        /// TOT and REM are short forms in the field name, while their default texts are Total and
        /// Rem.
        /// </summary>
        public static IpTimeLineVisu TOT = new IpTimeLineVisu("IPTIMELINEVISU_TOT", "Total");
        public static IpTimeLineVisu REM = new IpTimeLineVisu("IPTIMELINEVISU_REM", "Rem.");

        public static IpTimeLineVisu PROPERTIES = new IpTimeLineVisu("IPTIMELINEVISU_PROPERTIES", "PROPERTIES");
        public static IpTimeLineVisu REFRESH = new IpTimeLineVisu("IPTIMELINEVISU_REFRESH", "Refresh");
        /// <summary>
        /// VIDEO, AUDIO, AUDIO1 and AUDIO2 carry the short default texts V, A, A1 and A2.
        /// </summary>
        public static IpTimeLineVisu VIDEO = new IpTimeLineVisu("IPTIMELINEVISU_VIDEO", "V");
        public static IpTimeLineVisu AUDIO = new IpTimeLineVisu("IPTIMELINEVISU_AUDIO", "A");
        public static IpTimeLineVisu AUDIO1 = new IpTimeLineVisu("IPTIMELINEVISU_AUDIO1", "A1");
        public static IpTimeLineVisu AUDIO2 = new IpTimeLineVisu("IPTIMELINEVISU_AUDIO2", "A2");

        /// <summary>
        /// From UNDO to NEXTCUE the default texts are full phrases describing each editing command.
        /// </summary>
        public static IpTimeLineVisu UNDO = new IpTimeLineVisu("IPTIMELINEVISU_UNDO", "Undo Last Editing Action");
        public static IpTimeLineVisu REDO = new IpTimeLineVisu("IPTIMELINEVISU_REDO", "Redo Last Editing Action");
        /// <summary>
        /// The key ends in INSERT_OVERWRITE rather than the field name INSERTOVERWRITEMODE.
        /// </summary>
        public static IpTimeLineVisu INSERTOVERWRITEMODE = new IpTimeLineVisu("IPTIMELINEVISU_INSERT_OVERWRITE", "Toggle Between Insert and Overwrite Mode");
        public static IpTimeLineVisu BLANKFILLMODE = new IpTimeLineVisu("IPTIMELINEVISU_BLANKFILLMODE", "Toggle Blank Fill Mode");
        public static IpTimeLineVisu MARKCLIP = new IpTimeLineVisu("IPTIMELINEVISU_MARKCLIP", "Mark Current Element Selection");
        public static IpTimeLineVisu CLEARMARK = new IpTimeLineVisu("IPTIMELINEVISU_CLEARMARK", "Clear Timeline Marks");
        /// <summary>
        /// The key ends in DELMARK rather than the field name DELBETWEENMARK.
        /// </summary>
        public static IpTimeLineVisu DELBETWEENMARK = new IpTimeLineVisu("IPTIMELINEVISU_DELMARK", "Delete Between Mark In and Mark Out");
        public static IpTimeLineVisu SELCLIPFROMNL = new IpTimeLineVisu("IPTIMELINEVISU_SELCLIPFROMNL", "Select Elements From (or To) Now Line");
        public static IpTimeLineVisu SPLIT = new IpTimeLineVisu("IPTIMELINEVISU_SPLIT", "Add Edit At Now Line Position");
        public static IpTimeLineVisu BLANKCLEAR = new IpTimeLineVisu("IPTIMELINEVISU_BLANKCLEAR", "Remove Blank Space");
        public static IpTimeLineVisu EXTEND = new IpTimeLineVisu("IPTIMELINEVISU_EXTEND", "Extend");
        public static IpTimeLineVisu EXTENDSLOWFAST = new IpTimeLineVisu("IPTIMELINEVISU_EXTENDSLOWFAST", "Extend Slow/Fast");
        public static IpTimeLineVisu MATCHFRAME = new IpTimeLineVisu("IPTIMELINEVISU_MATCHFRAME", "Match Frame in Player");
        public static IpTimeLineVisu PREVCUE = new IpTimeLineVisu("IPTIMELINEVISU_PREVCUE", "Go To Previous Cue Point");
        public static IpTimeLineVisu NEXTCUE = new IpTimeLineVisu("IPTIMELINEVISU_NEXTCUE", "Go To Next Cue Point");

        /// <summary>
        /// TCMARKIN, TCMARKOUT and NOWLINETC label timecode values, while MARKIN and MARKOUT
        /// further down have action texts that set the marks; they are separate entries.
        /// </summary>
        public static IpTimeLineVisu TCMARKIN = new IpTimeLineVisu("IPTIMELINEVISU_TCMARKIN", "Mark In Timecode");
        public static IpTimeLineVisu TCMARKOUT = new IpTimeLineVisu("IPTIMELINEVISU_TCMARKOUT", "Mark Out Timecode");
        public static IpTimeLineVisu TCMARKDURATION = new IpTimeLineVisu("IPTIMELINEVISU_TCMARKDURATION", "Markt In - Mark Out Duration");
        public static IpTimeLineVisu NOWLINETC = new IpTimeLineVisu("IPTIMELINEVISU_NOWLINETC", "Now Line Timecode");
        public static IpTimeLineVisu RECUE = new IpTimeLineVisu("IPTIMELINEVISU_RECUE", "Recue the Timeline");
        public static IpTimeLineVisu PREVTRANS = new IpTimeLineVisu("IPTIMELINEVISU_PREVTRANS", "Go To Previous Timeline Transition");
        public static IpTimeLineVisu NEXTTRANS = new IpTimeLineVisu("IPTIMELINEVISU_NEXTTRANS", "Go To Next Timeline Transition");

        public static IpTimeLineVisu FASTREWIND = new IpTimeLineVisu("IPTIMELINEVISU_FASTREWIND", "Fast Rewind");
        public static IpTimeLineVisu FASTFORWARD = new IpTimeLineVisu("IPTIMELINEVISU_FASTFORWARD", "Fast Forward");
        public static IpTimeLineVisu PREVFRAME = new IpTimeLineVisu("IPTIMELINEVISU_PREVFRAME", "Go To Previous Frame");
        public static IpTimeLineVisu NEXTFRAME = new IpTimeLineVisu("IPTIMELINEVISU_NEXTFRAME", "Go To Next Frame");
        public static IpTimeLineVisu PLAY = new IpTimeLineVisu("IPTIMELINEVISU_PLAY", "Play");
        public static IpTimeLineVisu PAUSE = new IpTimeLineVisu("IPTIMELINEVISU_PAUSE", "Pause");
        /// <summary>
        /// The key ends in PLAY_PAUSE rather than the field name PLAYPAUSE.
        /// </summary>
        public static IpTimeLineVisu PLAYPAUSE = new IpTimeLineVisu("IPTIMELINEVISU_PLAY_PAUSE", "Play/Pause");

        /// <summary>
        /// From AUTOUPDATE to ERRORCOUNTER the default texts name channel, playlist, timecode and
        /// counter values.
        /// </summary>
        public static IpTimeLineVisu AUTOUPDATE = new IpTimeLineVisu("IPTIMELINEVISU_AUTOUPDATE", "Auto Update");
        public static IpTimeLineVisu CHANNELINDEX = new IpTimeLineVisu("IPTIMELINEVISU_CHANNELINDEX", "Player Channel Index");
        public static IpTimeLineVisu CHANNELMACHINEID = new IpTimeLineVisu("IPTIMELINEVISU_CHANNELMACHINEID", "Player Channel Machine ID");
        public static IpTimeLineVisu CHANNELVIDEO = new IpTimeLineVisu("IPTIMELINEVISU_CHANNELVIDEO", "Player Channel Video System");

        public static IpTimeLineVisu PLAYLISTID = new IpTimeLineVisu("IPTIMELINEVISU_PLAYLISTID", "Playlist ID");
        public static IpTimeLineVisu VIDEOPLAYLISTID = new IpTimeLineVisu("IPTIMELINEVISU_VIDEOPLAYLISTID", "Video Playlist ID");
        public static IpTimeLineVisu AUDIO1PLAYLISTID = new IpTimeLineVisu("IPTIMELINEVISU_AUDIO1PLAYLISTID", "Audio 1 Playlist ID");
        public static IpTimeLineVisu AUDIO2PLAYLISTID = new IpTimeLineVisu("IPTIMELINEVISU_AUDIO2PLAYLISTID", "Audio 2 Playlist ID");
        public static IpTimeLineVisu CURRENTVIDEOSYSTEM = new IpTimeLineVisu("IPTIMELINEVISU_CURRENTVIDEOSYSTEM", "Current Video System");
        public static IpTimeLineVisu CURRENTTC = new IpTimeLineVisu("IPTIMELINEVISU_CURRENTTC", "Current TC");
        public static IpTimeLineVisu MARKIN = new IpTimeLineVisu("IPTIMELINEVISU_MARKIN", "Set Timeline Mark In");
        public static IpTimeLineVisu MARKOUT = new IpTimeLineVisu("IPTIMELINEVISU_MARKOUT", "Set Timeline Mark Out");
        public static IpTimeLineVisu TIMELINTDURTC = new IpTimeLineVisu("IPTIMELINEVISU_TIMELINTDURTC", "TimeLine Duration TC");
        public static IpTimeLineVisu PLAYERCHANNUMB = new IpTimeLineVisu("IPTIMELINEVISU_PLAYERCHANNUMB", "Player Channel Number");
        public static IpTimeLineVisu BLOCKSCOUNT = new IpTimeLineVisu("IPTIMELINEVISU_BLOCKSCOUNT", "Blocks Count");
        public static IpTimeLineVisu NUMPLAYLIST = new IpTimeLineVisu("IPTIMELINEVISU_NUMPLAYLIST", "Num Plst");
        public static IpTimeLineVisu ERRORCOUNTER = new IpTimeLineVisu("IPTIMELINEVISU_ERRORCOUNTER", "Error Counter");

        /// <summary>
        /// Each CONFIG key repeats the track and mono counts that appear in its default text; for
        /// example, CONFIG_8REC_2_TRACK_4_MONO has the text 2 audio track (4 monos).
        /// </summary>
        public static IpTimeLineVisu CONFIG_4REC_1_TRACK_4_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_4REC_1_TRACK_4_MONO", "1 audio track (4 monos)");
        public static IpTimeLineVisu CONFIG_4REC_2_TRACK_2_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_4REC_2_TRACK_2_MONO", "2 audio track (2 monos)");
        public static IpTimeLineVisu CONFIG_4REC_4_TRACK_1_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_1_MONO", "4 audio track (1 mono)");
        /// <summary>
        /// This entry and CONFIG_8REC_4_TRACK_2_MONO share the default text 4 audio track (2
        /// monos), so only the key tells them apart.
        /// </summary>
        public static IpTimeLineVisu CONFIG_4REC_4_TRACK_2_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_2_MONO", "4 audio track (2 monos)");
        public static IpTimeLineVisu CONFIG_8REC_1_TRACK_8_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_8REC_1_TRACK_8_MONO", "1 audio track (8 monos)");
        public static IpTimeLineVisu CONFIG_8REC_2_TRACK_4_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_4_MONO", "2 audio track (4 monos)");
        public static IpTimeLineVisu CONFIG_8REC_4_TRACK_2_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_8REC_4_TRACK_2_MONO", "4 audio track (2 monos)");

        /// <summary>
        /// The 62 in this key matches the 6/2 in its default text, a split count rather than a
        /// single number of monos.
        /// </summary>
        public static IpTimeLineVisu CONFIG_8REC_2_TRACK_62_MONO = new IpTimeLineVisu("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_62_MONO", "2 audio track (6/2 monos)");
    }
}
