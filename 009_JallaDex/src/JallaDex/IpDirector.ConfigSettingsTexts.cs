/*
 * Creates one ConfigSettings object per piece of English text used by the user settings, each held
 * in a public static field of ConfigSettings, which is nested inside IpDirector and reached as
 * IpDirector.ConfigSettings.NAME. Each object gets two strings: an identifier, most of which begin
 * with IPDUSERMANAGER_, and the English text to display. Fields fall into general, transport,
 * clip, take, play-list, GPI, timeline, ingest and logger groups, and many labels have a DESC_
 * field carrying a longer explanation. C# runs these static initializers in the order they are
 * written here; across parts of a partial class kept in other files, that order is not specified.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace JallaDex
{
	/// <summary>
	/// contains all text strings
	/// English
	/// </summary>
	public partial class IpDirector : JallaDexDefinition
	{
		public partial class ConfigSettings : JallaDexDefinition
		{
			/// <summary>
			/// Field name, identifier and text usually share one stem, as GENERAL becomes
			/// IPDUSERMANAGER_GENERAL with the text General. Several entries further down break
			/// that pattern. The identifier string, not the field name, is what reaches the
			/// constructor, so anything that matches on identifiers must use the string exactly as
			/// written. Neither of these two entries has a DESC_ field anywhere in this file.
			/// </summary>
			public static ConfigSettings GENERAL = new ConfigSettings("IPDUSERMANAGER_GENERAL", "General");
			public static ConfigSettings COLORS = new ConfigSettings("IPDUSERMANAGER_COLORS", "Colors");
			/// <summary>
			/// Label and explanation are kept in separate fields. DESC_GENERAL_LANGUAGE, declared
			/// with the other DESC_ entries, uses the identifier
			/// IPDUSERMANAGER_DESC_GENERAL_LANGUAGE, formed by putting DESC_ right after the
			/// IPDUSERMANAGER_ prefix. Keep that rule when adding a setting so that its label and
			/// explanation stay paired by identifier.
			/// </summary>
			public static ConfigSettings GENERAL_LANGUAGE = new ConfigSettings("IPDUSERMANAGER_GENERAL_LANGUAGE", "Language");
			/// <summary>
			/// Heading for the three choices that follow them. They go from showing nothing (DONT),
			/// to servers without page and bank (BUT), to servers with both (ALL). The heading has
			/// an explanation in DESC_GENERAL_VIEW_XT_STRUCT. None of the three choice entries has
			/// a DESC_ field in this file.
			/// </summary>
			public static ConfigSettings GENERAL_VIEW_XT_STRUCT = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_XT_STRUCT", "Display XT Structure");
			public static ConfigSettings GENERAL_VIEW_XT_DONT = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_XT_DONT", "Do not display");
			public static ConfigSettings GENERAL_VIEW_XT_BUT = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_XT_BUT", "Display XTs but not Page/Bank");
			public static ConfigSettings GENERAL_VIEW_XT_ALL = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_XT_ALL", "Display XTs, Page and Bank");
			/// <summary>
			/// The directory structure setting has two choices declared here, DONT and ALL. There
			/// is no middle step like GENERAL_VIEW_XT_BUT. Adding a middle choice means a new
			/// field, identifier and text. No DESC_ entry for this heading appears in this file.
			/// </summary>
			public static ConfigSettings GENERAL_VIEW_FILE_STRUCT = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_FILE_STRUCT", "Display Directory Structure");
			public static ConfigSettings GENERAL_VIEW_FILE_DONT = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_FILE_DONT", "Do not display directory structure");
			public static ConfigSettings GENERAL_VIEW_FILE_ALL = new ConfigSettings("IPDUSERMANAGER_GENERAL_VIEW_FILE_ALL", "Display full directory structure");
			/// <summary>
			/// The matching DESC_GENERAL_KEY_DEF_OUTPUT text describes the value as a colour shown
			/// on the key channel when no specific key clip is available. The short label speaks of
			/// an output, while the explanation speaks of a colour. A change to one text should be
			/// checked against the other so they still describe the same setting.
			/// </summary>
			public static ConfigSettings GENERAL_KEY_DEF_OUTPUT = new ConfigSettings("IPDUSERMANAGER_GENERAL_KEY_DEF_OUTPUT", "Key default output");
			/// <summary>
			/// Heading for the three style choices declared in the next three fields.
			/// DESC_GENERAL_COPY_MOVE numbers them 1 to 3 in this same order. Reordering them, or
			/// inserting a style between them, without editing that text makes the description's
			/// numbers point at the wrong styles. The first two texts are mirror images: one moves
			/// on drag and copies on ctrl+drag, the other does the reverse.
			/// </summary>
			public static ConfigSettings GENERAL_COPY_MOVE = new ConfigSettings("IPDUSERMANAGER_GENERAL_COPY_MOVE", "Select way to copy/move for playlist");
			public static ConfigSettings GENERAL_WINDOW_STYLE = new ConfigSettings("IPDUSERMANAGER_GENERAL_WINDOW_STYLE", "Style: drag=move ctrl+drag=copy");
			public static ConfigSettings GENERAL_GOOGLE_STYLE = new ConfigSettings("IPDUSERMANAGER_GENERAL_GOOGLE_STYLE", "Style: drag=copy ctrl+drag=move");
			public static ConfigSettings GENERAL_CONFIRMATION_STYLE = new ConfigSettings("IPDUSERMANAGER_GENERAL_CONFIRMATION_STYLE", "Style: Display a popup window and ask the operator");
			/// <summary>
			/// Image capture uses three entries: a section title here, a path setting and a
			/// checkbox setting. The path and the checkbox each have a DESC_ text. The first asks
			/// the user to enter the default path, and the second says a checked box captures on
			/// all ganged recorders or linked clips. The identifier ends in _TAB while the text is
			/// Image capture.
			/// </summary>
			public static ConfigSettings GENERAL_GRAB_TO_FILE_TAB = new ConfigSettings("IPDUSERMANAGER_GENERAL_GRAB_TO_FILE_TAB", "Image capture");
			public static ConfigSettings GENERAL_GRAB_TO_FILE = new ConfigSettings("IPDUSERMANAGER_GENERAL_GRAB_TO_FILE", "Default path for captured images");
			public static ConfigSettings GENERAL_GRAB_ON_GANGED = new ConfigSettings("IPDUSERMANAGER_GENERAL_GRAB_ON_GANGED", "Capture images on all ganged recorders or linked clips");


			/// <summary>
			/// Each of the four transport entries has a DESC_TRANSPORT_ field further down with the
			/// same suffix. The texts name speeds and an auto-play flag, but none of them gives a
			/// unit or numeric range, so limits for these values cannot be read from this file.
			/// </summary>
			public static ConfigSettings TRANSPORT_PLAY_VAR_SPEED = new ConfigSettings("IPDUSERMANAGER_TRANSPORT_PLAY_VAR_SPEED", "Play VAR speed");
			public static ConfigSettings TRANSPORT_AUTO_PLAY_LOAD = new ConfigSettings("IPDUSERMANAGER_TRANSPORT_AUTO_PLAY_LOAD", "Auto play on load");
			public static ConfigSettings TRANSPORT_FF_SPEED = new ConfigSettings("IPDUSERMANAGER_TRANSPORT_FF_SPEED", "Fast Forward speed");
			public static ConfigSettings TRANSPORT_FR_SPEED = new ConfigSettings("IPDUSERMANAGER_TRANSPORT_FR_SPEED", "Fast Rewind speed");

			/// <summary>
			/// Most clip entries have a DESC_CLIP_ field further down. DESC_CLIP_GUARDBANDS
			/// explains guardbands as material added to both sides of a clip when it is created.
			/// DESC_CLIP_DEF_DUR says the default duration is used when only one boundary has been
			/// defined. Both explanations should be kept in mind when rewording these labels.
			/// </summary>
			public static ConfigSettings CLIP_GUARDBANDS = new ConfigSettings("IPDUSERMANAGER_CLIP_GUARDBANDS", "Guardbands");
			public static ConfigSettings CLIP_DEF_DUR = new ConfigSettings("IPDUSERMANAGER_CLIP_DEF_DUR", "Default clip duration");
			public static ConfigSettings CLIP_SAVE_CLIP_WDN = new ConfigSettings("IPDUSERMANAGER_CLIP_SAVE_CLIP_WDN", "Open Save Clip Window");
			public static ConfigSettings CLIP_CREATE_ON_ALL_GANGED = new ConfigSettings("IPDUSERMANAGER_CLIP_CREATE_ON_ALL_GANGED", "Create clips on all synchronized  recorders");
			/// <summary>
			/// CLIP_LASTCREATEDLIST and CLIP_ONLYSEEMINE read alike but differ. The first speaks of
			/// the last created list. The second speaks of the list in general and adds that
			/// unchecking shows all. DESC_CLIP_LASTCREATEDLIST leaves out the words last created,
			/// so its text matches neither label exactly.
			/// </summary>
			public static ConfigSettings CLIP_LASTCREATEDLIST = new ConfigSettings("IPDUSERMANAGER_CLIP_LASTCREATEDLIST", "Only see my clips in the last created list");
			public static ConfigSettings CLIP_DEFXT_REST = new ConfigSettings("IPDUSERMANAGER_CLIP_DEFXT_REST", "Default XT for partial clip restore");
			public static ConfigSettings CLIP_ONLYSEEMINE = new ConfigSettings("IPDUSERMANAGER_CLIP_ONLYSEEMINE", "Only see my clips in the list (uncheck to see all)");
			/// <summary>
			/// These two texts are a pair of alternatives: every visible clip against only the
			/// clips the user created. They sit next to CLIP_ONLYSEEMINE, which puts the same
			/// distinction as a single checkbox. None of the three has a DESC_ field in this file.
			/// </summary>
			public static ConfigSettings CLIP_ALLCANSEE = new ConfigSettings("IPDUSERMANAGER_CLIP_ALLCANSEE", "All the clips I can see");
			public static ConfigSettings CLIP_ONLYCREATED = new ConfigSettings("IPDUSERMANAGER_CLIP_ONLYCREATED", "Only the clips I created");
			/// <summary>
			/// PreMark and PostMark are symmetric and each is written as one word. Their DESC_
			/// fields repeat the labels and add that the automatic clip creation is based on logs.
			/// An edit to one of the pair normally needs the same edit to the other.
			/// </summary>
			public static ConfigSettings CLIP_PREMARK = new ConfigSettings("IPDUSERMANAGER_CLIP_PREMARK", "PreMark for automatic clip creation");
			public static ConfigSettings CLIP_POSTMARK = new ConfigSettings("IPDUSERMANAGER_CLIP_POSTMARK", "PostMark for automatic clip creation");
			/// <summary>
			/// CLIP_MODEID and DESC_CLIP_MODEID have the same text, Mode ID. Three later fields
			/// extend this identifier with _NAME, _VARID and _UMID and hold the texts Name, VarId
			/// and UmId. Because they share the DESC_CLIP_MODEID prefix, a rename of this
			/// identifier should be mirrored in theirs.
			/// </summary>
			public static ConfigSettings CLIP_MODEID = new ConfigSettings("IPDUSERMANAGER_CLIP_MODEID", "Mode ID");

			/// <summary>
			/// The four TAKE entries mirror four PL_DEF_ transition entries further down: video
			/// effect type and duration, and audio effect type and duration. The DESC_TAKE_ texts
			/// tie these defaults to a TAKE. The DESC_PL_DEF_ texts tie theirs to newly inserted
			/// play-list elements. The two sets are separate values with separate identifiers.
			/// </summary>
			public static ConfigSettings TAKE_DEF_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_TAKE_DEF_FX_TYPE", "Default video effect type");
			public static ConfigSettings TAKE_DEF_FX_DUR = new ConfigSettings("IPDUSERMANAGER_TAKE_DEF_FX_DUR", "Default video effect duration");
			public static ConfigSettings TAKE_DEF_AUDIO_TYPE = new ConfigSettings("IPDUSERMANAGER_TAKE_DEF_AUDIO_TYPE", "Default audio effect type");
			public static ConfigSettings TAKE_DEF_AUDIO_DUR = new ConfigSettings("IPDUSERMANAGER_TAKE_DEF_AUDIO_DUR", "Default audio effect duration");

			//Play List tab
			public static ConfigSettings PL_GENERAL = new ConfigSettings("IPDUSERMANAGER_PL_GENERAL", "Play-List - General");
			/// <summary>
			/// With PL_GENERAL just above, these are the three play-list section titles, and each
			/// text begins with Play-List -. The entries after them belong to a section by name
			/// only, because nothing in these declarations links a field to the section it is
			/// displayed under.
			/// </summary>
			public static ConfigSettings PL_DEFAULT_TRANSITION = new ConfigSettings("IPDUSERMANAGER_PL_DEFAULT_TRANSITION", "Play-List - Default transition");
			public static ConfigSettings PL_PREDEFINED_VALUES = new ConfigSettings("IPDUSERMANAGER_PL_PREDEFINED_VALUES", "Play-List - Predefined values");

			//Play list tab / insert mode
			public static ConfigSettings PL_INSERT_MODE = new ConfigSettings("IPDUSERMANAGER_PL_INSERT_MODE", "Insert mode in playlist");
			/// <summary>
			/// The numbered ITEM suffixes give the option texts for PL_INSERT_MODE in order. Item 1
			/// inserts before the selected element and item 2 after it. DESC_PL_INSERT_MODE
			/// describes the setting as where new elements are inserted in the playlist.
			/// </summary>
			public static ConfigSettings PL_INSERT_MODEITEM1 = new ConfigSettings("IPDUSERMANAGER_PL_INSERT_MODEITEM1", "Before selected element");
			public static ConfigSettings PL_INSERT_MODEITEM2 = new ConfigSettings("IPDUSERMANAGER_PL_INSERT_MODEITEM2", "After selected element");

			//Play list tab / action on stop
			public static ConfigSettings PL_ACTION_ON_STOP = new ConfigSettings("IPDUSERMANAGER_PL_ACTION_ON_STOP", "Action taken when the channel is set to IDLE");
			/// <summary>
			/// The same numbering is used for the action on stop. Option 1 resets video to black,
			/// and option 2 leaves the output as it is. DESC_PL_ACTION_ON_STOP says the XT server
			/// performs this action when the channel is set to IDLE, which is the case these texts
			/// describe.
			/// </summary>
			public static ConfigSettings PL_ACTION_ON_STOP1 = new ConfigSettings("IPDUSERMANAGER_PL_ACTION_ON_STOP1", "Video output is reset to black");
			public static ConfigSettings PL_ACTION_ON_STOP2 = new ConfigSettings("IPDUSERMANAGER_PL_ACTION_ON_STOP2", "No action(leave the video output as it is)");

			//Play list tab /disp time till end
			public static ConfigSettings PL_DSP_TIME_TILL_END = new ConfigSettings("IPDUSERMANAGER_PL_DSP_TIME_TILL_END", "Display time until end of current element");

			//Play list tab / auxEhiol Track audio outputs
			public static ConfigSettings PL_AUXTRACKAUDIO = new ConfigSettings("IPDUSERMANAGER_PL_AUXTRACKAUDIO", "Auxilliary Track audio outputs");

			//Play list tab /ON-AIR element foreground colour
			public static ConfigSettings PL_PLAYONAIR_ELT_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_PLAYONAIR_ELT_FGND_COL", "PlAYING & ON-AIR element foreground colour");

			//Play list tab /ON-AIR element background colour
			public static ConfigSettings PL_PLAYONAIR_ELT_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_PLAYONAIR_ELT_BGND_COL", "PLAYING & ON-AIR element background colour");

			//Play list tab /ON-AIR element foreground colour
			public static ConfigSettings PL_ONAIR_ELT_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_ONAIR_ELT_FGND_COL", "ON-AIR element foreground colour");

			//Play list tab /ON-AIR element background colour
			public static ConfigSettings PL_ONAIR_ELT_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_ONAIR_ELT_BGND_COL", "ON-AIR element background colour");

			//Play list tab / cued element foreground colour
			public static ConfigSettings PL_CUED_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_CUED_FGND_COL", "Cued element foreground colour");

			//Play list tab / cued element background colour
			public static ConfigSettings PL_CUED_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_CUED_BGND_COL", "Cued element background colour");

			//Play list tab / ON-LINE element foreground colour
			public static ConfigSettings PL_ONLINE_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_ONLINE_ELT_FGND_COL", "On-Line element foreground colour");

			//Play list tab / ON-LINE element background colour
			public static ConfigSettings PL_ONLINE_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_ONLINE_ELT_BGND_COL", "ON-Line element background colour");

			//Play list tab / Missing element foreground colour
			public static ConfigSettings PL_MISSING_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_MISSING_ELT_FGND_COL", "Missing element foreground colour");

			//Play list tab / Missing element background colour
			public static ConfigSettings PL_MISSING_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_MISSING_ELT_BGND_COL", "Missing element background colour");

			//Play list tab / Comment foreground colour
			public static ConfigSettings PL_COM_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_COM_FGND_COL", "Comment foreground colour");

			//Play list tab / Comment background colour
			public static ConfigSettings PL_COM_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_COM_BGND_COL", "Comment background colour");

			//Play list tab / Default transition / element speed
			public static ConfigSettings PL_DEF_ELT_SPEED = new ConfigSettings("IPDUSERMANAGER_PL_DEF_ELT_SPEED", "Default transition: element speed");

			//Play list tab / Default transition / video effect type
			public static ConfigSettings PL_DEF_VIDEO_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_PL_DEF_VIDEO_FX_TYPE", "Default transition: video effect type");

			//Play list tab / Default transition / video effect duration
			public static ConfigSettings PL_DEF_VIDEO_FX_DUR = new ConfigSettings("IPDUSERMANAGER_PL_DEF_VIDEO_FX_DUR", "Default transition: video effect duration");

			//Play list tab / Default transition / audio effect type
			public static ConfigSettings PL_DEF_AUDIO_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_PL_DEF_AUDIO_FX_TYPE", "Default transition: audio effect type");

			//Play list tab / Default transition / audio effect duration
			public static ConfigSettings PL_DEF_AUDIO_FX_DUR = new ConfigSettings("IPDUSERMANAGER_PL_DEF_AUDIO_FX_DUR", "Default transition: audio effect duration");

			//Play list tab / Default transition / still mode
			public static ConfigSettings PL_DEF_STILL_MODE = new ConfigSettings("IPDUSERMANAGER_PL_DEF_STILL_MODE", "Default transition: still mode");

			//Play list tab / Default transition / last to first timer
			public static ConfigSettings PL_DEF_LAST_FIRST_TIMER = new ConfigSettings("IPDUSERMANAGER_PL_DEF_LAST_FIRST_TIMER", "Default transition: last to first timer");
			/// <summary>
			/// This ends the run of labels whose texts start with Default transition:, from element
			/// speed through start mode. Each has a DESC_PL_DEF_ field. All but
			/// DESC_PL_DEF_LAST_FIRST_TIMER describe the value as the default for newly inserted
			/// elements. That one instead ties its timer to a particular still mode.
			/// </summary>
			public static ConfigSettings PL_DEF_START_MODE = new ConfigSettings("IPDUSERMANAGER_PL_DEF_START_MODE", "Default transition: start mode");
			
			/// <summary>
			/// The three predefined effect durations go slow, medium, fast. PL_SLOTRAN, PL_MEDTRAN
			/// and PL_FASTTRAN further down give a second, shorter set of texts for the same three
			/// speeds under their own identifiers. Renaming a speed here does not change those. The
			/// DESC_PL_PDEF_FX_ texts explain each value as a default for that kind of transition.
			/// </summary>
			public static ConfigSettings PL_PDEF_FX_SLOW = new ConfigSettings("IPDUSERMANAGER_PL_PDEF_FX_SLOW", "Predefined effect duration: slow");
			public static ConfigSettings PL_PDEF_FX_MED = new ConfigSettings("IPDUSERMANAGER_PL_PDEF_FX_MED", "Predefined effect duration: medium");
			public static ConfigSettings PL_PDEF_FX_FAST = new ConfigSettings("IPDUSERMANAGER_PL_PDEF_FX_FAST", "Predefined effect duration: fast");

			/// <summary>
			/// DESC_PL_ONTIME says this time is used when the on-time mode is selected and no other
			/// time is specified. The start mode texts themselves are separate entries:
			/// PL_ONTIMEAT, which reads On Time, at, and PL_ONTIME2, which drops the trailing comma
			/// and word.
			/// </summary>
			public static ConfigSettings PL_ONTIME = new ConfigSettings("IPDUSERMANAGER_PL_ONTIME", "Default time when starting on time");

			/// <summary>
			/// DESC_PL_PREROLL ties this preroll duration to the preview transition. The timeline
			/// has its own preroll and postroll texts, TIMELINE_R_PREROLL_DURATION and
			/// TIMELINE_R_POSTROLL_DURATION, under different identifiers. Edits here leave those
			/// unchanged.
			/// </summary>
			public static ConfigSettings PL_PREROLL = new ConfigSettings("IPDUSERMANAGER_PL_PREROLL", "Default PreRoll duration");

			//Play list tab / Group foreground colour
			public static ConfigSettings PL_GROUP_FGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_GROUP_FGND_COL", "Group foreground colour");

			//Play list tab / Group background colour
			public static ConfigSettings PL_GROUP_BGND_COL = new ConfigSettings("IPDUSERMANAGER_PL_GROUP_BGND_COL", "Group background colour");

			//tab playlist / display warning message
			public static ConfigSettings PL_DSP_WARN_MSG = new ConfigSettings("IPDUSERMANAGER_PL_DSP_WARN_MSG", "Display warning messages");

			//tab playlist / select TC or remaining time
			public static ConfigSettings PL_DSP_TC_SELEC = new ConfigSettings("IPDUSERMANAGER_PL_DSP_TC_SELEC", "Select TC or remaining time");

			//Play List tab / display 3rd time information
			public static ConfigSettings PL_DISPL_3RD_TIMINFO = new ConfigSettings("IPDUSERMANAGER_PL_DISPL_3RD_TIMINFO", "Display 3rd time information in the on-air panel");

			//Play List tab / define 3rd time information
			public static ConfigSettings PL_DEF_3RD_TIMEINFO = new ConfigSettings("IPDUSERMANAGER_PL_DEF_3RD_TIMEINFO", "Define if you want to see the 3rd time information in the on-air panel, and which information to display in the control");

			//badge titles
			public static ConfigSettings PL_PLAYONAIRELT = new ConfigSettings("IPDUSERMANAGER_PL_PLAYONAIRELT", "Playing & On-Air element");
			/// <summary>
			/// These titles name the same element states as the colour labels above: playing and
			/// on-air, on-air, cued, on-line, missing, comments and groups. Each state has separate
			/// fields for its title and for its foreground and background labels, so renaming a
			/// state takes three edits. The on-line and missing colour fields have ELT in their
			/// identifiers but not in their field names.
			/// </summary>
			public static ConfigSettings PL_ONAIRELT = new ConfigSettings("IPDUSERMANAGER_PL_ONAIRELT", "On-Air element");
			public static ConfigSettings PL_CUEDELT = new ConfigSettings("IPDUSERMANAGER_PL_CUEDELT", "Cued element");
			public static ConfigSettings PL_ONLINEELT = new ConfigSettings("IPDUSERMANAGER_PL_ONLINEELT", "On-Line element");
			public static ConfigSettings PL_MISSINGELT = new ConfigSettings("IPDUSERMANAGER_PL_MISSINGELT", "Missing element");
			public static ConfigSettings PL_COMMENT = new ConfigSettings("IPDUSERMANAGER_PL_COMMENT", "Comments");
			public static ConfigSettings PL_GROUPS = new ConfigSettings("IPDUSERMANAGER_PL_GROUPS", "Groups");
			
			/// <summary>
			/// PL_FOREGND is a single word with no background counterpart declared here. PL_DEFFORE
			/// and PL_DEFBACK form a define foreground and define background pair. Only the colour
			/// labels above spell out which element each colour belongs to.
			/// </summary>
			public static ConfigSettings PL_FOREGND = new ConfigSettings("IPDUSERMANAGER_PL_FOREGND", "Foreground");
			public static ConfigSettings PL_DEFFORE = new ConfigSettings("IPDUSERMANAGER_PL_DEFFORE", "Define Foreground");
			public static ConfigSettings PL_DEFBACK = new ConfigSettings("IPDUSERMANAGER_PL_DEFBACK", "Define Background");

			/// <summary>
			/// The range 0 to 300 percent exists only inside the displayed text. Nothing in these
			/// declarations checks a speed against it. If the accepted speeds change, this string
			/// has to be edited by hand to match.
			/// </summary>
			public static ConfigSettings PL_DEFSPEED = new ConfigSettings("IPDUSERMANAGER_PL_DEFSPEED", "Default speed for elements (from 0 to 300%)");
			public static ConfigSettings PL_DEFAVPARAM = new ConfigSettings("IPDUSERMANAGER_PL_DEFAVPARAM", "Default A/V effect parameters for transition");
			/// <summary>
			/// PL_LINKVIDAUD and PL_LINKAUDIOVIDEO_FX have identical English text under different
			/// identifiers, so each can be reworded or translated on its own.
			/// DESC_PL_LINKAUDIOVIDEO_FX explains only the second. A reader choosing between them
			/// must go by identifier, since the text cannot tell them apart.
			/// </summary>
			public static ConfigSettings PL_LINKVIDAUD = new ConfigSettings("IPDUSERMANAGER_PL_LINKVIDAUD", "Link video and audio parameters");
			public static ConfigSettings PL_VIDEOFX = new ConfigSettings("IPDUSERMANAGER_PL_VIDEOFX", "Video Effect");
			public static ConfigSettings PL_AUDIOFX = new ConfigSettings("IPDUSERMANAGER_PL_AUDIOFX", "Audio Effect");
			public static ConfigSettings PL_LINKAUDIOVIDEO_FX = new ConfigSettings("IPDUSERMANAGER_PL_LINKAUDIOVIDEO_FX", "Link video and audio parameters");
			/// <summary>
			/// Effect duration is a general label, apart from the type-specific duration labels
			/// above and from PL_PREDFXDUR below. PL_PREDFXDUR names the predefined durations as a
			/// group.
			/// </summary>
			public static ConfigSettings PL_FXDUR = new ConfigSettings("IPDUSERMANAGER_PL_FXDUR", "Effect duration");
			
			/// <summary>
			/// Introduces the still mode and start mode pair that follows. PL_INFOSTILL and
			/// PL_INFOSTART hold a one-line explanation for each. The still mode explanation asks
			/// whether and how the play-list stops on the selected element. The start mode
			/// explanation asks how it restarts.
			/// </summary>
			public static ConfigSettings PL_DEFSTARTMODE = new ConfigSettings("IPDUSERMANAGER_PL_DEFSTARTMODE", "Default start mode parameters for transition");
			public static ConfigSettings PL_STILLMODE = new ConfigSettings("IPDUSERMANAGER_PL_STILLMODE", "Still Mode");
			public static ConfigSettings PL_STARTMODE = new ConfigSettings("IPDUSERMANAGER_PL_STARTMODE", "Start Mode");

			public static ConfigSettings PL_INFOSTILL = new ConfigSettings("IPDUSERMANAGER_PL_INFOSTILL", "Define if the play-list must stop on  the selected element and how");
			public static ConfigSettings PL_INFOSTART = new ConfigSettings("IPDUSERMANAGER_PL_INFOSTART", "Define how the play-list will be restarted");
			/// <summary>
			/// The still mode options go from stopping on the first frame of the current clip, to
			/// stopping on the last frame of the previous clip, to stopping there, waiting, then
			/// jumping to the current clip's first frame. DESC_PL_DEF_LAST_FIRST_TIMER refers to
			/// that last option as the case where a timer value applies.
			/// </summary>
			public static ConfigSettings PL_STOPFIRST = new ConfigSettings("IPDUSERMANAGER_PL_STOPFIRST", "Stop on first frame of current clip");
			public static ConfigSettings PL_STOPLAST = new ConfigSettings("IPDUSERMANAGER_PL_STOPLAST", "Stop on last frame of previous clip");
			/// <summary>
			/// PL_STOPWAIT1 and PL_STOPWAIT2 split the third still mode into two strings, while
			/// PL_STOPWAIT holds it whole. Example: PL_STOPWAIT1, then a space, a carriage return
			/// and a line feed, then PL_STOPWAIT2 gives exactly the PL_STOPWAIT text. Any wording
			/// change must be made in all three to keep them in step.
			/// </summary>
			public static ConfigSettings PL_STOPWAIT1 = new ConfigSettings("IPDUSERMANAGER_PL_STOPWAIT1", "Stop on last frame of previous clip, wait");
			public static ConfigSettings PL_STOPWAIT2 = new ConfigSettings("IPDUSERMANAGER_PL_STOPWAIT2", "then jump on first frame of current clip");
			/// <summary>
			/// The \r\n escape puts a carriage return and line feed inside the text, so anything
			/// that draws it honouring line breaks shows two lines. The space before the escape
			/// stays as a trailing blank at the end of the first line.
			/// </summary>
			public static ConfigSettings PL_STOPWAIT = new ConfigSettings("IPDUSERMANAGER_PL_STOPWAIT", "Stop on last frame of previous clip, wait \r\nthen jump on first frame of current clip");
			/// <summary>
			/// Start modes come as label and explanation pairs: PL_AUTOMATIC with PL_AUTOMATICINF,
			/// and PL_MANUAL with PL_MANUALINF. The other two start modes, PL_ONGPI and
			/// PL_ONTIMEAT, have no INF entry in this file. An explanation for them needs new
			/// fields.
			/// </summary>
			public static ConfigSettings PL_AUTOMATIC = new ConfigSettings("IPDUSERMANAGER_PL_AUTOMATIC", "Automatically");
			public static ConfigSettings PL_AUTOMATICINF = new ConfigSettings("IPDUSERMANAGER_PL_AUTOMATICINF", "An automatic transition to the next clip will be applied");
			public static ConfigSettings PL_MANUAL = new ConfigSettings("IPDUSERMANAGER_PL_MANUAL", "Manually");
			public static ConfigSettings PL_MANUALINF = new ConfigSettings("IPDUSERMANAGER_PL_MANUALINF", "The operator will manually initiate a PLAY command");
			public static ConfigSettings PL_ONGPI = new ConfigSettings("IPDUSERMANAGER_PL_ONGPI", "On GPI");
			public static ConfigSettings PL_ONTIMEAT = new ConfigSettings("IPDUSERMANAGER_PL_ONTIMEAT", "On Time, at");
			/// <summary>
			/// PL_ONTIME2 is separate from PL_ONTIME, which holds the default start time label, and
			/// from PL_ONTIMEAT, which adds a comma and at. The three have distinct identifiers, so
			/// using the wrong one shows a label that does not fit where it appears.
			/// </summary>
			public static ConfigSettings PL_ONTIME2 = new ConfigSettings("IPDUSERMANAGER_PL_ONTIME2", "On Time");
			public static ConfigSettings PL_PREDFXDUR = new ConfigSettings("IPDUSERMANAGER_PL_PREDFXDUR", "Predefined Effect duration");
			/// <summary>
			/// The predefined values section holds two groups: the effect durations just above and
			/// the audio swap configurations named here. The swap group's editing texts follow
			/// after the three transition speed labels.
			/// </summary>
			public static ConfigSettings PL_PREDSWAP = new ConfigSettings("IPDUSERMANAGER_PL_PREDSWAP", "Predefined Audio Swap configurations");
			public static ConfigSettings PL_SLOTRAN = new ConfigSettings("IPDUSERMANAGER_PL_SLOTRAN", "Slow transition");
			public static ConfigSettings PL_MEDTRAN = new ConfigSettings("IPDUSERMANAGER_PL_MEDTRAN", "Medium transition");
			public static ConfigSettings PL_FASTTRAN = new ConfigSettings("IPDUSERMANAGER_PL_FASTTRAN", "Fast transition");

			/// <summary>
			/// Texts for editing audio swap configurations: a selector, then add, rename and delete
			/// actions, then a mix duration label. The actions here are short words.
			/// PL_ADDAUDIOCONFIGURATION and PL_RENAUDIOCONFIGURATION further down hold longer texts
			/// for adding and renaming.
			/// </summary>
			public static ConfigSettings PL_SELSWAP = new ConfigSettings("IPDUSERMANAGER_PL_SELSWAP", "Select configuration to modify");
			public static ConfigSettings PL_SWAP_ADD = new ConfigSettings("IPDUSERMANAGER_PL_SWAP_ADD", "Add");
			public static ConfigSettings PL_SWAP_REN = new ConfigSettings("IPDUSERMANAGER_PL_SWAP_REN", "Rename");
			public static ConfigSettings PL_SWAP_DEL = new ConfigSettings("IPDUSERMANAGER_PL_SWAP_DEL", "Delete");
			/// <summary>
			/// The text ends with a colon, unlike most labels here. It reads as a caption placed
			/// directly before a value, and trimming the colon changes how it appears beside that
			/// value.
			/// </summary>
			public static ConfigSettings PL_MIXDURATION = new ConfigSettings("IPDUSERMANAGER_PL_MIXDURATION", "Mix duration:");

			// GPI parameters
			public static ConfigSettings PL_GPI_IN = new ConfigSettings("IPDUSERMANAGER_PL_GPI_IN", "GPI IN");
			/// <summary>
			/// PL_GPI_IN and PL_GPI_OUT head the two GPI directions. The Action, Channel, Trigger
			/// Mode and Output Mode texts that follow are the same terms used in PL_GPIININFO and
			/// PL_SELOUTP. Rewording one side without the other leaves those explanations pointing
			/// at names that are no longer shown.
			/// </summary>
			public static ConfigSettings PL_GPI_OUT = new ConfigSettings("IPDUSERMANAGER_PL_GPI_OUT", "GPI OUT");
			public static ConfigSettings PL_ACTION = new ConfigSettings("IPDUSERMANAGER_PL_ACTION", "Action");
			public static ConfigSettings PL_CHANNEL = new ConfigSettings("IPDUSERMANAGER_PL_CHANNEL", "Channel");
			public static ConfigSettings PL_TRIGGER_MODE = new ConfigSettings("IPDUSERMANAGER_PL_TRIGGER_MODE", "Trigger Mode");
			public static ConfigSettings PL_OUTPUT_MODE = new ConfigSettings("IPDUSERMANAGER_PL_OUTPUT_MODE", "Output Mode");
			public static ConfigSettings PL_CONFIG_AUXTRACKS = new ConfigSettings("IPDUSERMANAGER_PL_CONFIG_AUXTRACKS", "Configure its auxilliary tracks");
			public static ConfigSettings PL_SELECT_AUXTRACKS = new ConfigSettings("IPDUSERMANAGER_PL_SELECT_AUXTRACKS", "Select auxiliary tracks");
			/// <summary>
			/// Three numbered choices for where auxiliary audio tracks are output follow
			/// PL_SELECT_AUXTRACKS. The second text lists track numbers literally. It is shown
			/// exactly as written, and nothing here reads those numbers as values.
			/// </summary>
			public static ConfigSettings PL_SELECT_AUXTRACKS1 = new ConfigSettings("IPDUSERMANAGER_PL_SELECT_AUXTRACKS1", "On PRV audio output");
			public static ConfigSettings PL_SELECT_AUXTRACKS2 = new ConfigSettings("IPDUSERMANAGER_PL_SELECT_AUXTRACKS2", "On PRV and 7/8 - 15/16");
			public static ConfigSettings PL_SELECT_AUXTRACKS3 = new ConfigSettings("IPDUSERMANAGER_PL_SELECT_AUXTRACKS3", "On PGM audio output");

			/// <summary>
			/// PL_SELXT, PL_CONFGPI and PL_XTNAME, with PL_CONFGPI2 and PL_CONFGPI3 below, describe
			/// choosing a server and then configuring its GPI, its input GPI and its output GPI.
			/// The 2 and 3 appear only in the field names and identifiers, not in the texts.
			/// </summary>
			public static ConfigSettings PL_SELXT = new ConfigSettings("IPDUSERMANAGER_PL_SELXT", "Select an XT server");
			public static ConfigSettings PL_CONFGPI = new ConfigSettings("IPDUSERMANAGER_PL_CONFGPI", "Configure its GPI settings");
			public static ConfigSettings PL_XTNAME = new ConfigSettings("IPDUSERMANAGER_PL_XTNAME", "XT NAME");

			public static ConfigSettings PL_CONFGPI2 = new ConfigSettings("IPDUSERMANAGER_PL_CONFGPI2", "Configure its INPUT GPI settings");
			/// <summary>
			/// The sentence names four things to pick for an input GPI: which GPI, its trigger
			/// mode, the action and the channel. Those match PL_GPI_IN, PL_TRIGGER_MODE, PL_ACTION
			/// and PL_CHANNEL above. PL_SELOUTP below does the same for an output GPI and its mode.
			/// </summary>
			public static ConfigSettings PL_GPIININFO = new ConfigSettings("IPDUSERMANAGER_PL_GPIININFO", "Select INPUT GPI, its trigger mode and which action should be performed on which channel");
			
			public static ConfigSettings PL_CONFGPI3 = new ConfigSettings("IPDUSERMANAGER_PL_CONFGPI3", "Configure its OUTPUT GPI settings");
			public static ConfigSettings PL_SELOUTP = new ConfigSettings("IPDUSERMANAGER_PL_SELOUTP", "Select OUTPUT GPI and its mode");
			/// <summary>
			/// These two texts stop in mid-sentence, ending with an and with a delay of. They only
			/// read as a sentence when something else is shown straight after them. Changing their
			/// last words changes how they join that following content.
			/// </summary>
			public static ConfigSettings PL_GPISENTW = new ConfigSettings("IPDUSERMANAGER_PL_GPISENTW", "The GPI will effectively be sent with an");
			public static ConfigSettings PL_GPIDELAY = new ConfigSettings("IPDUSERMANAGER_PL_GPIDELAY", "The Gpi will effectively be carried out with a delay of");
			/// <summary>
			/// Advance of and Pulse duration also exist as TIMELINE_GPI_ADVANCE_OF and
			/// TIMELINE_GPI_PULSE, with identical texts under different identifiers. The play-list
			/// and timeline versions drift apart if only one pair is edited.
			/// </summary>
			public static ConfigSettings PL_GPIADVAN = new ConfigSettings("IPDUSERMANAGER_PL_GPIADVAN", "Advance of");
			public static ConfigSettings PL_GPIPULSE = new ConfigSettings("IPDUSERMANAGER_PL_GPIPULSE", "Pulse duration");

			/// <summary>
			/// The caption and message make up one warning. The message is a yes or no question
			/// asked before another setup is selected, with a blank before the question mark. Both
			/// strings must be changed together if the warning is reworded.
			/// </summary>
			public static ConfigSettings PL_GPISAVECHANGE_CAPTION = new ConfigSettings("IPDUSERMANAGER_PL_GPISAVECHANGE_CAPTION", "Warning");
			public static ConfigSettings PL_GPISAVECHANGE_MESSAGE = new ConfigSettings("IPDUSERMANAGER_PL_GPISAVECHANGE_MESSAGE", "Before selecting another setup, would you like to save this config ?");
			// Add & Rename Swap audio configuration
			public static ConfigSettings PL_BACKDEFAULTSETTINGS = new ConfigSettings("IPDUSERMANAGER_PL_BACKDEFAULTSETTINGS", "Back to default");
			/// <summary>
			/// The add and rename texts each come as a title and a prompt. The rename set has a
			/// third entry, and its text Rename repeats PL_SWAP_REN under its own identifier. The
			/// add set has no such third entry here.
			/// </summary>
			public static ConfigSettings PL_ADDAUDIOCONFIGURATION = new ConfigSettings("IPDUSERMANAGER_PL_ADDAUDIOCONFIGURATION", "Add an audio swap configuration");
			public static ConfigSettings PL_ADDAUDIOCONFIGURATIONMSG = new ConfigSettings("IPDUSERMANAGER_PL_ADDAUDIOCONFIGURATIONMSG", "Give a name to the new configuration");
			public static ConfigSettings PL_RENAUDIOCONFIGURATION = new ConfigSettings("IPDUSERMANAGER_PL_RENAUDIOCONFIGURATION", "Rename this audio swap configuration");
			public static ConfigSettings PL_RENAUDIOCONFIGURATIONMSG = new ConfigSettings("IPDUSERMANAGER_PL_RENAUDIOCONFIGURATIONMSG", "Name");
			public static ConfigSettings PL_RENAUDIOCONFIGURATIONOK = new ConfigSettings("IPDUSERMANAGER_PL_RENAUDIOCONFIGURATIONOK", "Rename");

			// playlist fon size
			public static ConfigSettings PL_FONT_SIZE = new ConfigSettings("IPDUSERMANAGER_PL_FONT_SIZE", "Font size");
			/// <summary>
			/// Two font size options, small and then big. DESC_PL_FONT_SIZE is declared right after
			/// them rather than with the other DESC_ entries, but its identifier still puts DESC_
			/// after the IPDUSERMANAGER_ prefix.
			/// </summary>
			public static ConfigSettings PL_FONT_SIZEITEM1 = new ConfigSettings("IPDUSERMANAGER_PL_FONT_SIZEITEM1", "Small Font");
			public static ConfigSettings PL_FONT_SIZEITEM2 = new ConfigSettings("IPDUSERMANAGER_PL_FONT_SIZEITEM2", "Big Font");
			public static ConfigSettings DESC_PL_FONT_SIZE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_FONT_SIZE", "Determines the Playlist Panel font size");

			//Messages used everywhere
			public static ConfigSettings MSG_FACSETT = new ConfigSettings("IPDUSERMANAGER_MSG_FACSETT", "Restore Factory Settings");
			/// <summary>
			/// MSG_FACSETT names the restore action. MSG_FACSETT_OK and MSG_FACSETT_FAIL are its
			/// success and failure texts. The group comment above calls these messages used
			/// everywhere, so a wording change reaches beyond a single settings page.
			/// </summary>
			public static ConfigSettings MSG_FACSETT_OK = new ConfigSettings("IPDUSERMANAGER_MSG_FACSETT_OK", "Factory Settings have been successfully restored");
			public static ConfigSettings MSG_FACSETT_FAIL = new ConfigSettings("IPDUSERMANAGER_MSG_FACSETT_FAIL", "Failed to Restore Factory Settings");

			/////////////////////// 24/03/06 ADD ////////////////////////////
			public static ConfigSettings TIMELINE_TOP_LEFT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TOP_LEFT", "Clip Display Top Left");
			/// <summary>
			/// The four timeline corner labels match the four DESC_TIMELINE_ corner entries word
			/// for word. The ingest display declared later has five positions, including a centre,
			/// under DISPLAYINFO_ names with Ingest in their texts.
			/// </summary>
			public static ConfigSettings TIMELINE_TOP_RIGHT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TOP_RIGHT", "Clip Display Top Right");
			public static ConfigSettings TIMELINE_BOTTOM_LEFT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_BOTTOM_LEFT", "Clip Display Bottom Left");
			public static ConfigSettings TIMELINE_BOTTOM_RIGHT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_BOTTOM_RIGHT", "Clip Display Bottom Right");

			/// <summary>
			/// Effect defaults come as type, duration and position for manual and for video
			/// effects. Audio has only duration and position in this block. Each of the eight has a
			/// DESC_TIMELINE_TE_ field with identical text.
			/// </summary>
			public static ConfigSettings TIMELINE_TE_MANUAL_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_MANUAL_TYPE", "Default manual effect type");
			public static ConfigSettings TIMELINE_TE_MANUAL_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_MANUAL_DURATION", "Default manual effect duration");
			public static ConfigSettings TIMELINE_TE_MANUAL_POSITION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_MANUAL_POSITION", "Default manual effect position");
			public static ConfigSettings TIMELINE_TE_VIDEO_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_VIDEO_TYPE", "Default video effect type");
			public static ConfigSettings TIMELINE_TE_VIDEO_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_VIDEO_DURATION", "Default video effect duration");
			public static ConfigSettings TIMELINE_TE_VIDEO_POSITION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_VIDEO_POSITION", "Default video effect position");
			public static ConfigSettings TIMELINE_TE_AUDIO_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_AUDIO_DURATION", "Default audio effect duration");
			public static ConfigSettings TIMELINE_TE_AUDIO_POSITION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TE_AUDIO_POSITION", "Default audio effect position");

			/// <summary>
			/// Pre and post durations for the preview transition play form a symmetric pair. Their
			/// DESC_ fields repeat the same texts. Edits should go to both sides and to both label
			/// and description.
			/// </summary>
			public static ConfigSettings TIMELINE_TP_PRE_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TP_PRE_DURATION", "Preview Transition Play Pre Duration");
			public static ConfigSettings TIMELINE_TP_POST_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_TP_POST_DURATION", "Preview Transition Play Post Duration");
			
			/// <summary>
			/// A max and min pair. Each DESC_TIMELINE_ field repeats its label text exactly, so
			/// these four strings must be changed together to stay consistent.
			/// </summary>
			public static ConfigSettings TIMELINE_VAR_MAX_DISPLAY = new ConfigSettings("IPDUSERMANAGER_TIMELINE_VAR_MAX_DISPLAY", "Volume Automation Range Max Display");
			public static ConfigSettings TIMELINE_VAR_MIN_DISPLAY = new ConfigSettings("IPDUSERMANAGER_TIMELINE_VAR_MIN_DISPLAY", "Volume Automation Range Min Display");

			/// <summary>
			/// Eight GPI output types, numbered 1 to 8 in field name, identifier and text alike.
			/// Each has a DESC_TIMELINE_GPI field with the same text. The N° sign is not ASCII, so
			/// the source must be saved in an encoding the compiler reads back identically, or the
			/// shown text changes.
			/// </summary>
			public static ConfigSettings TIMELINE_GPI1_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI1_TYPE", "GPI Output N°1 Default Type");
			public static ConfigSettings TIMELINE_GPI2_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI2_TYPE", "GPI Output N°2 Default Type");
			public static ConfigSettings TIMELINE_GPI3_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI3_TYPE", "GPI Output N°3 Default Type");
			public static ConfigSettings TIMELINE_GPI4_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI4_TYPE", "GPI Output N°4 Default Type");
			public static ConfigSettings TIMELINE_GPI5_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI5_TYPE", "GPI Output N°5 Default Type");
			public static ConfigSettings TIMELINE_GPI6_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI6_TYPE", "GPI Output N°6 Default Type");
			public static ConfigSettings TIMELINE_GPI7_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI7_TYPE", "GPI Output N°7 Default Type");
			public static ConfigSettings TIMELINE_GPI8_TYPE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI8_TYPE", "GPI Output N°8 Default Type");

			/// <summary>
			/// Same texts as PL_GPIADVAN and PL_GPIPULSE, under TIMELINE_ identifiers, so timeline
			/// and play-list wording can be changed independently.
			/// </summary>
			public static ConfigSettings TIMELINE_GPI_ADVANCE_OF = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI_ADVANCE_OF", "Advance of");
			public static ConfigSettings TIMELINE_GPI_PULSE = new ConfigSettings("IPDUSERMANAGER_TIMELINE_GPI_PULSE", "Pulse duration");

			public static ConfigSettings TIMELINE_CLIP_NAME = new ConfigSettings("IPDUSERMANAGER_TIMELINE_CLIP_NAME", "Clip Name");
            /// <summary>
            /// The field names repeat TIMELINE, but their identifiers use ASSET instead, as in
            /// IPDUSERMANAGER_TIMELINE_ASSET_TCIN. Their DESC_ fields are named
            /// DESC_TIMELINE_ASSET_TCIN and DESC_TIMELINE_ASSET_TCOUT. A search by field name alone
            /// misses the link between each label and its description.
            /// </summary>
            public static ConfigSettings TIMELINE_TIMELINE_TCIN = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ASSET_TCIN", "Timeline TCIn");
            public static ConfigSettings TIMELINE_TIMELINE_TCOUT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ASSET_TCOUT", "Timeline TCOut");
			/// <summary>
			/// Element name, time codes and duration come next. Each has a DESC_TIMELINE_ELEMENT_
			/// field with identical text, so label and description match for every one of them.
			/// </summary>
			public static ConfigSettings TIMELINE_ELEMENT_NAME = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ELEMENT_NAME", "Element Name");
			public static ConfigSettings TIMELINE_ELEMENT_TCIN = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ELEMENT_TCIN", "Element TCIn");
			public static ConfigSettings TIMELINE_ELEMENT_TCOUT = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ELEMENT_TCOUT", "Element TCOut");
			public static ConfigSettings TIMELINE_ELEMENT_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_ELEMENT_DURATION", "Element Duration");
			/// <summary>
			/// The R_ prefix is part of the field name and identifier only. The texts start with
			/// Replace. The preroll and postroll pair are symmetric, and their DESC_ fields copy
			/// the same texts.
			/// </summary>
			public static ConfigSettings TIMELINE_R_PREROLL_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_R_PREROLL_DURATION", "Replace Preroll Duration");
			public static ConfigSettings TIMELINE_R_POSTROLL_DURATION = new ConfigSettings("IPDUSERMANAGER_TIMELINE_R_POSTROLL_DURATION", "Replace Postroll Duration");
			/// <summary>
			/// The longest timeline label. Its DESC_TIMELINE_R_DISPLAY_3_POINT_DLG field repeats it
			/// word for word, so the description adds nothing beyond the label.
			/// </summary>
			public static ConfigSettings TIMELINE_R_DISPLAY_3_POINT_DLG = new ConfigSettings("IPDUSERMANAGER_TIMELINE_R_DISPLAY_3_POINT_DLG", "Display three point edit mark selection dialog box");
			
			
			/////////////////////// 24/03/06 END ////////////////////////////


			public static ConfigSettings DESC_GENERAL_LANGUAGE = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_LANGUAGE", "Select the language of the interface");
			/// <summary>
			/// Explains the GENERAL_VIEW_XT_STRUCT heading. None of its three choices has a DESC_
			/// field here, so this one text has to cover all of them.
			/// </summary>
			public static ConfigSettings DESC_GENERAL_VIEW_XT_STRUCT = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_VIEW_XT_STRUCT", "View XT, page and bank organization in the interface");
			public static ConfigSettings DESC_GENERAL_KEY_DEF_OUTPUT = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_KEY_DEF_OUTPUT", "Default colour displayed on the key channel when no specific key clip is available");
			/// <summary>
			/// The 1, 2 and 3 in this text follow the declaration order of the three style fields
			/// under GENERAL_COPY_MOVE. The choices are written on one line, each number followed
			/// by a dash, with no line breaks between them.
			/// </summary>
			public static ConfigSettings DESC_GENERAL_COPY_MOVE = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_COPY_MOVE", "choice is: 1-Like Windows 2-Like Google 3-With a dialog box");
			/// <summary>
			/// This text asks the user for a value instead of describing one. The matching label,
			/// GENERAL_GRAB_TO_FILE, names the setting the entered path is stored under.
			/// </summary>
			public static ConfigSettings DESC_GENERAL_GRAB_TO_FILE = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_GRAB_TO_FILE", "Please enter the default path for your captured images");
			public static ConfigSettings DESC_GENERAL_GRAB_ON_GANGED = new ConfigSettings("IPDUSERMANAGER_DESC_GENERAL_GRAB_ON_GANGED", "If checked, an image is captured automatically on all ganged recorders or linked clips");

			public static ConfigSettings DESC_TRANSPORT_PLAY_VAR_SPEED = new ConfigSettings("IPDUSERMANAGER_DESC_TRANSPORT_PLAY_VAR_SPEED", "Select speed for PLAY VAR function");
			public static ConfigSettings DESC_TRANSPORT_AUTO_PLAY_LOAD = new ConfigSettings("IPDUSERMANAGER_DESC_TRANSPORT_AUTO_PLAY_LOAD", "Automatically start playing clips when loaded on control panel");
			public static ConfigSettings DESC_TRANSPORT_FF_SPEED = new ConfigSettings("IPDUSERMANAGER_DESC_TRANSPORT_FF_SPEED", "Defines the fast forward speed");
			public static ConfigSettings DESC_TRANSPORT_FR_SPEED = new ConfigSettings("IPDUSERMANAGER_DESC_TRANSPORT_FR_SPEED", "Defines the fast rewind speed");

			/// <summary>
			/// Explains guardbands as material added to both sides of a clip when it is created.
			/// That both-sides rule is stated only in this text, so changing how guardbands apply
			/// means updating it.
			/// </summary>
			public static ConfigSettings DESC_CLIP_GUARDBANDS = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_GUARDBANDS", "Guardbands are A/V materials added to both sides of the clip when created");
			/// <summary>
			/// States the one case where the default clip duration matters: only one boundary has
			/// been defined. With both boundaries defined, the text implies this value plays no
			/// part.
			/// </summary>
			public static ConfigSettings DESC_CLIP_DEF_DUR = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_DEF_DUR", "Used to create a clip when one boundary only has been defined");
			/// <summary>
			/// The escaped quotes put literal quotation marks around Save Clip in the shown text.
			/// That name matches the CLIP_SAVE_CLIP_WDN label, so renaming the window means editing
			/// both.
			/// </summary>
			public static ConfigSettings DESC_CLIP_SAVE_CLIP_WDN = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_SAVE_CLIP_WDN", "If checked, the \"Save Clip\" window is displayed once a clip is created");
			public static ConfigSettings DESC_CLIP_CREATE_ON_ALL_GANGED = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_CREATE_ON_ALL_GANGED", "If checked, a clip is automatically created on all ganged recorders of the group.");
			public static ConfigSettings DESC_CLIP_LASTCREATEDLIST = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_LASTCREATEDLIST", "Only see my clips in the list");
			/// <summary>
			/// Explains the default XT for partial restore through sub clips made from published
			/// clips. It is the longest clip description, and the only place in this file where
			/// that restore case is described.
			/// </summary>
			public static ConfigSettings DESC_CLIP_DEFXT_REST = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_DEFXT_REST", "It is possible to create sub clips from clips published on XFile. Select on which XT these sub clips will be restored by default");
			public static ConfigSettings DESC_CLIP_PREMARK = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_PREMARK", "PreMark for automatic clip creation based on logs");
			public static ConfigSettings DESC_CLIP_POSTMARK = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_POSTMARK", "PostMark for automatic clip creation based on logs");
			/// <summary>
			/// The heading and its three option texts follow. The options extend this identifier
			/// with a suffix, for example IPDUSERMANAGER_DESC_CLIP_MODEID_NAME, so they sort next
			/// to the heading by identifier.
			/// </summary>
			public static ConfigSettings DESC_CLIP_MODEID = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_MODEID", "Mode ID");
			public static ConfigSettings DESC_CLIP_MODEID_NAME = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_MODEID_NAME", "Name");
			public static ConfigSettings DESC_CLIP_MODEID_VARID = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_MODEID_VARID", "VarId");
			public static ConfigSettings DESC_CLIP_MODEID_UMID = new ConfigSettings("IPDUSERMANAGER_DESC_CLIP_MODEID_UMID", "UmId");

			/// <summary>
			/// Each TAKE description adds for a TAKE to its label. The four are phrased alike, so a
			/// wording change to one should be copied to the others.
			/// </summary>
			public static ConfigSettings DESC_TAKE_DEF_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TAKE_DEF_FX_TYPE", "Define default video effect for a TAKE");
			public static ConfigSettings DESC_TAKE_DEF_FX_DUR = new ConfigSettings("IPDUSERMANAGER_DESC_TAKE_DEF_FX_DUR", "Define default video effect duration for a TAKE");
			public static ConfigSettings DESC_TAKE_DEF_AUDIO_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TAKE_DEF_AUDIO_TYPE", "Define default audio effect for a TAKE");
			public static ConfigSettings DESC_TAKE_DEF_AUDIO_DUR = new ConfigSettings("IPDUSERMANAGER_DESC_TAKE_DEF_AUDIO_DUR", "Define default audio effect duration for a TAKE");

			public static ConfigSettings DESC_PL_INSERT_MODE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_INSERT_MODE", "Determines where you want to have your new elements inserted in the playlist");
			public static ConfigSettings DESC_PL_ACTION_ON_STOP = new ConfigSettings("IPDUSERMANAGER_DESC_PL_ACTION_ON_STOP", "Determines what the XT server does when the channel is set to IDLE");
			public static ConfigSettings DESC_PL_DSP_TIME_TILL_END = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DSP_TIME_TILL_END", "On the ON-AIR panel, display time until the end of current element");
			/// <summary>
			/// The label this explains is PL_AUXTRACKAUDIO, whose identifier has no DSP_. This
			/// field's identifier is IPDUSERMANAGER_DESC_PL_DSP_AUXTRACKAUDIO, so it cannot be
			/// found by putting DESC_ into the label's identifier. It breaks the pairing rule
			/// followed elsewhere.
			/// </summary>
			public static ConfigSettings DESC_PL_DSP_AUXTRACKAUDIO = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DSP_AUXTRACKAUDIO", "Select which channels will be used to output the auxilliary audio track");

			/// <summary>
			/// Colour descriptions exist for on-air, cued, comment and group elements. None are
			/// declared for playing and on-air, on-line or missing elements. Adding one means a new
			/// field whose identifier inserts DESC_ into that label's identifier, which for on-line
			/// and missing includes ELT.
			/// </summary>
			public static ConfigSettings DESC_PL_ONAIR_ELT_FGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_ONAIR_ELT_FGND_COL", "Foreground colour of the ON-AIR element");
			public static ConfigSettings DESC_PL_ONAIR_ELT_BGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_ONAIR_ELT_BGND_COL", "Background colour of the ON-AIR element");
			public static ConfigSettings DESC_PL_CUED_FGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_CUED_FGND_COL", "Foreground colour of next cued element");
			public static ConfigSettings DESC_PL_CUED_BGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_CUED_BGND_COL", "Background colour of next cued element");
			public static ConfigSettings DESC_PL_COM_FGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_COM_FGND_COL", "Foreground colour for comment");
			public static ConfigSettings DESC_PL_COM_BGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_COM_BGND_COL", "Background colour for comment"); 
			public static ConfigSettings DESC_PL_DEF_ELT_SPEED = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_ELT_SPEED", "Defines default speed for newly inserted elements");
			public static ConfigSettings DESC_PL_DEF_VIDEO_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_VIDEO_FX_TYPE", "Defines default video effect for newly inserted elements");
			public static ConfigSettings DESC_PL_DEF_VIDEO_FX_DUR = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_VIDEO_FX_DUR", "Defines default video effect duration for newly inserted elements");
			public static ConfigSettings DESC_PL_DEF_AUDIO_FX_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_AUDIO_FX_TYPE", "Defines default audio effect type for newly inserted elements");
			public static ConfigSettings DESC_PL_DEF_AUDIO_FX_DUR = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_AUDIO_FX_DUR", "Defines default audio effect duration for newly inserted elements");
			/// <summary>
			/// Explains the setting labelled PL_LINKAUDIOVIDEO_FX only. PL_LINKVIDAUD shows the
			/// same label text but has no description here.
			/// </summary>
			public static ConfigSettings DESC_PL_LINKAUDIOVIDEO_FX = new ConfigSettings("IPDUSERMANAGER_DESC_PL_LINKAUDIOVIDEO_FX", "Defines wether audio and video effects are linked or not");
			public static ConfigSettings DESC_PL_DEF_STILL_MODE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_STILL_MODE", "Defines default still mode for newly inserted elements");
			/// <summary>
			/// The escaped quotes give the shown text a quoted still mode name. That name is a
			/// shortened form of the PL_STOPWAIT wording, so the two should be kept recognisably
			/// alike.
			/// </summary>
			public static ConfigSettings DESC_PL_DEF_LAST_FIRST_TIMER = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_LAST_FIRST_TIMER", "Defines default timer value when a \"Stop on last then jump on first\" still mode is selected");
			public static ConfigSettings DESC_PL_DEF_START_MODE = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DEF_START_MODE", "Defines default start mode for a newly inserted element");
			public static ConfigSettings DESC_PL_PDEF_FX_SLOW = new ConfigSettings("IPDUSERMANAGER_DESC_PL_PDEF_FX_SLOW", "Default value for a slow transition");
			public static ConfigSettings DESC_PL_PDEF_FX_MED = new ConfigSettings("IPDUSERMANAGER_DESC_PL_PDEF_FX_MED", "Default value for a medium transition");
			public static ConfigSettings DESC_PL_PDEF_FX_FAST = new ConfigSettings("IPDUSERMANAGER_DESC_PL_PDEF_FX_FAST", "Default value for a fast transition");
			/// <summary>
			/// The text says this time is used only if no other time is specified. Any other time
			/// given takes precedence over this default.
			/// </summary>
			public static ConfigSettings DESC_PL_ONTIME = new ConfigSettings("IPDUSERMANAGER_DESC_PL_ONTIME", "Will start at this time (if no other specified) when the ontime mode is selected");
			public static ConfigSettings DESC_PL_PREROLL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_PREROLL", "Define the preroll duration related to the preview transition");
			public static ConfigSettings DESC_PL_GROUP_FGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_GROUP_FGND_COL", "Foreground colour of the Group section");
			public static ConfigSettings DESC_PL_GROUP_BGND_COL = new ConfigSettings("IPDUSERMANAGER_DESC_PL_GROUP_BGND_COL", "Background colour of the Group section");

			public static ConfigSettings DESC_PL_DSP_WARN_MSG = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DSP_WARN_MSG", "Display warning messages related to the playlist management");
			/// <summary>
			/// Describes a choice between two displays, remaining time or time code. It matches the
			/// label PL_DSP_TC_SELEC, which names the same two options in the opposite order.
			/// </summary>
			public static ConfigSettings DESC_PL_DSP_TC_SELEC = new ConfigSettings("IPDUSERMANAGER_DESC_PL_DSP_TC_SELEC", "Display either remaining time or Time Code");
			
			//GPI Mgt
			public static ConfigSettings TIME_STAMPED_PARAMS = new ConfigSettings("IPDUSERMANAGER_TIME_STAMPED_PARAMS", "Time Stamped Parameters");
			/// <summary>
			/// These edge and level texts use underscores between words, as in Pulse_High. Four of
			/// the same names appear later as DISPLAYINFO_GPI_OUTPUT_ entries written with spaces,
			/// as in Pulse High. The two sets display differently and must be edited separately.
			/// </summary>
			public static ConfigSettings GPI_AUX_TRACK = new ConfigSettings("IPDUSERMANAGER_GPI_AUX_TRACK", "GPI and Auxiliary track");
			public static ConfigSettings PULSE_RISING_EDGE = new ConfigSettings("IPDUSERMANAGER_PULSE_RISING_EDGE", "Pulse_Rising_Edge");
			public static ConfigSettings PULSE_FALLING_EDGE = new ConfigSettings("IPDUSERMANAGER_PULSE_FALLING_EDGE", "Pulse_Falling_Edge");
			public static ConfigSettings PULSE_HIGH = new ConfigSettings("IPDUSERMANAGER_PULSE_HIGH", "Pulse_High");
			public static ConfigSettings PULSE_LOW = new ConfigSettings("IPDUSERMANAGER_PULSE_LOW", "Pulse_Low");
			public static ConfigSettings LEVEL_HIGH = new ConfigSettings("IPDUSERMANAGER_LEVEL_HIGH", "Level_High");
			public static ConfigSettings LEVEL_LOW = new ConfigSettings("IPDUSERMANAGER_LEVEL_LOW", "Level_Low");

			//Capacity unit
			public static ConfigSettings CAPACITY_MB = new ConfigSettings("IPDUSERMANAGER_CAPACITY_MB", "MB");
			/// <summary>
			/// Two capacity units. DESC_CAPACITY_MB and DESC_CAPACITY_TC repeat these texts under
			/// identifiers that start with DESC_IPDUSERMANAGER_, which reverses the prefix order
			/// used by the DESC_ entries earlier in the file.
			/// </summary>
			public static ConfigSettings CAPACITY_TC = new ConfigSettings("IPDUSERMANAGER_CAPACITY_TC", "TC");

			//overlap managemen
			public static ConfigSettings OVERLAP_MGT = new ConfigSettings("IPDUSERMANAGER_OVERLAP_MGT", "Overlap management");
			/// <summary>
			/// Two overlap choices: split or merge. Their DESC_OVERLAP_ fields repeat the texts
			/// exactly, under identifiers with the reversed DESC_ prefix.
			/// </summary>
			public static ConfigSettings OVERLAP_SPLIT = new ConfigSettings("IPDUSERMANAGER_OVERLAP_SPLIT", "Split overlapping blocks");
			public static ConfigSettings OVERLAP_MERGE = new ConfigSettings("IPDUSERMANAGER_OVERLAP_MERGE", "Merge overlapping blocks");

			//Display informations
			public static ConfigSettings DISPLAYINFO_ASSETNAME = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_ASSETNAME", "Clip Name");
			/// <summary>
			/// These display choices share their texts with the DESC_DISPLAYINFO_ fields declared
			/// later. DISPLAYINFO_ASSETNAME shows Clip Name, the same text as TIMELINE_CLIP_NAME
			/// under a different identifier. DISPLAYINFO_NONE offers the choice of showing nothing.
			/// </summary>
			public static ConfigSettings DISPLAYINFO_DURATION = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_DURATION", "Duration");
			public static ConfigSettings DISPLAYINFO_ERROR = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_ERROR", "Error");
			public static ConfigSettings DISPLAYINFO_TCIN = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_TCIN", "TCIn");
			public static ConfigSettings DISPLAYINFO_TCOUT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_TCOUT", "TCOut");
			public static ConfigSettings DISPLAYINFO_CATEGORY = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_CATEGORY", "Category");
			public static ConfigSettings DISPLAYINFO_OWNER = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_OWNER", "Owner");
			public static ConfigSettings DISPLAYINFO_NONE = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_NONE", "None");
            /// <summary>
            /// The text repeats the abbreviation in the field name, and its DESC_DISPLAYINFO_LSMID
            /// field repeats it again. The name is shown as it stands, without expansion.
            /// </summary>
            public static ConfigSettings DISPLAYINFO_LSMID = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_LSMID", "LsmId");
			
			// hours/ min/seconds
			public static ConfigSettings TIME_HOURS = new ConfigSettings("IPDUSERMANAGER_TIME_HOURS", "Hours");
			/// <summary>
			/// Three time unit words in descending size. Each has a DESC_TIME_ field with the same
			/// text under the reversed DESC_IPDUSERMANAGER_ prefix.
			/// </summary>
			public static ConfigSettings TIME_MINUTES = new ConfigSettings("IPDUSERMANAGER_TIME_MINUTES", "Minutes");
			public static ConfigSettings TIME_SECONDS = new ConfigSettings("IPDUSERMANAGER_TIME_SECONDS", "Seconds");
			
			// ingest mgt
			public static ConfigSettings DISPLAYINFO_TOPLEFT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOTOPLEFT", "Ingest Display Top Left");
			/// <summary>
			/// These identifiers drop the underscore between DISPLAYINFO and the position. For
			/// example, DISPLAYINFO_TOPLEFT uses IPDUSERMANAGER_DISPLAYINFOTOPLEFT.
			/// DISPLAYINFO_CAPACITYUNIT uses IPDUSERMANAGER_DISPLAYINFOCAPACITY, with no UNIT. The
			/// field name cannot be used to rebuild the identifier.
			/// </summary>
			public static ConfigSettings DISPLAYINFO_TOPRIGHT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOTOPRIGHT", "Ingest Display Top Right");
			public static ConfigSettings DISPLAYINFO_CENTER = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOCENTER", "Ingest Display Center");
			public static ConfigSettings DISPLAYINFO_BOTTOMLEFT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOBOTTOMLEFT", "Ingest Display Bottom Left");
			public static ConfigSettings DISPLAYINFO_BOTTOMRIGHT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOBOTTOMRIGHT", "Ingest Display Bottom Right");
			public static ConfigSettings DISPLAYINFO_CAPACITYUNIT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFOCAPACITY", "Capacity Unit");
			/// <summary>
			/// The identifiers shorten the field names: SHOW_WINDOW uses IPDUSERMANAGER_SHOWWINDOW
			/// and CAPACITY_TYPE uses IPDUSERMANAGER_CAPATYPE. A DESC_ field is declared here for
			/// SHOW_WINDOW but not for CAPACITY_TYPE.
			/// </summary>
			public static ConfigSettings SHOW_WINDOW = new ConfigSettings("IPDUSERMANAGER_SHOWWINDOW", "Show new/edit schedule window");
			public static ConfigSettings CAPACITY_TYPE = new ConfigSettings("IPDUSERMANAGER_CAPATYPE", "Remaining capacity calculation");
			/// <summary>
			/// From here to DESC_SHOW_WINDOW, identifiers put DESC_ before IPDUSERMANAGER_.
			/// Example: DESC_CAPACITY_MB uses DESC_IPDUSERMANAGER_CAPACITY_MB, while
			/// DESC_TRANSPORT_FF_SPEED earlier uses IPDUSERMANAGER_DESC_TRANSPORT_FF_SPEED. A
			/// search for identifiers starting with IPDUSERMANAGER_ misses this block.
			/// </summary>
			public static ConfigSettings DESC_CAPACITY_MB = new ConfigSettings("DESC_IPDUSERMANAGER_CAPACITY_MB", "MB");
			public static ConfigSettings DESC_CAPACITY_TC = new ConfigSettings("DESC_IPDUSERMANAGER_CAPACITY_TC", "TC");
			public static ConfigSettings DESC_OVERLAP_MGT = new ConfigSettings("DESC_IPDUSERMANAGER_OVERLAP_MGT", "Overlap management");
			public static ConfigSettings DESC_OVERLAP_SPLIT = new ConfigSettings("DESC_IPDUSERMANAGER_OVERLAP_SPLIT", "Split overlapping blocks");
			public static ConfigSettings DESC_OVERLAP_MERGE = new ConfigSettings("DESC_IPDUSERMANAGER_OVERLAP_MERGE", "Merge overlapping blocks");
			public static ConfigSettings DESC_DISPLAYINFO_ASSETNAME = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_ASSETNAME", "Clip Name");
			public static ConfigSettings DESC_DISPLAYINFO_DURATION = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_DURATION", "Duration");
			public static ConfigSettings DESC_DISPLAYINFO_ERROR= new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_ERROR", "Error");
			public static ConfigSettings DESC_DISPLAYINFO_TCIN = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_TCIN", "TCIn");
			public static ConfigSettings DESC_DISPLAYINFO_TCOUT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_TCOUT", "TCOut");
			public static ConfigSettings DESC_DISPLAYINFO_CATEGORY = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_CATEGORY", "Category");
			public static ConfigSettings DESC_DISPLAYINFO_OWNER = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_OWNER", "Owner");
			public static ConfigSettings DESC_DISPLAYINFO_NONE = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_NONE", "None");
            public static ConfigSettings DESC_DISPLAYINFO_LSMID = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFO_LSMID", "LsmId");
			public static ConfigSettings DESC_TIME_HOURS = new ConfigSettings("DESC_IPDUSERMANAGER_TIME_HOURS", "Hours");
			public static ConfigSettings DESC_TIME_MINUTES = new ConfigSettings("DESC_IPDUSERMANAGER_TIME_MINUTES", "Minutes");
			public static ConfigSettings DESC_TIME_SECONDS = new ConfigSettings("DESC_IPDUSERMANAGER_TIME_SECONDS", "Seconds");
			/// <summary>
			/// The ingest position descriptions also drop the underscore after DISPLAYINFO, as
			/// their labels do. Each text matches its label word for word.
			/// </summary>
			public static ConfigSettings DESC_DISPLAYINFO_TOPLEFT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOTOPLEFT", "Ingest Display Top Left");
			public static ConfigSettings DESC_DISPLAYINFO_TOPRIGHT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOTOPRIGHT", "Ingest Display Top Right");
			public static ConfigSettings DESC_DISPLAYINFO_CENTER = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOCENTER", "Ingest Display Center");
			public static ConfigSettings DESC_DISPLAYINFO_BOTTOMLEFT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOBOTTOMLEFT", "Ingest Display Bottom Left");
			public static ConfigSettings DESC_DISPLAYINFO_BOTTOMRIGHT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOBOTTOMRIGHT", "Ingest Display Bottom Right");
			public static ConfigSettings DESC_DISPLAYINFO_CAPACITYUNIT = new ConfigSettings("DESC_IPDUSERMANAGER_DISPLAYINFOCAPACITY", "Capacity Unit");
			public static ConfigSettings DESC_SHOW_WINDOW = new ConfigSettings("DESC_IPDUSERMANAGER_SHOWWINDOW", "Show new/edit schedule window");
			/// <summary>
			/// Texts for the parts that can make up a generated name, such as dates, server and
			/// recorder names, time codes and backup date pieces. They are labels only. How a
			/// format string uses them is not set by anything here.
			/// </summary>
			public static ConfigSettings NAMEFORMAT_CREATION_DATE = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_CREATION_DATE", "Creation Date");
			public static ConfigSettings NAMEFORMAT_CREATION_TIME = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_CREATION_TIME", "Creation Time");
			public static ConfigSettings NAMEFORMAT_XTNAME = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_XTNAME", "XT Name");
			public static ConfigSettings NAMEFORMAT_XTUSERNUM = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_XTUSERNUM", "XT User Number");
			public static ConfigSettings NAMEFORMAT_CAM = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_CAM", "Cam");
			public static ConfigSettings NAMEFORMAT_CAMLABEL = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_CAMLABEL", "CamLabel(Recorder Name)");
			public static ConfigSettings NAMEFORMAT_TCIN = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_TCIN", "Time Code Short In");
			public static ConfigSettings NAMEFORMAT_TCOUT = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_TCOUT", "Time Code Short Out");
			public static ConfigSettings NAMEFORMAT_IDMAT = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_IDMAT", "ID Material");
			public static ConfigSettings NAMEFORMAT_BCKPDATE = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_BCKPDATE", "Backup Date");
			public static ConfigSettings NAMEFORMAT_BCKPYEAR = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_BCKPYEAR", "Backup Year");
			public static ConfigSettings NAMEFORMAT_BCKPMONTH = new ConfigSettings("IPDUSERMANAGER_NAMEFORMAT_BCKPMONTH", "Backup Month");
			/// <summary>
			/// The ingest behaviour labels come first and their DESC_ fields follow. These
			/// descriptions go back to the IPDUSERMANAGER_DESC_ prefix order, unlike the reversed
			/// block just above.
			/// </summary>
			public static ConfigSettings AUTO_STARTREC = new ConfigSettings("IPDUSERMANAGER_AUTO_STARTREC", "Auto Start Rec");
			public static ConfigSettings MSG_STOPINGEST = new ConfigSettings("IPDUSERMANAGER_MSG_STOPINGEST", "Warning message when stopping ingest");
			public static ConfigSettings AUTONAMEASSET = new ConfigSettings("IPDUSERMANAGER_AUTONAMEASSET", "Auto-Name Clip");
			public static ConfigSettings AUTONAMEFORMATSTRING = new ConfigSettings("IPDUSERMANAGER_AUTONAMEFORMATSTRING", "Auto-Name format string");
            public static ConfigSettings STREAMFORMATSTRING = new ConfigSettings("IPDUSERMANAGER_STREAMFORMATSTRING", "Stream File Format string");
			/// <summary>
			/// Describes starting and stopping the recorder together with the ingest. Both
			/// directions are stated, so the wording should change if only one of them still
			/// happens.
			/// </summary>
			public static ConfigSettings DESC_AUTO_STARTREC = new ConfigSettings("IPDUSERMANAGER_DESC_AUTO_STARTREC", "If checked, the XT recorder is automatically started when an ingest is started and stopped when the ingest is stopped");
			public static ConfigSettings DESC_MSG_STOPINGEST = new ConfigSettings("IPDUSERMANAGER_DESC_MSG_STOPINGEST", "If checked, a warning message is shown each time the user stops an ingest");
			/// <summary>
			/// The description ties two effects to one checkbox: the new ingest window is skipped,
			/// and the clip is named with the format string. It refers to that string as defined
			/// below, so it depends on AUTONAMEFORMATSTRING being shown after it.
			/// </summary>
			public static ConfigSettings DESC_AUTONAMEASSET = new ConfigSettings("IPDUSERMANAGER_DESC_AUTONAMEASSET", "If checked, the new ingest window will not be shown when an ingest is started and the clip will be named using the format string defined below");
			public static ConfigSettings DESC_AUTONAMEFORMATSTRING = new ConfigSettings("IPDUSERMANAGER_DESC_AUTONAMEFORMATSTRING", "Auto-Name format string");
            public static ConfigSettings DESC_STREAMFORMATSTRING = new ConfigSettings("IPDUSERMANAGER_DESC_STREAMFORMATSTRING", "Stream File Format string");
			/// <summary>
			/// Three effect positions relative to a cut: before, centred on, and after. They are
			/// texts only, and nothing here links them to the timeline effect position labels
			/// above.
			/// </summary>
			public static ConfigSettings DISPLAYINFO_EFFECTPOSITION_BEFORECUT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_BEFORECUT", "Before Cut");
			public static ConfigSettings DISPLAYINFO_EFFECTPOSITION_CENTERCUT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_CENTERCUT", "Centered On Cut");
			public static ConfigSettings DISPLAYINFO_EFFECTPOSITION_AFTERCUT = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_EFFECTPOSITION_AFTERCUT", "After Cut");
			/// <summary>
			/// Four GPI output types written with spaces, alongside the underscore-written PULSE_
			/// and LEVEL_ entries further up. The two sets are separate identifiers with separate
			/// texts.
			/// </summary>
			public static ConfigSettings DISPLAYINFO_GPI_OUTPUT_LEVELHIGH = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELHIGH", "Level High");
			public static ConfigSettings DISPLAYINFO_GPI_OUTPUT_LEVELLOW = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_LEVELLOW", "Level Low");
			public static ConfigSettings DISPLAYINFO_GPI_OUTPUT_PULSEHIGH = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSEHIGH", "Pulse High");
			public static ConfigSettings DISPLAYINFO_GPI_OUTPUT_PULSELOW = new ConfigSettings("IPDUSERMANAGER_DISPLAYINFO_GPI_OUTPUT_PULSELOW", "Pulse Low");

			/// <summary>
			/// Each timeline corner description repeats its label exactly. This block keeps the
			/// IPDUSERMANAGER_DESC_ prefix order, not the reversed order used for the ingest
			/// descriptions.
			/// </summary>
			public static ConfigSettings DESC_TIMELINE_TOP_LEFT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TOP_LEFT", "Clip Display Top Left");
			public static ConfigSettings DESC_TIMELINE_TOP_RIGHT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TOP_RIGHT", "Clip Display Top Right");
			public static ConfigSettings DESC_TIMELINE_BOTTOM_LEFT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_BOTTOM_LEFT", "Clip Display Bottom Left");
			public static ConfigSettings DESC_TIMELINE_BOTTOM_RIGHT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_BOTTOM_RIGHT", "Clip Display Bottom Right");

			public static ConfigSettings DESC_TIMELINE_TE_MANUAL_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_TYPE", "Default manual effect type");
			public static ConfigSettings DESC_TIMELINE_TE_MANUAL_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_DURATION", "Default manual effect duration");
			public static ConfigSettings DESC_TIMELINE_TE_MANUAL_POSITION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_MANUAL_POSITION", "Default manual effect position");
			public static ConfigSettings DESC_TIMELINE_TE_VIDEO_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_TYPE", "Default video effect type");
			public static ConfigSettings DESC_TIMELINE_TE_VIDEO_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_DURATION", "Default video effect duration");
			public static ConfigSettings DESC_TIMELINE_TE_VIDEO_POSITION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_VIDEO_POSITION", "Default video effect position");
			public static ConfigSettings DESC_TIMELINE_TE_AUDIO_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_AUDIO_DURATION", "Default audio effect duration");
			public static ConfigSettings DESC_TIMELINE_TE_AUDIO_POSITION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TE_AUDIO_POSITION", "Default audio effect position");
			
			public static ConfigSettings DESC_TIMELINE_TP_PRE_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TP_PRE_DURATION", "Preview Transition Play Pre Duration");
			public static ConfigSettings DESC_TIMELINE_TP_POST_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_TP_POST_DURATION", "Preview Transition Play Post Duration");

			public static ConfigSettings DESC_TIMELINE_VAR_MAX_DISPLAY = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_VAR_MAX_DISPLAY", "Volume Automation Range Max Display");
			public static ConfigSettings DESC_TIMELINE_VAR_MIN_DISPLAY = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_VAR_MIN_DISPLAY", "Volume Automation Range Min Display");

			/// <summary>
			/// Eight GPI type descriptions match the eight labels one to one, and they also contain
			/// the non-ASCII N° sign.
			/// </summary>
			public static ConfigSettings DESC_TIMELINE_GPI1_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI1_TYPE", "GPI Output N°1 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI2_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI2_TYPE", "GPI Output N°2 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI3_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI3_TYPE", "GPI Output N°3 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI4_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI4_TYPE", "GPI Output N°4 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI5_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI5_TYPE", "GPI Output N°5 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI6_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI6_TYPE", "GPI Output N°6 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI7_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI7_TYPE", "GPI Output N°7 Default Type");
			public static ConfigSettings DESC_TIMELINE_GPI8_TYPE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI8_TYPE", "GPI Output N°8 Default Type");

			public static ConfigSettings DESC_TIMELINE_GPI_ADVANCE_OF = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI_ADVANCE_OF", "Advance of");
			public static ConfigSettings DESC_TIMELINE_GPI_PULSE = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_GPI_PULSE", "Pulse duration");

			public static ConfigSettings DESC_TIMELINE_CLIP_NAME = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_CLIP_NAME", "Clip Name");
			/// <summary>
			/// The field names here use ASSET like their identifiers. The labels they describe are
			/// named TIMELINE_TIMELINE_TCIN and TIMELINE_TIMELINE_TCOUT.
			/// </summary>
			public static ConfigSettings DESC_TIMELINE_ASSET_TCIN = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ASSET_TCIN", "Timeline TCIn");
			public static ConfigSettings DESC_TIMELINE_ASSET_TCOUT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ASSET_TCOUT", "Timeline TCOut");
			public static ConfigSettings DESC_TIMELINE_ELEMENT_NAME = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ELEMENT_NAME", "Element Name");
			public static ConfigSettings DESC_TIMELINE_ELEMENT_TCIN = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ELEMENT_TCIN", "Element TCIn");
			public static ConfigSettings DESC_TIMELINE_ELEMENT_TCOUT = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ELEMENT_TCOUT", "Element TCOut");
			public static ConfigSettings DESC_TIMELINE_ELEMENT_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_ELEMENT_DURATION", "Element Duration");
			public static ConfigSettings DESC_TIMELINE_R_PREROLL_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_R_PREROLL_DURATION", "Replace Preroll Duration");
			public static ConfigSettings DESC_TIMELINE_R_POSTROLL_DURATION = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_R_POSTROLL_DURATION", "Replace Postroll Duration");
			public static ConfigSettings DESC_TIMELINE_R_DISPLAY_3_POINT_DLG = new ConfigSettings("IPDUSERMANAGER_DESC_TIMELINE_R_DISPLAY_3_POINT_DLG", "Display three point edit mark selection dialog box");

			/// <summary>
			/// The label calls the value an offset, while DESC_LOGGER_DELAY calls it a delay and
			/// gives its unit. The two logger warning entries below share one label text and are
			/// told apart by identifier and by their DESC_ texts.
			/// </summary>
			public static ConfigSettings LOGGER_DELAY = new ConfigSettings("IPDUSERMANAGER_LOGGER_DELAY", "Apply a T/C offset at log creation on a live feed");
			public static ConfigSettings LOGGER_PM_PREFIX = new ConfigSettings("IPDUSERMANAGER_LOGGER_PM_PREFIX", "Protect Media Prefix");
			public static ConfigSettings LOGGER_NOWARNING_DEACTIVATION = new ConfigSettings("IPDUSERMANAGER_LOGGER_NOWARNING_DEACTIVATION", "Warning Messages");
			/// <summary>
			/// LOGGER_NOWARNING_DEACTIVATION and LOGGER_NOWARNING_ADDPM both display Warning
			/// Messages. Only their DESC_ fields say which warning each one suppresses,
			/// deactivating a logsheet or adding PM to it.
			/// </summary>
			public static ConfigSettings LOGGER_NOWARNING_ADDPM = new ConfigSettings("IPDUSERMANAGER_LOGGER_NOWARNING_ADDPM", "Warning Messages");

			/// <summary>
			/// The \r\n escape splits the shown text into two lines. The second line states that
			/// the value is entered in milliseconds. Only this text states the unit, so a change of
			/// unit means editing it.
			/// </summary>
			public static ConfigSettings DESC_LOGGER_DELAY = new ConfigSettings("IPDUSERMANAGER_DESC_LOGGER_DELAY", "Apply a T/C delay at log creation when logging on a live feed\r\nUp/ down numeric input with comment: Please enter the delay (in ms) between the actual T/C of the log and the T/C at which the log is created");
			public static ConfigSettings DESC_LOGGER_PM_PREFIX = new ConfigSettings("IPDUSERMANAGER_DESC_LOGGER_PM_PREFIX", "Please enter the string to use for prefixing the name of a Protect Media");
			/// <summary>
			/// The two descriptions word the suppressed warnings in parallel. The second ends with
			/// a full stop and the first does not, and that is how they are displayed.
			/// </summary>
			public static ConfigSettings DESC_LOGGER_NOWARNING_DEACTIVATION = new ConfigSettings("IPDUSERMANAGER_DESC_LOGGER_NOWARNING_DEACTIVATION", "Don't show a warning message when de-activating a logsheet");
			public static ConfigSettings DESC_LOGGER_NOWARNING_ADDPM = new ConfigSettings("IPDUSERMANAGER_DESC_LOGGER_NOWARNING_ADDPM", "Don't show a warning message when adding PM to a logsheet.");
		}
	}
}
