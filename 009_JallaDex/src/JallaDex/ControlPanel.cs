/*
 * Holds the localizable texts of the control panel as static instances. Each is created once with
 * a resource key and default English text, and both go to the JallaDexDefinition base constructor.
 * Top-level fields cover the panel itself, while nested types group texts by area: ganged
 * channels, transport bar, clip name, time information, clip editor, context menu, clip creation
 * bar and clip information. Every constructor is private, so the set of entries is fixed to the
 * declared fields, and callers name them in full, such as ControlPanel.TransportBar.CS25PC. Keys
 * generally join the upper-case class path and the field name, as in
 * CONTROLPANEL_TRANSPORTBAR_CS25PC.
 */
using System;
using System.Collections.Generic;

namespace JallaDex
{
	[Serializable]
	public class ControlPanel : JallaDexDefinition
	{
		/// <summary>
		/// Private, so the fields below are the only ControlPanel instances. Their initializers run
		/// in declaration order, before the first access to any of them.
		/// </summary>
		private ControlPanel(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
		{
		}

		/// <summary>
		/// ClipName and ClipEditor also declare a field named CAPTION. The containing type tells
		/// them apart, and each of the three has its own key, so they can be translated separately.
		/// </summary>
		public static ControlPanel CAPTION = new ControlPanel("CONTROLPANEL_CAPTION", "Control Panel");

		public static ControlPanel CLIPINFO = new ControlPanel("CONTROLPANEL_CLIPINFO", "Clip Information");

		public static ControlPanel GANGEDCHAN = new ControlPanel("CONTROLPANEL_GANGEDCHAN", "Ganged channels");

		/// <summary>
		/// ONAIR and PREVIEW store their capitals in the default text itself. Changing how they
		/// read means editing the second argument, while the key stays the same so existing
		/// resource entries still match.
		/// </summary>
		public static ControlPanel ONAIR = new ControlPanel("CONTROLPANEL_ONAIR", "ON AIR");

		public static ControlPanel PREVIEW = new ControlPanel("CONTROLPANEL_PREVIEW", "PREVIEW");

		public static ControlPanel LOCKPREVIEWPANEL = new ControlPanel("CONTROLPANEL_LOCKPREVIEWPANEL", "Lock Preview panel");

		/// <summary>
		/// The key stays short while the default text can be a full two-sentence hint, as in the
		/// two clip entries that follow.
		/// </summary>
		public static ControlPanel PREVIEWCHANNEL_CLICK = new ControlPanel("CONTROLPANEL_PREVIEWCHANNEL_CLICK", "Preview Channel.  Right click to define it.");

		public static ControlPanel CLIPNAME_ENTER = new ControlPanel("CONTROLPANEL_CLIPNAME_ENTER", "Clip name.  Enter a clip name to preload it.");

		public static ControlPanel CLIPID_ENTER = new ControlPanel("CONTROLPANEL_CLIPID_ENTER", "Clip ID.  Enter an ID to preload the corresponding clip");

		public static ControlPanel PL_LOADED = new ControlPanel("CONTROLPANEL_PL_LOADED", "Play-list loaded");

		public static ControlPanel SECOND_CONTROLER = new ControlPanel("CONTROLPANEL_SECOND_CONTROLER", "2ND Controler");

		[Serializable]
		public class GangedChannels : JallaDexDefinition
		{
			/// <summary>
			/// Private to GangedChannels: even the enclosing ControlPanel cannot call it, so a new
			/// ganged-channel text must be declared as a field inside this nested type. The same
			/// applies to every nested type in this file.
			/// </summary>
			private GangedChannels(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// These fields belong to a separate type from ControlPanel. They are initialized no
			/// later than the first access to one of them, independently of ControlPanel's own
			/// fields.
			/// </summary>
			public static ControlPanel.GangedChannels GANG = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_GANG", "Gang");

			public static ControlPanel.GangedChannels GANGALL = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_GANGALL", "Gang All");

			public static ControlPanel.GangedChannels UNGANGALL = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_UNGANGALL", "Ungang All");

			public static ControlPanel.GangedChannels SYNCALL = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_SYNCALL", "Sync All T/C");

			public static ControlPanel.GangedChannels REMCHAN = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_REMCHAN", "Remove channel from group");

			public static ControlPanel.GangedChannels CHANNAME = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_CHANNAME", "Channel Name");

			/// <summary>
			/// NAME and LSMID repeat the default texts of the same-named ClipInformation fields.
			/// Their keys carry the GANGEDCHANNELS prefix, so each can be translated on its own.
			/// </summary>
			public static ControlPanel.GangedChannels NAME = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_NAME", "Name");

			public static ControlPanel.GangedChannels LSMID = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_LSMID", "LSM ID");

			public static ControlPanel.GangedChannels TC = new ControlPanel.GangedChannels("CONTROLPANEL_GANGEDCHANNELS_TC", "On-Air T/C");

		}

		[Serializable]
		public class TransportBar : JallaDexDefinition
		{
			private TransportBar(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// CUSTOMSPEED is followed by ten speed entries in ascending order: six percentages
			/// from 25 % to 200 % and four multiples from 3 x to 35 x. Each field name ends in the
			/// figure its text shows; for example, CS33PC gives "33 %" and CS10X gives "10 x".
			/// </summary>
			public static ControlPanel.TransportBar CUSTOMSPEED = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CUSTOMSPEED", "Custom speed");

			public static ControlPanel.TransportBar CS25PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS25PC", "25 %");

			public static ControlPanel.TransportBar CS33PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS33PC", "33 %");

			public static ControlPanel.TransportBar CS50PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS50PC", "50 %");

			public static ControlPanel.TransportBar CS75PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS75PC", "75 %");

			public static ControlPanel.TransportBar CS100PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS100PC", "100 %");

			public static ControlPanel.TransportBar CS200PC = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS200PC", "200 %");

			/// <summary>
			/// From here the speed texts switch from percentages to multiples, so CS200PC ("200 %")
			/// sits directly before CS3X ("3 x").
			/// </summary>
			public static ControlPanel.TransportBar CS3X = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS3X", "3 x");

			public static ControlPanel.TransportBar CS5X = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS5X", "5 x");

			public static ControlPanel.TransportBar CS10X = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS10X", "10 x");

			public static ControlPanel.TransportBar CS35X = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CS35X", "35 x");

			public static ControlPanel.TransportBar TRAINNAME = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_TRAINNAME", "Train Name");

			/// <summary>
			/// SNAP and SNAPTOOLTIP, like RET and RETTOOLTIP below, pair a short button label with
			/// longer tooltip wording. Each has its own key, so one can change without the other.
			/// </summary>
			public static ControlPanel.TransportBar SNAP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_SNAP", "Snap");

			public static ControlPanel.TransportBar SNAPTOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_SNAPTOOLTIP", "Snap to Live.");

			public static ControlPanel.TransportBar RET = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_RET", "Ret");

			public static ControlPanel.TransportBar RETTOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_RETTOOLTIP", "Return to the same T/C position in the original field");

			/// <summary>
			/// The tooltip entries from EETOOLTIP to FFTOOLTIP have no matching short-label field
			/// in this type; only the tooltip text is defined for them.
			/// </summary>
			public static ControlPanel.TransportBar EETOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_EETOOLTIP", "E/E");

			public static ControlPanel.TransportBar FRTOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_FRTOOLTIP", "Fast Rewind");

			public static ControlPanel.TransportBar PAUSETOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_PAUSETOOLTIP", "Pause");

			public static ControlPanel.TransportBar PLAYTOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_PLAYTOOLTIP", "Play");

			public static ControlPanel.TransportBar FFTOOLTIP = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_FFTOOLTIP", "Fast Forward");

			/// <summary>
			/// The last two entries, for panel display and loop mode, are action descriptions
			/// rather than labels. Neither has a tooltip partner.
			/// </summary>
			public static ControlPanel.TransportBar CHANGEPANELDISPLAY = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_CHANGEPANELDISPLAY", "Change panel display");

			public static ControlPanel.TransportBar LOOPMODE = new ControlPanel.TransportBar("CONTROLPANEL_TRANSPORTBAR_LOOPMODE", "Change the loop mode");

		}

		[Serializable]
		public class ClipName : JallaDexDefinition
		{
			private ClipName(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// A second CAPTION and a second NAME in this file, separate from ControlPanel.CAPTION
			/// and the other NAME fields because each lives under its own key prefix.
			/// </summary>
			public static ControlPanel.ClipName CAPTION = new ControlPanel.ClipName("CONTROLPANEL_CLIPNAME_CAPTION", "Update Clip Name");

			public static ControlPanel.ClipName NAME = new ControlPanel.ClipName("CONTROLPANEL_CLIPNAME_NAME", "Name");

		}

		[Serializable]
		public class TimeInformation : JallaDexDefinition
		{
			private TimeInformation(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			public static ControlPanel.TimeInformation REMAINING = new ControlPanel.TimeInformation("CONTROLPANEL_TIMEINFORMATION_REMAINING", "Current Time Code.  Enter a value to jump to a specific position");

			public static ControlPanel.TimeInformation TIMECODE = new ControlPanel.TimeInformation("CONTROLPANEL_TIMEINFORMATION_TIMECODE", "Remaining Time until the end of the element");

		}

		[Serializable]
		public class ClipEditor : JallaDexDefinition
		{
			private ClipEditor(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// Its default text is the single word "ClipEditor", written exactly as the type name;
			/// the remaining three entries are plain labels.
			/// </summary>
			public static ControlPanel.ClipEditor CAPTION = new ControlPanel.ClipEditor("CONTROLPANEL_CLIPEDITOR_CAPTION", "ClipEditor");

			public static ControlPanel.ClipEditor FILTERS = new ControlPanel.ClipEditor("CONTROLPANEL_CLIPEDITOR_FILTERS", "Filters");

			public static ControlPanel.ClipEditor EXPLORER = new ControlPanel.ClipEditor("CONTROLPANEL_CLIPEDITOR_EXPLORER", "Explorer");

			public static ControlPanel.ClipEditor VIEW = new ControlPanel.ClipEditor("CONTROLPANEL_CLIPEDITOR_VIEW", "View");

		}

		[Serializable]
		public class CContextualMenu : JallaDexDefinition
		{
			private CContextualMenu(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// SENDTO heads the SENDTODEFAULT entries that follow it. Those entries name the
			/// default destinations: bin, playlist, target and XT.
			/// </summary>
			public static ControlPanel.CContextualMenu RESTORE = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_RESTORE", "Restore to XT");

			public static ControlPanel.CContextualMenu SENDTO = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTO", "Send To");

			public static ControlPanel.CContextualMenu SENDTODEFAULTBIN = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTOEFAULTBIN", "Default Bin");

			public static ControlPanel.CContextualMenu SENDTODEFAULTPLAYLIST = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTODEFAULTPLAYLIST", "Default Playlist");

			/// <summary>
			/// An alternative wording to SENDTODEFAULTPLAYLIST that adds a no-selection notice to
			/// the same label. It has its own key, so both texts can be defined side by side.
			/// </summary>
			public static ControlPanel.CContextualMenu SENDTODEFAULTPLAYLISTKO = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTODEFAULTPLAYLISTKO", "Default Playlist NO PLAYLIST SELECTED");

			public static ControlPanel.CContextualMenu SENDTODEFAULTTARGET = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTODEFAULTTARGET", "Default Target");

			/// <summary>
			/// The default text contains the marker %1, and the next entry contains %1 and %2. The
			/// markers are stored in the string as written, so any edit or translation keeps them
			/// exactly for whatever fills them in.
			/// </summary>
			public static ControlPanel.CContextualMenu SENDTODEFAULTXT = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTODEFAULTXT", "Default XT (%1)");

			public static ControlPanel.CContextualMenu SENDTODEFAULTXTONXNET = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_SENDTODEFAULTXTONXNET", "Default XT (%1 on %2)<");

			public static ControlPanel.CContextualMenu PUBLISH = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_PUBLISH", "Publish");

			public static ControlPanel.CContextualMenu VIEWKEY = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_VIEWKEY", "View Key Clip");

			public static ControlPanel.CContextualMenu RENAME = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_RENAME", "Rename");

			public static ControlPanel.CContextualMenu MODIFY = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_MODIFY", "Modify T/C IN or Date");

			public static ControlPanel.CContextualMenu DUPLICATE = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_DUPLICATE", "Duplicate");

			public static ControlPanel.CContextualMenu MOVE = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_MOVE", "Move");

			public static ControlPanel.CContextualMenu PROPERTIES = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_PROPERTIES", "Properties");

			public static ControlPanel.CContextualMenu VIDEODISPLAY = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY", "Show/Hide Video Display");

			/// <summary>
			/// PROTECT and UNPROTECT are two separate entries with separate keys rather than one
			/// text reused for both states.
			/// </summary>
			public static ControlPanel.CContextualMenu PROTECT = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_PROTECT", "Protect");

			public static ControlPanel.CContextualMenu UNPROTECT = new ControlPanel.CContextualMenu("CONTROLPANEL_CCONTEXTUALMENU_UNPROTECT", "Unprotect");

		}

		[Serializable]
		public class ClipCreationBar : JallaDexDefinition
		{
			private ClipCreationBar(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// IN and OUT texts come in matched pairs: TCINBOX/TCOUTBOX, CUEIN/CUEOUT,
			/// CLEARIN/CLEAROUT, SOM/EOM and MARKIN/MARKOUT. Editing one side usually means
			/// checking its partner for the same wording.
			/// </summary>
			public static ControlPanel.ClipCreationBar TCINBOX = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_TCINBOX", "Time Code IN");

			public static ControlPanel.ClipCreationBar TCOUTBOX = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_TCOUTBOX", "Time Code OUT");

			public static ControlPanel.ClipCreationBar CUEIN = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_CUEIN", "Go to IN");

			public static ControlPanel.ClipCreationBar CUEOUT = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_CUEOUT", "Go to OUT");

			public static ControlPanel.ClipCreationBar CLEARIN = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_CLEARIN", "Clear In");

			public static ControlPanel.ClipCreationBar CLEAROUT = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_CLEAROUT", "Clear Out");

			public static ControlPanel.ClipCreationBar SOM = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_SOM", "Start Of Message (SOM)");

			public static ControlPanel.ClipCreationBar EOM = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_EOM", "End Of Message (EOM)");

			public static ControlPanel.ClipCreationBar LASTCLIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_LASTCLIP", "Last clips created");

			/// <summary>
			/// DURATION and DURATIONTIP form a label-and-tooltip pair, as do UPDATE/UPDATETIP,
			/// SAVE/SAVETIP, INSERT/INSERTTIP and APPEND/APPENDTIP. For example, UPDATE shows
			/// "UPDATE CLIP" while UPDATETIP shows "Update Clip".
			/// </summary>
			public static ControlPanel.ClipCreationBar DURATION = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_DURATION", "Duration");

			public static ControlPanel.ClipCreationBar DURATIONTIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_DURATIONTIP", "Clip Duration");

			public static ControlPanel.ClipCreationBar UPDATE = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_UPDATE", "UPDATE CLIP");

			public static ControlPanel.ClipCreationBar UPDATETIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_UPDATETIP", "Update Clip");

			public static ControlPanel.ClipCreationBar SAVE = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_SAVE", "NEW CLIP");

			public static ControlPanel.ClipCreationBar SAVETIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_SAVETIP", "Create  a New clip");

			public static ControlPanel.ClipCreationBar MARKIN = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_MARKIN", "Mark IN");

			public static ControlPanel.ClipCreationBar MARKOUT = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_MARKOUT", "Mark OUT");

			public static ControlPanel.ClipCreationBar INSERT = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_INSERT", "INSERT CLIP");

			public static ControlPanel.ClipCreationBar INSERTTIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_INSERTTIP", "Insert clip into the Play-List");

			public static ControlPanel.ClipCreationBar APPEND = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_APPEND", "APPEND CLIP");

			public static ControlPanel.ClipCreationBar APPENDTIP = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_APPENDTIP", "Append clip into the Play-List");

			/// <summary>
			/// INSERTLIVE and APPENDLIVE keep the upper-case label style of INSERT and APPEND, but
			/// no TIP entry is declared for them.
			/// </summary>
			public static ControlPanel.ClipCreationBar INSERTLIVE = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_INSERTLIVE", "INSERT LIVE");

			public static ControlPanel.ClipCreationBar APPENDLIVE = new ControlPanel.ClipCreationBar("CONTROLPANEL_CLIPCREATIONBAR_APPENDLIVE", "APPEND LIVE");

		}

		[Serializable]
		public class ClipInformation : JallaDexDefinition
		{
			private ClipInformation(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			/// <summary>
			/// Entries from OWNER to OPENTRANSFERTINF cover transfer details. The ones after them
			/// cover clip status, publishing, creation, sending, links, source, keywords, identity,
			/// duration and thumbnails.
			/// </summary>
			public static ControlPanel.ClipInformation OWNER = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_OWNER", "Owner");

			public static ControlPanel.ClipInformation EXPORTTYPE = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_EXPORTTYPE", "Export type");

			public static ControlPanel.ClipInformation STATUS = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_STATUS", "Status");

			public static ControlPanel.ClipInformation ERRORMSG = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_ERRORMSG", "Error message");

			public static ControlPanel.ClipInformation STARTTIME = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_STARTTIME", "Start time");

			public static ControlPanel.ClipInformation ENDTIME = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_ENDTIME", "End time");

			public static ControlPanel.ClipInformation TRANSFERTDUR = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_TRANSFERTDUR", "Transfert Duration");

			public static ControlPanel.ClipInformation OPENTRANSFERTINF = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_OPENTRANSFERTINF", "Open Transfert Information");

			public static ControlPanel.ClipInformation OPENCLIPSTATUS = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_OPENCLIPSTATUS", "Open Clip status && history");

			public static ControlPanel.ClipInformation PUBLISHED = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_PUBLISHED", "Published To");

			public static ControlPanel.ClipInformation CREATIONDATE = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_CREATIONDATE", "Creation date");

			/// <summary>
			/// CLIPSENT and ONXT are sentence fragments as written. One ends with "sent to" and the
			/// other starts with lower-case "on XT", so they read in full only next to other text.
			/// </summary>
			public static ControlPanel.ClipInformation CLIPSENT = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_CLIPSENT", "The clip has been sent to");

			public static ControlPanel.ClipInformation LINKEDCLIP = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_LINKEDCLIP", "Linked to clips");

			public static ControlPanel.ClipInformation ONXT = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_ONXT", "on XT");

			public static ControlPanel.ClipInformation SOURCE = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_SOURCE", "Source");

			public static ControlPanel.ClipInformation KEYWORDS = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_KEYWORDS", "Keywords");

			/// <summary>
			/// REMKEYWORDS acts on the selected keywords and REMALLKEYWORDS on all of them. They
			/// are two keys, so the two actions can be worded differently in each language.
			/// </summary>
			public static ControlPanel.ClipInformation REMKEYWORDS = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_REMKEYWORDS", "Remove selected keyword(s)");

			public static ControlPanel.ClipInformation REMALLKEYWORDS = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_REMALLKEYWORDS", "Remove all keywords");

			/// <summary>
			/// NAME, LSMID and DURATION repeat default texts used by GangedChannels.NAME,
			/// GangedChannels.LSMID and ClipCreationBar.DURATION. They are declared again here
			/// under separate keys, so changing one does not change the others.
			/// </summary>
			public static ControlPanel.ClipInformation NAME = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_NAME", "Name");

			public static ControlPanel.ClipInformation LSMID = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_LSMID", "LSM ID");

			public static ControlPanel.ClipInformation DURATION = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_DURATION", "Duration");

			/// <summary>
			/// Three thumbnail texts, for showing them, for a heading and for grabbing them, end
			/// the clip information group.
			/// </summary>
			public static ControlPanel.ClipInformation DISPLAYTHUMB = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_DISPLAYTHUMB", "Display thumbnails");

			public static ControlPanel.ClipInformation THUMB = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_THUMB", "Thumbnails");

			public static ControlPanel.ClipInformation GRABTHUMB = new ControlPanel.ClipInformation("CONTROLPANEL_CLIPINFORMATION_GRABTHUMB", "Grab Thumbnails");

		}

	}
}
