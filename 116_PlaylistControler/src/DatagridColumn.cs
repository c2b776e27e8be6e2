/*
 * Constant tables for playlist data: clip list column IDs built on a base of 15, the XML element
 * and attribute names used in EDL and playlist files, and a small struct of GPI end-cue settings.
 * The column IDs are derived from one another, so changing NumberColsSimpleList shifts every later
 * ID.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace PlaylistControler
{
	/// <summary>
	/// Columns in the clipList
	/// </summary>
	public struct ClipListColumns{
		//Cleaning  -Start- 
		public const string XmlVideoEffectHeader		= "VideoEffect";												// Deprecated
		public const string XmlVideoEffectDurationHeader= "VideoEffectDuration";										// Deprecated
		public const string XmlStillStartModeHeader		= "StillStartMode";												// Deprecated
		public const string XmlStatusHeader				= "Status";														// Deprecated
		public const string XmlTagsHeader				= "Tags";														// Deprecated
		public const string XmlNameHeader				= "Name";														// Deprecated
		public const string XmlOnAirTimeHeader			= "OnAirTime";													// Deprecated
		public const string XmlDurationHeader			= "Duration";													// Deprecated

		public const string XmlTCINHeader				= "TCIN";														// Deprecated
		public const string XmlTCOUTHeader				= "TCOUT";														// Deprecated

		public const string XmlSourceHeader				= "Source";														// Deprecated
		public const string XmlLsmIDHeader				= "LsmID";														// Deprecated
		public const string XmlSpeedHeader				= "Speed";														// Deprecated
		public const string XmlSplitAudioHeader			= "SplitAudio";													// Deprecated
		public const string XmlAudioEffectHeader		= "AudioEffect";												// Deprecated
		public const string XmlAudioEffectDurationHeader= "AudioEffectDuration";										// Deprecated
		public const string XmlOnAirDateHeader = "OnAirDate";
		//Cleaning  -End-

		private const int NumberColsSimpleList = 15;
		public const int LastIDSimpleList = NumberColsSimpleList;

		/// <summary>
		/// The multiline block starts at the same value as the last simple-list ID, 15, and its
		/// columns take the numbers after it.
		/// </summary>
		public const int FirstIDMultiline = NumberColsSimpleList;
		/// <summary>
		/// This gives ML_TCTrack = 16, ML_Thumbnail = 17 and ML_ClipInfo = 18.
		/// </summary>
		public const int ML_TCTrack		= FirstIDMultiline + 1;

		public const int ML_Thumbnail	= FirstIDMultiline + 2;
		public const int ML_ClipInfo	= FirstIDMultiline + 3;
	
		/// <summary>
		/// The count is taken from ML_ClipInfo, so it covers only columns numbered up to that one:
		/// 18 - 15 = 3, which makes LastIDMultiline = 15 + 3 = 18.
		/// </summary>
		private const int NbColsClipMultiline = ML_ClipInfo - FirstIDMultiline;
		public const int LastIDMultiline = FirstIDMultiline + NbColsClipMultiline;

		/// <summary>
		/// TagColumn = 19, and ClipListNbCols takes the same value, so the column count equals the
		/// highest column ID.
		/// </summary>
		public const int TagColumn = LastIDMultiline + 1;
		public const int ClipListNbCols = TagColumn;
	}

	/// <summary>
	/// Element and attribute names for EDL and playlist XML. Some names are shared by more than one
	/// constant: PLName and PLIName are both "Name", PLUmID and UmID are both "UmID", and PLVarID
	/// and VarID are both "VarID".
	/// </summary>
	public struct EdlFileTags
	{
		public const string EVSEDL = "EVSEDL";
		public const string EVSEDLV2 = "edl";
		public const string Playlist = "Playlist";
		public const string XTList = "XTList";
		public const string ElemPls = "ElemPls";
		public const string ElemPlsComment = "ElemPlsComment";
		public const string PlaylistGroup = "PlaylistGroup";	

		public const string VersionAttribute = "Version";
		public const string ProviderAttribute = "Provider";
		public const string VersionValue = "1.1";
		public const string ProviderValue = "ipdirector";

		public const string PLName = "Name";
		public const string PLVideoFormat = "VideoFormat";
		public const string PLDescription = "Description";
		public const string PLCreationDate = "CreationDate";
		public const string PLDuration = "Duration";
		public const string PLDuration_Str = "Duration_Str";
		public const string PLNbrOfElements = "NbrOfElements";
		public const string PLAuxTrackUmID = "AuxTrackUmID";
		public const string PLUmID = "UmID";
		public const string PLVarID = "VarID";
		public const string PLGUID = "GUID";

		public const string XTSerialNum = "XTSerialNum";

		public const string Comment = "Comment";
		public const string CommentBackColor = "CommentBackColor";
		public const string CommentForeColor = "CommentForeColor";
		
		public const string GroupName = "GroupName";
		public const string GroupDuration = "GroupDuration";
		/// <summary>
		/// Holds the text Unknown rather than an element or attribute name.
		/// </summary>
		public const string GroupDurationUnknown = "Unknown";
		public const string GroupBackColor = "GroupBackColor";
		public const string GroupForeColor = "GroupForeColor";

		public const string ElementIN = "ElementIN";
		public const string ElementOUT = "ElementOUT";
		public const string Position = "Position";
		public const string UmID = "UmID";
		public const string VarID = "VarID";
		public const string PLIName = "Name";

		public const string TCTrack = "TCTrack";

		public const string VideoTcIn = "VideoTcIn";
		public const string VideoTcDuration	= "VideoTcDuration";
		public const string VideoEffectType	= "VideoEffectType";
		public const string VideoEffectDuration = "VideoEffectDuration";
		/// <summary>
		/// Each _Str constant is a separate name paired with its base constant, as VideoTcIn_Str is
		/// with VideoTcIn.
		/// </summary>
		public const string VideoTcIn_Str = "VideoTcIn_Str";
		public const string VideoTcDuration_Str = "VideoTcDuration_Str";
		public const string VideoEffectType_Str = "VideoEffectType_Str";
		public const string VideoEffectDuration_Str = "VideoEffectDuration_Str";

		public const string AudioType = "AudioType";
		public const string AudioTcIn = "AudioTcIn";
		public const string AudioTcDuration	= "AudioTcDuration";
		public const string AudioEffectType	= "AudioEffectType";
		public const string AudioEffectDuration = "AudioEffectDuration";
		public const string AudioType_Str = "AudioType_Str";
		public const string AudioTcIn_Str = "AudioTcIn_Str";
		public const string AudioTcDuration_Str = "AudioTcDuration_Str";
		public const string AudioEffectType_Str = "AudioEffectType_Str";
		public const string AudioEffectDuration_Str = "AudioEffectDuration_Str";

		public const string StillMode = "StillMode";
		public const string StillModeDuration = "StillModeDuration";
		public const string StartMode = "StartMode";
		public const string StartModeParam = "StartModeParam";
		public const string SpeedN = "SpeedN";
		public const string SpeedD = "SpeedD";

		public const string Tag = "Tag";
		public const string TagCommand = "Command";
		public const string TagCommand_Str = "Command_Str";
		public const string TagTcOffset = "TcOffset";
		public const string TagTC_Str = "TagTC_Str";
		public const string TagParam = "Param";

		public const string Keywords = "Keywords";
		public const string Keyword = "Keyword";
		public const string KeywordValue = "Value";
		public const string KeywordType = "Type";
	}

	/// <summary>
	/// Four GPI settings for an end cue: two byte fields for the GPI number and type, and two
	/// 16-bit durations whose unit is not defined here.
	/// </summary>
	public struct EndCueConfig
	{
		public byte GpiNum;
		public byte GpiType;   
		public short Duration;
		public short PulseDuration;
	}

}
