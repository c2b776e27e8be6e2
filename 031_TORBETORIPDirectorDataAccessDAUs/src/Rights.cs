/*
 * Holds one user's permission set as byte bitmasks, mostly in All/Group/User triplets per kind of
 * object, plus boolean flags, numeric limits and two mode values, and answers permission queries
 * against them. HasRight tests the bit for an element and action only at the requested level.
 * CanDo also accepts the bit from a wider level, so a User query passes when the User, Group or
 * All mask has it. SetCanDo only ORs bits into masks and never clears them, and simpleOr builds a
 * new object merging two rights sets. HasRight, CanDo and SetCanDo log any exception and then
 * return false.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
	/// <summary>
	/// Implements IDARights. The masks can be read from outside but change only through the
	/// constructors, SetCanDo, or a new object built by simpleOr. Most booleans and the numeric
	/// limits have public setters, so they can be changed directly.
	/// </summary>
	internal class Rights : IDARights
	{
		#region Contructors
		/// <summary>
		/// Builds an empty rights set: every mask is zero and every boolean is false, except
		/// CanUseEndCue and ForceDeleteClipEvenInPlaylist_Timeline. Masks not listed below
		/// (Timeline, Edit, KeyWord, Dico, Target, Braveren, CE, ToolBar, RestoreXt) and the
		/// unlisted booleans keep the C# defaults of 0 and false, which gives the same result.
		/// simpleOr starts from this constructor but reassigns every field, so these defaults never
		/// reach a merge result.
		/// </summary>
		public Rights()
		{
			// With zero masks, HasRight and CanDo answer false for every mask-based check until
			// bits are added with SetCanDo or a merge.
			this.m_AssetItemAll = 0;
			this.m_AssetItemGroup = 0;
			this.m_AssetItemUser = 0;
			this.m_PlayListAll = 0;
			this.m_PlayListGroup = 0;
			this.m_PlayListUser = 0;
			this.m_CanImportPlaylist = false;
			this.m_BinAll = 0;
			this.m_BinGroup = 0;
			this.m_BinUser = 0;
			this.m_ProductionAll = 0;
			this.m_ProductionGroup = 0;
			this.m_ProductionUser = 0;
			this.m_ABRollUser = 0;
			this.m_LogsheetAll = 0;
			this.m_LogsheetGroup = 0;
			this.m_LogsheetUser = 0;
			this.m_LogAll = 0;
			this.m_LogGroup = 0;
			this.m_LogUser = 0;
			this.m_ConsoleRights = 0;
			this.m_ViewAllRec = false;
			this.m_ViewAllPlay = false;
			this.m_ContAllRec = false;
			this.m_ContAllPlay = false;
			this.m_ViewAllIngestRec = false;
			// Default limits: MaxBrowse 2, MaxClip 100, MaxClipDuration 300 and SecondTransfert
			// 300. No method in this class checks these values; callers read them through the
			// properties.
			this.m_MaxBrowse = 2;
			this.m_MaxClip = 100;
			this.m_MaxClipDuration = 300;
			this.m_SecondTransfert = 300;
			this.m_LayoutAll = 0;
			this.m_LayoutGroup = 0;
			this.m_LayoutUser = 0;
			this.m_UseLocalChannels = false;
			this.m_CanGrabToFile = false;
			this.m_CanCreateLightAsset = false;
			// Both modes start as CIPRemoteConstants.Mode.IPMODE. Like the limits, they are not
			// combined by simpleOr but copied from its argument.
			this.m_ClipMode = CIPRemoteConstants.Mode.IPMODE;
			this.m_ChannelMode = CIPRemoteConstants.Mode.IPMODE;
			// These two flags start true, unlike the other booleans. simpleOr combines them with
			// AND, so a merged set keeps them only when both inputs have them set.
			this.m_CanUseEndCue = true;
			this.m_ForceDeleteClipEvenInPlaylist_Timeline = true;
		}

		/// <summary>
		/// Assigns every field from a positional parameter. Most parameters are bytes of the same
		/// type, so the compiler cannot catch two swapped arguments. Callers must follow this exact
		/// signature order, which differs from both the field order and the assignment order below.
		/// Values are stored as given, with no range or consistency check; for example, a User mask
		/// may hold bits that its Group and All masks lack.
		/// </summary>
		public Rights(
			byte _AssetItemAll, byte _AssetItemGroup, byte _AssetItemUser, byte _PlayListAll, byte _PlayListGroup, byte _PlayListUser,
			byte _BinAll, byte _BinGroup, byte _BinUser, byte _LogsheetAll, byte _LogsheetGroup, byte _LogsheetUser,
			byte _LogAll, byte _LogGroup, byte _LogUser,
			byte _ConsoleRights, bool _ViewAllRec, bool _ViewAllPlay, bool _ContAllRec, bool _ContAllPlay,
			byte _KeyWord, byte _KeyWordGridAll, byte _KeyWordGridGroup, byte _KeyWordGridUser,
			byte _DicoAll, byte _DicoGroup, byte _DicoUser, byte _TargetAll, byte _TargetGroup, byte _TargetUser,
			byte _BraverenAll, byte _BraverenGroup, byte _BraverenUser, byte _CEAll, byte _CEGroup, byte _CEUser,
			byte _MaxBrowse, int _MaxClip, int _SecondTransfert, int _MaxClipDuration, bool _UseLocalChannels,
			byte _LayoutAll, byte _LayoutGroup, byte _LayoutUser,
			byte _ToolBarAll, byte _ToolBarGroup, byte _ToolBarUser,
			bool _CanImportPlaylist, bool _CanGrabToFile, 
			bool _CanChangeProfile, bool _CanManageProfile,
			CIPRemoteConstants.Mode _ClipMode, CIPRemoteConstants.Mode _ChannelMode, 
			byte _TimelineAll, byte _TimelineGroup, byte _TimelineUser, byte _EditAll, byte _EditGroup, byte _EditUser,
			bool _CanImportEdit,
			byte _RestoreXtAl, byte _RestoreXtGroup, bool _CanDeleteFile,
			bool _CanViewMediaMgmtViews, bool _ViewAllIngestRec, bool _CanConfigureRemoteManager, bool _CanConfigureAllServers, bool _CanUseEndCue, bool _ForceDeleteClipEvenInPlaylist_Timeline,
			byte _ABRollUser,
			bool _CanCreateLightAsset,
			byte _ProductionAll, byte _ProductionGroup, byte _ProductionUser)
		{
			// Any exception raised while assigning is logged under m_LogType and swallowed, so no
			// exception leaves this constructor from this block.
			try
			{
				this.m_AssetItemAll = _AssetItemAll;
				this.m_AssetItemGroup = _AssetItemGroup;
				this.m_AssetItemUser = _AssetItemUser;
				this.m_PlayListAll = _PlayListAll;
				this.m_PlayListGroup = _PlayListGroup;
				this.m_PlayListUser = _PlayListUser;
				this.m_CanImportPlaylist = _CanImportPlaylist;
				// The assignments run in a different order from the parameter list. Each field is
				// assigned exactly once, so the order has no effect on the result.
				this.m_TimelineAll = _TimelineAll;
				this.m_TimelineGroup = _TimelineGroup;
				this.m_TimelineUser = _TimelineUser;
				this.m_EditAll = _EditAll;
				this.m_EditGroup = _EditGroup;
				this.m_EditUser = _EditUser;
				this.m_CanImportEdit = _CanImportEdit;
				this.m_BinAll = _BinAll;
				this.m_BinGroup = _BinGroup;
				this.m_BinUser = _BinUser;
				this.m_ProductionAll = _ProductionAll;
				this.m_ProductionGroup = _ProductionGroup;
				this.m_ProductionUser = _ProductionUser;
				this.m_ABRollUser = _ABRollUser;
				this.m_LogsheetAll = _LogsheetAll;
				this.m_LogsheetGroup = _LogsheetGroup;
				this.m_LogsheetUser = _LogsheetUser;
				this.m_LogAll = _LogAll;
				this.m_LogGroup = _LogGroup;
				this.m_LogUser = _LogUser;
				this.m_ConsoleRights = _ConsoleRights;
				this.m_ViewAllRec = _ViewAllRec;
				this.m_ViewAllPlay = _ViewAllPlay;
				this.m_ContAllRec = _ContAllRec;
				this.m_ContAllPlay = _ContAllPlay;
				this.m_ViewAllIngestRec = _ViewAllIngestRec;
				// m_KeyWord is a single mask with no level variants. The KeyWordGrid, Dico,
				// Target, Braveren and CE groups each come as All, Group and User masks.
				this.m_KeyWord = _KeyWord;
				this.m_KeyWordGridAll = _KeyWordGridAll;
				this.m_KeyWordGridGroup = _KeyWordGridGroup;
				this.m_KeyWordGridUser = _KeyWordGridUser;
				this.m_DicoAll = _DicoAll;
				this.m_DicoGroup = _DicoGroup;
				this.m_DicoUser = _DicoUser;
				this.m_TargetAll = _TargetAll;
				this.m_TargetGroup = _TargetGroup;
				this.m_TargetUser = _TargetUser;
				this.m_BraverenAll = _BraverenAll;
				this.m_BraverenGroup = _BraverenGroup;
				this.m_BraverenUser = _BraverenUser;
				this.m_CEAll = _CEAll;
				this.m_CEGroup = _CEGroup;
				this.m_CEUser = _CEUser;
				// The limits are stored unchecked, so zero, negative or very large ints and any
				// byte for MaxBrowse are kept as passed.
				this.m_MaxBrowse = _MaxBrowse;
				this.m_MaxClip = _MaxClip;
				this.m_SecondTransfert = _SecondTransfert;
				this.m_MaxClipDuration = _MaxClipDuration;
				this.m_UseLocalChannels = _UseLocalChannels;
				this.m_LayoutAll = _LayoutAll;
				this.m_LayoutGroup = _LayoutGroup;
				this.m_LayoutUser = _LayoutUser;
				this.m_ToolBarAll = _ToolBarAll;
				this.m_ToolBarGroup = _ToolBarGroup;
				this.m_ToolBarUser = _ToolBarUser;
				this.m_CanGrabToFile = _CanGrabToFile;
				this.m_CanChangeProfile = _CanChangeProfile;
				this.m_CanManageProfile = _CanManageProfile;
				// The modes are taken directly from the caller. No query in this class reads them.
				this.m_ClipMode = _ClipMode;
				this.m_ChannelMode = _ChannelMode;
				// The parameter _RestoreXtAl feeds m_RestoreXtAll. RestoreXt has only All and
				// Group masks, so there is no User value to pass.
				this.m_RestoreXtAll = _RestoreXtAl;
				this.m_RestoreXtGroup = _RestoreXtGroup;
				this.m_CanDeleteFile = _CanDeleteFile;
				this.m_CanCreateLightAsset = _CanCreateLightAsset;
				this.m_CanViewMediaMgmtViews = _CanViewMediaMgmtViews;
				this.m_CanConfigureRemoteManager = _CanConfigureRemoteManager;
				this.m_CanConfigureAllServers = _CanConfigureAllServers;
				this.m_CanUseEndCue = _CanUseEndCue;
				this.m_ForceDeleteClipEvenInPlaylist_Timeline = _ForceDeleteClipEvenInPlaylist_Timeline;
			}
			catch (Exception _e)
			{
                // m_LogType is usable here because field initializers run before the constructor
                // body.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
		   }
		}

		#endregion

		#region Attributes
		/// <summary>
		/// The log category passed to every AddException call in this class.
		/// </summary>
		private string m_LogType = "UserManager";
		/// <summary>
		/// Each kind of object has All, Group and User masks that share one bit layout per action.
		/// One action bit is tested in whichever mask matches the requested DARightLevel.
		/// </summary>
		private byte m_AssetItemAll;
		private byte m_AssetItemGroup;
		private byte m_AssetItemUser;
		private byte m_PlayListAll;
		private byte m_PlayListGroup;
		private byte m_PlayListUser;
		private byte m_TimelineAll;
		private byte m_TimelineGroup;
		private byte m_TimelineUser;
		private byte m_EditAll;
		private byte m_EditGroup;
		private byte m_EditUser;
		/// <summary>
		/// Boolean exposed by the CanUseEndCue property. HasRight and CanDo answer UseEndCue
		/// queries from a bit in m_ABRollUser instead, so the property and the query are stored
		/// separately and can differ.
		/// </summary>
		private bool m_CanUseEndCue;
		private bool m_CanImportPlaylist;
		private bool m_CanImportEdit;
		private byte m_BinAll;
		private byte m_BinGroup;
		private byte m_BinUser;
		private byte m_ProductionAll;
		private byte m_ProductionGroup;
		private byte m_ProductionUser;
		/// <summary>
		/// A single user-level mask with no All or Group partner. Its bits are the DAParameter
		/// values UseEndCue and AutomaticStartClip themselves.
		/// </summary>
		private byte m_ABRollUser;
		private byte m_LogsheetAll;
		private byte m_LogsheetGroup;
		private byte m_LogsheetUser;
		private byte m_LogAll;
		private byte m_LogGroup;
		private byte m_LogUser;
		/// <summary>
		/// Bits 1, 2 and 4 are read both by the CanUseConsole* properties and by the eConsole query
		/// branches. One bit therefore answers two differently named questions; for example, bit 2
		/// is both CanUseConsoleConfig and CanModifyLayout.
		/// </summary>
		private byte m_ConsoleRights;
		private bool m_ViewAllRec;
		private bool m_ViewAllPlay;
		private bool m_ContAllRec;
		private bool m_ContAllPlay;
		private bool m_ViewAllIngestRec;
		private byte m_KeyWord;			//			->	1 keyword rights (view, view__Pco, edit)
		private byte m_KeyWordGridAll;	// All keywords	->	1 rights
		private byte m_KeyWordGridGroup;// Group keywords	->	1 rights
		private byte m_KeyWordGridUser;	// User keywords	->	1 rights
		private byte m_DicoAll;
		private byte m_DicoGroup;
		private byte m_DicoUser;		// keyword/value	->	1 rights
		private byte m_TargetAll;
		private byte m_TargetGroup;
		private byte m_TargetUser;		// export for editing	->	1 rights
		/// <summary>
		/// The Braveren and CE masks are stored, exposed by properties and merged by simpleOr. No
		/// HasRight, CanDo or SetCanDo branch reads or writes them.
		/// </summary>
		private byte m_BraverenAll;
		private byte m_BraverenGroup;
		private byte m_BraverenUser;		// BraverenExport
		private byte m_CEAll;			// All view	->	1 rights
		private byte m_CEGroup;			// Group view	->	1 rights
		private byte m_CEUser;			// User view	->	1 rights
		/// <summary>
		/// These limits are plain values, not bitmasks. No query here tests them, and simpleOr
		/// takes them from its argument alone.
		/// </summary>
		private byte m_MaxBrowse;
		private int m_MaxClip;
		private int m_SecondTransfert;
		private int m_MaxClipDuration;	// in sec
		private bool m_UseLocalChannels;
		private byte m_LayoutAll;		// All profile	->	1 rights
		private byte m_LayoutGroup;		// Group profile	->	1 rights
		private byte m_LayoutUser;		// User profile	->	1 rights
		private byte m_ToolBarAll;		// All ToolBars	->	1 rights
		private byte m_ToolBarGroup;	// Group ToolBars	->	1 rights
		private byte m_ToolBarUser;		// User ToolBars	->	1 rights
		private bool m_CanGrabToFile;
		private bool m_CanChangeProfile;
		private bool m_CanManageProfile;
		/// <summary>
		/// Modes for clips and channels. simpleOr takes both from its argument.
		/// </summary>
		private CIPRemoteConstants.Mode m_ClipMode;
		private CIPRemoteConstants.Mode m_ChannelMode;
		/// <summary>
		/// RestoreXt has only All and Group masks, so an eRestoreXt query at eUser level finds no
		/// case and returns false.
		/// </summary>
		private byte m_RestoreXtAll;
		private byte m_RestoreXtGroup;
		private bool m_CanDeleteFile;
		private bool m_CanCreateLightAsset;
		private bool m_CanViewMediaMgmtViews;
		private bool m_CanConfigureRemoteManager;
		private bool m_CanConfigureAllServers;
		private bool m_ForceDeleteClipEvenInPlaylist_Timeline;
		#endregion

		#region GetMethods
		/// <summary>
		/// True when bit 1 of m_ConsoleRights is set. For m_ConsoleRights 5 (bits 1 and 4), this
		/// property is true, CanUseConsoleConfig false and CanUseConsoleDatabase true.
		/// </summary>
		public bool CanUseConsoleVersion
		{
			get
			{
				return ((this.m_ConsoleRights & (byte)1) == (byte)1);
			}
		}
		/// <summary>
		/// Tests bit 2, the same bit the eConsole CanModifyLayout branches read.
		/// </summary>
		public bool CanUseConsoleConfig
		{
			get
			{
				return ((this.m_ConsoleRights & (byte)2) == (byte)2);
			}
		}
		/// <summary>
		/// Tests bit 4, the same bit the eConsole CanViewAllCatalogues branches read.
		/// </summary>
		public bool CanUseConsoleDatabase
		{
			get
			{
				return ((this.m_ConsoleRights & (byte)4) == (byte)4);
			}
		}

		/// <summary>
		/// Mask properties are get-only. Bits are added with SetCanDo; removing a bit needs a new
		/// object built by a constructor.
		/// </summary>
		public byte AssetItemAll { get { return this.m_AssetItemAll; } }
		public byte AssetItemGroup { get { return this.m_AssetItemGroup; } }
		public byte AssetItemUser { get { return this.m_AssetItemUser; } }
		public byte PlayListAll { get { return this.m_PlayListAll; } }
		public byte PlayListGroup { get { return this.m_PlayListGroup; } }
		public byte PlayListUser { get { return this.m_PlayListUser; } }
		/// <summary>
		/// Boolean flags like this one have setters. SetCanDo cannot reach them, because it writes
		/// only to masks.
		/// </summary>
		public bool CanImportPlaylist { get { return this.m_CanImportPlaylist; } set { this.m_CanImportPlaylist = value; } }
		public byte TimelineAll { get { return this.m_TimelineAll; } }
		public byte TimelineGroup { get { return this.m_TimelineGroup; } }
		public byte TimelineUser { get { return this.m_TimelineUser; } }
		public byte EditAll { get { return this.m_EditAll; } }
		public byte EditGroup { get { return this.m_EditGroup; } }
		public byte EditUser { get { return this.m_EditUser; } }
		public bool CanImportEdit { get { return this.m_CanImportEdit; } set { this.m_CanImportEdit = value; } }
		public byte BinAll { get { return this.m_BinAll; } }
		public byte BinGroup { get { return this.m_BinGroup; } }
		public byte BinUser { get { return this.m_BinUser; } }
		public byte ProductionUser { get { return this.m_ProductionUser; } }
		public byte ProductionAll { get { return this.m_ProductionAll; } }
		public byte ProductionGroup { get { return this.m_ProductionGroup; } }
		public byte ABRollUser { get { return this.m_ABRollUser; } }
		public byte LogsheetAll { get { return this.m_LogsheetAll; } }
		public byte LogsheetGroup { get { return this.m_LogsheetGroup; } }
		public byte LogsheetUser { get { return this.m_LogsheetUser; } }
		public byte LogAll { get { return this.m_LogAll; } }
		public byte LogGroup { get { return this.m_LogGroup; } }
		public byte LogUser { get { return this.m_LogUser; } }
		/// <summary>
		/// Exposes the raw console mask. The three CanUseConsole* properties above decode its bits
		/// 1, 2 and 4.
		/// </summary>
		public byte ConsoleRights { get { return this.m_ConsoleRights; } }
		public bool ViewAllIngestRec { get { return this.m_ViewAllIngestRec; } set { this.m_ViewAllIngestRec = value; } }
		public bool ViewAllRec { get { return this.m_ViewAllRec; } set { this.m_ViewAllRec = value; } }
		public bool ViewAllPlay { get { return this.m_ViewAllPlay; } set { this.m_ViewAllPlay = value; } }
		public bool ContAllRec { get { return this.m_ContAllRec; } set { this.m_ContAllRec = value; } }
		public bool ContAllPlay { get { return this.m_ContAllPlay; } set { this.m_ContAllPlay = value; } }
		public byte KeyWord { get { return this.m_KeyWord; } }
		public byte KeyWordGridAll { get { return this.m_KeyWordGridAll; } }
		public byte KeyWordGridGroup { get { return this.m_KeyWordGridGroup; } }
		public byte KeyWordGridUser { get { return this.m_KeyWordGridUser; } }
		public byte DicoAll { get { return this.m_DicoAll; } }
		public byte DicoGroup { get { return this.m_DicoGroup; } }
		public byte DicoUser { get { return this.m_DicoUser; } }
		public byte TargetAll { get { return this.m_TargetAll; } }
		public byte TargetGroup { get { return this.m_TargetGroup; } }
		public byte TargetUser { get { return this.m_TargetUser; } }
		public byte BraverenAll { get { return this.m_BraverenAll; } }
		public byte BraverenGroup { get { return this.m_BraverenGroup; } }
		public byte BraverenUser { get { return this.m_BraverenUser; } }
		public byte CEAll { get { return m_CEAll; } }
		public byte CEGroup { get { return this.m_CEGroup; } }
		public byte CEUser { get { return this.m_CEUser; } }
		public bool UseLocalChannels { get { return this.m_UseLocalChannels; } set { this.m_UseLocalChannels = value; } }
		public byte LayoutAll { get { return this.m_LayoutAll; } }
		public byte LayoutGroup { get { return this.m_LayoutGroup; } }
		public byte LayoutUser { get { return this.m_LayoutUser; } }
		public byte ToolBarAll { get { return this.m_ToolBarAll; } }
		public byte ToolBarGroup { get { return this.m_ToolBarGroup; } }
		public byte ToolBarUser { get { return this.m_ToolBarUser; } }
		public bool CanChangeProfile { get { return this.m_CanChangeProfile; } set { this.m_CanChangeProfile = value; } }
		public bool CanManageProfile { get { return this.m_CanManageProfile; } set { this.m_CanManageProfile = value; } }
		public byte RestoreXtAll { get { return this.m_RestoreXtAll; } }
		public byte RestoreXtGroup { get { return this.m_RestoreXtGroup; } }
		public bool CanDeleteFile { get { return this.m_CanDeleteFile; } set { this.m_CanDeleteFile = value; } }
		public bool CanCreateLightAsset { get { return this.m_CanCreateLightAsset; } set { this.m_CanCreateLightAsset = value; } }
		public bool CanViewMediaMgmtViews { get { return this.m_CanViewMediaMgmtViews; } set { this.m_CanViewMediaMgmtViews = value; } }
		public bool CanConfigureRemoteManager { get { return this.m_CanConfigureRemoteManager; } set { this.m_CanConfigureRemoteManager = value; } }
		public bool CanConfigureAllServers { get { return this.m_CanConfigureAllServers; } set { this.m_CanConfigureAllServers = value; } }
		/// <summary>
		/// The setters accept any value. Nothing in this class limits or validates these numbers.
		/// </summary>
		public byte MaxBrowse { get { return this.m_MaxBrowse; } set { this.m_MaxBrowse = value; } }
		public int MaxClip { get { return this.m_MaxClip; } set { this.m_MaxClip = value; } }
		public int SecondTransfert { get { return this.m_SecondTransfert; } set { this.m_SecondTransfert = value; } }
		public int MaxClipDuration { get { return this.m_MaxClipDuration; } set { this.m_MaxClipDuration = value; } }
		/// <summary>
		/// The modes are settable directly and are otherwise changed only by the constructors or
		/// simpleOr.
		/// </summary>
		public CIPRemoteConstants.Mode ClipMode { get { return this.m_ClipMode; } set { this.m_ClipMode = value; } }
		public CIPRemoteConstants.Mode ChannelMode { get { return this.m_ChannelMode; } set { this.m_ChannelMode = value; } }
		public bool CanGrabToFile { get { return this.m_CanGrabToFile; } set { this.m_CanGrabToFile = value; } }
		public bool CanUseEndCue { get { return this.m_CanUseEndCue; } set { this.m_CanUseEndCue = value; } }
		public bool ForceDeleteClipEvenInPlaylist_Timeline { get { return this.m_ForceDeleteClipEvenInPlaylist_Timeline; } set { this.m_ForceDeleteClipEvenInPlaylist_Timeline = value; } }

		#endregion
		
		#region Methods
		
		/// <summary>
		/// Answers whether the mask for exactly _level has the bit for _elem and _Action, with no
		/// fallback to wider levels (CanDo adds that). For example, with BinAll 4 and BinUser 0,
		/// HasRight(eBins, 4, eUser) is false and HasRight(eBins, 4, eAll) is true. Some actions
		/// ignore _level and always read the User mask or a boolean. Any element, action or level
		/// with no matching case, and any exception, yields false.
		/// </summary>
		public bool HasRight(DAElements _elem, byte _Action, DARightLevel _level)
		{
	       try
	       {
		       // Case labels in each action switch must be distinct constants. A DAParameter value
		       // used as a label therefore cannot equal a numeric literal in the same switch, and
		       // a colliding new label will not compile.
		       switch ( _elem )
		       {
			       // The action value itself is the bit tested in m_ABRollUser. Any other action
			       // breaks out and the method returns false.
			       case DAElements.eEditPlayMode:
				       switch ( _Action )
				       {
					       case (byte)(DAParameter.UseEndCue):
						       return ((this.m_ABRollUser & (byte)DAParameter.UseEndCue) == (byte)DAParameter.UseEndCue);
					       case (byte)(DAParameter.AutomaticStartClip):
						       return ((this.m_ABRollUser & (byte)DAParameter.AutomaticStartClip) == (byte)DAParameter.AutomaticStartClip);
					       default:
						       break;
				       }
				       break;

				   // Bins: CanKeepLock reads BinUser bit 1 whatever the level. Actions 2, 4, 8 and
				   // 16 read that same bit in the mask chosen by _level.
				   case DAElements.eBins:
				   		switch( _Action )
				   		{
				   		    case (byte)DAParameter.CanKeepLock:   
				   				// Bit 1 of BinUser decides CanKeepLock for every level, so passing
				   				// eAll or eGroup still reads the User mask.
				   				return  ((this.m_BinUser & 1)==1);			    
				   		    case 4:
				   				// A _level outside eAll, eGroup and eUser matches no case, breaks,
				   				// and the method ends by returning false.
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_BinAll & 4)==4);
				   					case DARightLevel.eGroup:
				   						return ((this.m_BinGroup & 4)==4);
				   					case DARightLevel.eUser:
				   						return ((this.m_BinUser & 4)==4);
				   				}
				   				break;
				       
				       case 2:	
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_BinAll & 2)==2);
				   					case DARightLevel.eGroup:
				   						return ((this.m_BinGroup & 2)==2);
				   					case DARightLevel.eUser:
				   						return ((this.m_BinUser & 2)==2);
				   				}
				   				break;
				   				
				   		    case 8:	
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_BinAll & 8)==8);
				   					case DARightLevel.eGroup:
				   						return ((this.m_BinGroup & 8)==8);
				   					case DARightLevel.eUser:
				   						return ((this.m_BinUser & 8)==8);
				   				}
				   				break;        
				   				
				   		    case 16: 
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_BinAll & 16)==16);
				   					case DARightLevel.eGroup:
				   						return ((this.m_BinGroup & 16)==16);
				   					case DARightLevel.eUser:
				   						return ((this.m_BinUser & 16)==16);
				   				}
				   				break;		   
				   		}
				   		break;		   
			   
				   // Production: ToInsertInLogSheet and CanKeepLock use their own DAParameter
				   // value as the mask on ProductionUser. CanDo tests the literal bits 32 and 1
				   // for the same two actions. Actions 2, 4, 8 and 16 are switched by level.
				   case DAElements.eProduction:
				   		switch( _Action )
				   		{
				   		    case (byte)DAParameter.ToInsertInLogSheet:   
				   				return  ((this.m_ProductionUser & (byte)DAParameter.ToInsertInLogSheet)==(byte)DAParameter.ToInsertInLogSheet);				    
				   		    case (byte)DAParameter.CanKeepLock:   
				   				return  ((this.m_ProductionUser & (byte)DAParameter.CanKeepLock)==(byte)DAParameter.CanKeepLock);			    
				   		    case 4:
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_ProductionAll & 4)==4);
				   					case DARightLevel.eGroup:
				   						return ((this.m_ProductionGroup & 4)==4);
				   					case DARightLevel.eUser:
				   						return ((this.m_ProductionUser & 4)==4);
				   				}
				   				break;
				       
				       case 2:	
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_ProductionAll & 2)==2);
				   					case DARightLevel.eGroup:
				   						return ((this.m_ProductionGroup & 2)==2);
				   					case DARightLevel.eUser:
				   						return ((this.m_ProductionUser & 2)==2);
				   				}
				   				break;
				   				
				   		    case 8:	
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_ProductionAll & 8)==8);
				   					case DARightLevel.eGroup:
				   						return ((this.m_ProductionGroup & 8)==8);
				   					case DARightLevel.eUser:
				   						return ((this.m_ProductionUser & 8)==8);
				   				}
				   				break;        
				   				
				   		    case 16: 
				   				switch(_level)
				   				{
				   				    case DARightLevel.eAll:
				   						return ((this.m_ProductionAll & 16)==16);
				   					case DARightLevel.eGroup:
				   						return ((this.m_ProductionGroup & 16)==16);
				   					case DARightLevel.eUser:
				   						return ((this.m_ProductionUser & 16)==16);
				   				}
				   				break;		   
				   		}
				   		break;		
		   
	       // Items: bits 2, 4, 16 and 128 are tested by level. Three named actions map to fixed
	       // bits: AccessClipContent to 8, AccessSoundTracks to 32 and AccessAudio4TC to 64.
	       case DAElements.eItems:
	       		switch( _Action )
	       		{
	       		    
	       		    case 16:
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 16)==16);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 16)==16);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 16)==16);
	       				}
	       				break;
	       
	       		    // CanKeepLock ignores _level and reads AssetItemUser bit 1.
	       		    case (byte)DAParameter.CanKeepLock:
	   					return ((this.m_AssetItemUser & 1)==1);
	       
	       
	       		    case 4:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 4)==4);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 4)==4);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 4)==4);
	       				}
	       				break;
	       				
	       		    case 2:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 2)==2);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 2)==2);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 2)==2);
	       				}
	       				break;        
	       				
	       		    case 128: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 128)==128);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 128)==128);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 128)==128);
	       				}
	       				break;		   
	       
	       		    // The case label is the DAParameter value, but the bit tested is the literal
	       		    // 8, so changing the enum value does not move the stored bit.
	       		    case (byte)DAParameter.AccessClipContent: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 8)==8);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 8)==8);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 8)==8);
	       				}
	       				break;		   
	       
	       		    case (byte)DAParameter.AccessSoundTracks: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 32)==32);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 32)==32);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 32)==32);
	       				}
	       				break;		        
	       
	       		    case (byte)DAParameter.AccessAudio4TC:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_AssetItemAll & 64)==64);
	       					case DARightLevel.eGroup:
	       						return ((this.m_AssetItemGroup & 64)==64);
	       					case DARightLevel.eUser:
	       						return ((this.m_AssetItemUser & 64)==64);
	       				}
	       				break;        
	       		}
	       		break;				
		       
	       	// Playlists: CanKeepLock reads PlayListUser bit 1 at any level. Actions 2, 4, 8, 16
	       	// and 128 and Come_Back are tested in the level's mask.
	       	case DAElements.ePlaylists:
	       		switch( _Action )
	       		{
	       		    case (byte)DAParameter.CanKeepLock:   
	       				return  ((this.m_PlayListUser & 1)==1);			    
	       		    case 4:
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 4)==4);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 4)==4);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 4)==4);
	       				}
	       				break;
	       
	       		    case 2:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 2)==2);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 2)==2);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 2)==2);
	       				}
	       				break;
	       				
	       		    case 8:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 8)==8);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 8)==8);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 8)==8);
	       				}
	       				break;        
	       				
	       		    case 16: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 16)==16);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 16)==16);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 16)==16);
	       				}
	       				break;		   
	       
	       		    case 128: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 128)==128);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 128)==128);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 128)==128);
	       				}
	       				break;		   
	       
	       		    // Come_Back reads bit 32 of the mask for _level.
	       		    case (byte)DAParameter.Come_Back: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_PlayListAll & 32)==32);
	       					case DARightLevel.eGroup:
	       						return ((this.m_PlayListGroup & 32)==32);
	       					case DARightLevel.eUser:
	       						return ((this.m_PlayListUser & 32)==32);
	       				}
	       				break;		        
	       		}
	       		break;	
		       
	       // Timeline: CanKeepLock reads TimelineUser bit 1. Actions 2, 4, 16 and 32 are tested by
	       // level. Action 8 has no case here and returns false.
	       case DAElements.eTimeline:
	       		switch( _Action )
	       		{
	       		    case (byte)DAParameter.CanKeepLock:   
	       				return  ((this.m_TimelineUser & 1)==1);			    
	       		    case 4:
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_TimelineAll & 4)==4);
	       					case DARightLevel.eGroup:
	       						return ((this.m_TimelineGroup & 4)==4);
	       					case DARightLevel.eUser:
	       						return ((this.m_TimelineUser & 4)==4);
	       				}
	       				break;
	       
	       		    case 2:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_TimelineAll & 2)==2);
	       					case DARightLevel.eGroup:
	       						return ((this.m_TimelineGroup & 2)==2);
	       					case DARightLevel.eUser:
	       						return ((this.m_TimelineUser & 2)==2);
	       				}
	       				break;
	       				
	       		    case 16:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_TimelineAll & 16)==16);
	       					case DARightLevel.eGroup:
	       						return ((this.m_TimelineGroup & 16)==16);
	       					case DARightLevel.eUser:
	       						return ((this.m_TimelineUser & 16)==16);
	       				}
	       				break;        
	       				
	       		    case 32: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_TimelineAll & 32)==32);
	       					case DARightLevel.eGroup:
	       						return ((this.m_TimelineGroup & 32)==32);
	       					case DARightLevel.eUser:
	       						return ((this.m_TimelineUser & 32)==32);
	       				}
	       				break;		   
	       		}
	       		break;	

	       // Editions: Inheritance and CanKeepLock read only EditUser. Actions 2, 4, 8, 16 and 64
	       // are tested by level.
	       case DAElements.eEditions:
	       		switch( _Action )
	       		{
	       		    // Inheritance reads EditUser bit 32 for every _level. The literal 32 is not a
	       		    // label in this switch, so an action byte of 32 reaches this case only when it
	       		    // equals Inheritance.
	       		    case (byte)DAParameter.Inheritance:   
	       				return  ((this.m_EditUser & 32)==32);			    
	       		    case (byte)DAParameter.CanKeepLock:   
	       				return  ((this.m_EditUser & 1)==1);			    
	       		    case 4:
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_EditAll & 4)==4);
	       					case DARightLevel.eGroup:
	       						return ((this.m_EditGroup & 4)==4);
	       					case DARightLevel.eUser:
	       						return ((this.m_EditUser & 4)==4);
	       				}
	       				break;
	       
	       		    case 2:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_EditAll & 2)==2);
	       					case DARightLevel.eGroup:
	       						return ((this.m_EditGroup & 2)==2);
	       					case DARightLevel.eUser:
	       						return ((this.m_EditUser & 2)==2);
	       				}
	       				break;
	       				
	       		    case 8:	
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_EditAll & 8)==8);
	       					case DARightLevel.eGroup:
	       						return ((this.m_EditGroup & 8)==8);
	       					case DARightLevel.eUser:
	       						return ((this.m_EditUser & 8)==8);
	       				}
	       				break;        
	       				
	       		    case 64: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_EditAll & 64)==64);
	       					case DARightLevel.eGroup:
	       						return ((this.m_EditGroup & 64)==64);
	       					case DARightLevel.eUser:
	       						return ((this.m_EditUser & 64)==64);
	       				}
	       				break;		   
	       
	       		    case 16: 
	       				switch(_level)
	       				{
	       				    case DARightLevel.eAll:
	       						return ((this.m_EditAll & 16)==16);
	       					case DARightLevel.eGroup:
	       						return ((this.m_EditGroup & 16)==16);
	       					case DARightLevel.eUser:
	       						return ((this.m_EditUser & 16)==16);
	       				}
	       				break;		        
	       		}
	       		break;		
		       
	       	   // Targeting: TargetedTransfer is tested on TargetUser alone. Actions 2, 4 and 8 are
	       	   // tested in the level's mask.
	       	   case DAElements.eTargeting:
	   		switch( _Action )
	   		{
	   		    
	   		    // The DAParameter value itself is used as the mask here. CanDo and SetCanDo use
	   		    // bit 1 for this action.
	   		    case (byte)DAParameter.TargetedTransfer:   
	   		    {
	   				return  ((this.m_TargetUser & (byte)DAParameter.TargetedTransfer)==((byte)DAParameter.TargetedTransfer));
				}
	   		    
	   		    case 4:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_TargetAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_TargetGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_TargetUser & 4)==4);	   					
	   				}
	   				break;
	   				
	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_TargetAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_TargetGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_TargetUser & 2)==2);
	   				}
	   				break;        
	   				
	   		    case 8: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_TargetAll & 8)==8);
	   					case DARightLevel.eGroup:
	   						return ((this.m_TargetGroup & 8)==8);
	   					case DARightLevel.eUser:
	   						return ((this.m_TargetUser & 8)==8);
	   				}
	   				break;		   
	   		}
	   		break;	
		       
	       	   // Layout: Colors and CanChangeTextColor read LayoutUser alone. Actions 2, 4, 16 and
	       	   // 32 are switched by level.
	       	   case DAElements.eLayout:
	   		switch( _Action )
	   		{
	   		    // Both named layout actions test their own DAParameter value on LayoutUser. CanDo
	   		    // and SetCanDo use bits 1 and 8 for them.
	   		    case (byte)DAParameter.Colors:   
	   				return  ((this.m_LayoutUser & (byte)DAParameter.Colors)==(byte)DAParameter.Colors);			    
	   		    case (byte)DAParameter.CanChangeTextColor: 
	   				return ((this.m_LayoutUser & (byte)DAParameter.CanChangeTextColor)==(byte)DAParameter.CanChangeTextColor);

	   		    case 4:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LayoutAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LayoutGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_LayoutUser & 4)==4);	   					
	   				}
	   				break;
	   				
	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LayoutAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LayoutGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_LayoutUser & 2)==2);
	   				}
	   				break;        
	   				
	   		    case 32: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LayoutAll & 32)==32);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LayoutGroup & 32)==32);
	   					case DARightLevel.eUser:
	   						return ((this.m_LayoutUser & 32)==32);
	   				}
	   				break;		   

	   		    case 16: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LayoutAll & 16)==16);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LayoutGroup & 16)==16);
	   					case DARightLevel.eUser:
	   						return ((this.m_LayoutUser & 16)==16);
	   				}
	   				break;		   
	   		}
	   		break;	
		       
	   // Profile toolbars: DeleteObjects reads ToolBarUser alone. Actions 2, 4, 16 and 32 are
	   // tested in the level's mask.
	   case DAElements.eProfileToolBar:
	   		switch( _Action )
	   		{
	   		    
	   		    // Uses the DeleteObjects value itself as the mask. CanDo and SetCanDo use bit 1.
	   		    case (byte)DAParameter.DeleteObjects:   
	   				return  ((this.m_ToolBarUser & (byte)DAParameter.DeleteObjects)==(byte)DAParameter.DeleteObjects);			    
	   		    case 4:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_ToolBarAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_ToolBarGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_ToolBarUser & 4)==4);	   					
	   				}
	   				break;
	   				
	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_ToolBarAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_ToolBarGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_ToolBarUser & 2)==2);
	   				}
	   				break;        
	   				
	   		    case 32: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_ToolBarAll & 32)==32);
	   					case DARightLevel.eGroup:
	   						return ((this.m_ToolBarGroup & 32)==32);
	   					case DARightLevel.eUser:
	   						return ((this.m_ToolBarUser & 32)==32);
	   				}
	   				break;		   

	   		    case 16: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_ToolBarAll & 16)==16);
	   					case DARightLevel.eGroup:
	   						return ((this.m_ToolBarGroup & 16)==16);
	   					case DARightLevel.eUser:
	   						return ((this.m_ToolBarUser & 16)==16);
	   				}
	   				break;		   
	   		}
	   		break;							

	   // These actions return boolean fields and ignore _level. SetCanDo has no eDelete case, so
	   // they change only through the constructor, simpleOr or the property setters.
	   case DAElements.eDelete:
		   switch ( _Action )
		   {
			   case (byte)(DAParameter.Delete):
				   return (this.m_CanDeleteFile);
			   case (byte)(DAParameter.ViewMediaMgmtViews):
				   return (this.m_CanViewMediaMgmtViews);
			   case (byte)(DAParameter.CanCreateLightAsset):
			   	   return (this.m_CanCreateLightAsset);
			   default:
				   break;
		   }
		   break;


	   // Log seasons use the Logsheet masks. CanKeepLock reads LogsheetUser bit 1. SeeAllLogs and
	   // actions 2, 32 and 64 are tested by level. Actions 16 and 8 are user-only.
	   case DAElements.eLogSeason:
	   		switch( _Action )
	   		{
	   		    case (byte)DAParameter.CanKeepLock:	
	   				return ((this.m_LogsheetUser & 1)==1);
	   		    
	   		    // SeeAllLogs reads bit 4 of the mask for _level.
	   		    case (byte)DAParameter.SeeAllLogs:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogsheetAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogsheetGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogsheetUser & 4)==4);
	   				}
	   				break;
	   				
	   		    // Actions 16 and 8 have no level switch and read LogsheetUser whatever _level is.
	   		    // LogsheetAll and LogsheetGroup bits 16 and 8 are neither read nor set anywhere in
	   		    // this class.
	   		    case 16:	
	   				return ((this.m_LogsheetUser & 16)==16);        
	   				
	   		    case 8: 
	   				return ((this.m_LogsheetUser & 8)==8);		   

	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogsheetAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogsheetGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogsheetUser & 2)==2);
	   				}
	   				break;

	   		    case 32: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogsheetAll & 32)==32);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogsheetGroup & 32)==32);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogsheetUser & 32)==32);
	   				}
	   				break;
	   		    case 64:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogsheetAll & 64)==64);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogsheetGroup & 64)==64);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogsheetUser & 64)==64);
	   				}
	   				break;        
	   		}
	   		break;	

	   // Log binders use the separate m_Log* masks. CanKeepLock reads LogUser bit 1, SeeAllLogs
	   // bit 4 by level, and action 2 by level. Any other action returns false.
	   case DAElements.eLogClasseur:
	   		switch( _Action )
	   		{
	   		    case (byte)DAParameter.CanKeepLock:	
	   				return ((this.m_LogUser & 1)==1);			    
	   		    // The SeeAllLogs label is shared with eLogSeason but reads a different set of
	   		    // masks.
	   		    case (byte)DAParameter.SeeAllLogs:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogUser & 4)==4);
	   				}
	   				break;
	   				
	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_LogAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_LogGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_LogUser & 2)==2);
	   				}
	   				break;        
	   		}
	   		break;	

	   // Console actions ignore _level and read single bits of m_ConsoleRights. No default case
	   // exists, so an unknown action breaks out to false.
	   case DAElements.eConsole:
	   		switch( _Action )
	   		{
	   		    case (byte)DAParameter.CanModifyLayout:	
	   				return ((this.m_ConsoleRights & 2)==2);
	   				
	   			// Bit 4 is the same bit CanUseConsoleDatabase reports, and bit 1 below is the one
	   			// CanUseConsoleVersion reports.
	   			case (byte)DAParameter.CanViewAllCatalogues:
		   			return ((this.m_ConsoleRights & 4)==4);
		   			
		   		case (byte)DAParameter.CanCreateCatalogues:
		   			return ((this.m_ConsoleRights & 1)==1);
	   		}
	   		break;
	   		
	   // The keyword-list mask has no levels, so _level is ignored. ViewAllKeywordsLists reads bit
	   // 4, ViewOnlyMyKeywordsLists bit 8, CreateKeywordsList bit 1 and the literal action 2 reads
	   // bit 2.
	   case DAElements.eKeyWordsList:
	   		switch( _Action )
	   		{
	   			case (byte)DAParameter.ViewAllKeywordsLists:
		   			return ((this.m_KeyWord & 4)==4);
	   			
	   		    case (byte)DAParameter.ViewOnlyMyKeywordsLists:
		   			return ((this.m_KeyWord & 8)==8);

	   			case (byte)DAParameter.CreateKeywordsList:
		   			return ((this.m_KeyWord & 1)==1);

	   			case 2:
		   			return ((this.m_KeyWord & 2)==2);
	   		}
	   		break;
	   		
	   // Keyword grid: ViewUser_keywordsval reads KeyWordGridUser bit 1 only. The other named
	   // actions each own one bit tested in the mask chosen by _level: ViewAll 4, ViewGroup 2,
	   // ModifyUser 8, ModifyGroup 16, ModifyAll 32, and literal 64.
	   case DAElements.eKeyWordsListGrid:
	   		switch( _Action )
	   		{
	   			
	   		    case (byte)DAParameter.ViewUser_keywordsval:	
	   				return ((this.m_KeyWordGridUser & 1)==1);				
	   				
	   		    case (byte)DAParameter.ViewAll_keywordsval:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 4)==4);
	   				}
	   				break;
	   				
	   		    case (byte)DAParameter.ViewGroup_keywordsval:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 2)==2);
	   				}
	   				break;        
	   				
	   		    // The action name and the level are independent. ModifyUser_keywordsval at eAll
	   		    // reads KeyWordGridAll bit 8, not the User mask.
	   		    case (byte)DAParameter.ModifyUser_keywordsval: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 8)==8);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 8)==8);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 8)==8);
	   				}
	   				break;		   
	   				
	   		    case (byte)DAParameter.ModifyGroup_keywordsval: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 16)==16);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 16)==16);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 16)==16);
	   				}
	   				break;		   

	   		    case (byte)DAParameter.ModifyAll_keywordsval: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 32)==32);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 32)==32);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 32)==32);
	   				}
	   				break;		   
	   		    case 64:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_KeyWordGridAll & 64)==64);
	   					case DARightLevel.eGroup:
	   						return ((this.m_KeyWordGridGroup & 64)==64);
	   					case DARightLevel.eUser:
	   						return ((this.m_KeyWordGridUser & 64)==64);
	   				}
	   				break;        
	   		}
	   		break;	
	   
	   // Dictionaries: CanKeepLock reads DicoUser bit 1. SeeAllDictionaries reads bit 4 by level.
	   // Actions 2, 8, 16, 32 and 64 are tested in the level's mask.
	   case DAElements.eDictionaries:
	   		switch( _Action )
	   		{
	   		    case (byte)DAParameter.CanKeepLock:	
	   				return ((this.m_DicoUser & 1)==1);			    
	   				
	   		    case (byte)DAParameter.SeeAllDictionaries: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 4)==4);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 4)==4);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 4)==4);
	   				}
	   				break;
	   				
	   		    case 2:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 2)==2);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 2)==2);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 2)==2);
	   				}
	   				break;        

	   		    case 8:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 8)==8);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 8)==8);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 8)==8);
	   				}
	   				break;
	   				
	   		    case 16:	
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 16)==16);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 16)==16);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 16)==16);
	   				}
	   				break;        
         
	   		    case 32: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 32)==32);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 32)==32);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 32)==32);
	   				}
	   				break;		   
	   		    case 64: 
	   				switch(_level)
	   				{
	   				    case DARightLevel.eAll:
	   						return ((this.m_DicoAll & 64)==64);
	   					case DARightLevel.eGroup:
	   						return ((this.m_DicoGroup & 64)==64);
	   					case DARightLevel.eUser:
	   						return ((this.m_DicoUser & 64)==64);
	   				}
	   				break;        
	   		}
	   		break;
	   			
				
			// Profile actions return booleans and ignore _level. SetCanDo has no eRestore case.
			case DAElements.eRestore:
		   		switch( _Action )
		   		{
		   		    
		   		    case (byte)DAParameter.ChangeProfile:	
		   		    	return (this.m_CanChangeProfile);
		   				
		   		    case (byte)DAParameter.ManageProfile:	
		   				return (this.m_CanManageProfile);        
		   		}
		   		break;	
		   		
		   	// RestoreXt: Restore reads bit 1 of the All or Group mask. Any other action breaks to
		   	// false.
		   	case DAElements.eRestoreXt:
		   		switch( _Action )
		   		{
		   		    
		   		    case (byte)DAParameter.Restore:	
						// eUser has no case because no User mask exists, so it falls out to false.
						switch ( _level )
						{
							case DARightLevel.eAll:
								return ( (this.m_RestoreXtAll & 1) == 1 );
							case DARightLevel.eGroup:
								return ( (this.m_RestoreXtGroup & 1) == 1 );
						}
						break;
		   		}
		   		break;
		   	
			}
		}
		catch ( Exception _e )
		{
            // Logged and swallowed; control continues to the return below.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
		}
		// Reached by every unmatched element, action or level, by every inner break and after a
		// caught exception. False therefore means either not granted or not recognised, and the
		// caller cannot tell which.
		return false;
		
		
	}
	
	/// <summary>
	/// Uses the same element and action mapping as HasRight, but level-switched bits pass down from
	/// wider levels. eAll tests only the All mask, eGroup passes on the Group or All mask, and
	/// eUser passes on the User, Group or All mask. Example: BinAll 0, BinGroup 8, BinUser 0 gives
	/// CanDo(eBins, 8, eUser) true and CanDo(eBins, 8, eAll) false. Level-independent actions read
	/// a single mask or boolean; for some of them the tested bit differs from HasRight's.
	/// </summary>
	public bool CanDo(DAElements _elem, byte _Action, DARightLevel _level)
	{
		try
		{
			switch( _elem )
			{
				
				// As in HasRight, the action value is the bit tested in m_ABRollUser. There is no
				// level, so nothing is inherited.
				case DAElements.eEditPlayMode:
					switch( _Action )
					{
						case (byte)DAParameter.UseEndCue:
							return ((this.m_ABRollUser & (byte)DAParameter.UseEndCue)==(byte)DAParameter.UseEndCue);
						case (byte)DAParameter.AutomaticStartClip:
							return (( this.m_ABRollUser & (byte)DAParameter.AutomaticStartClip) == (byte)DAParameter.AutomaticStartClip);
						default:
							break;
					}
					break;

			// CanKeepLock still reads only BinUser bit 1, so setting bit 1 in BinAll or BinGroup
			// does not make it true.
			case DAElements.eBins:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:   
						return  ((this.m_BinUser & 1)==1);			    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_BinAll & 4)==4);
							case DARightLevel.eGroup:
								// The || chain short-circuits, so the All mask is read only when
								// the Group bit is clear. The result is the same either way.
								return ((this.m_BinGroup & 4)==4) || ((this.m_BinAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_BinUser & 4)==4) || ((this.m_BinGroup & 4)==4)  || ((this.m_BinAll & 4)==4);
						}
						break;
						
				    case 2:
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_BinAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_BinGroup & 2)==2) || ((this.m_BinAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_BinUser & 2)==2) || ((this.m_BinGroup & 2)==2)  || ((this.m_BinAll & 2)==2);
						}
						break;
						
				    case 8:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_BinAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_BinGroup & 8)==8) || ((this.m_BinAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_BinUser & 8)==8) || ((this.m_BinGroup & 8)==8)  || ((this.m_BinAll & 8)==8);
						}
						break;        
						
				    case 16: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_BinAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_BinGroup & 16)==16) || ((this.m_BinAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_BinUser & 16)==16) || ((this.m_BinGroup & 16)==16)  || ((this.m_BinAll & 16)==16);
						}
						break;		   
				}
				break;		
				
				// ToInsertInLogSheet tests ProductionUser bit 32 and CanKeepLock tests bit 1. Both
				// ignore _level and inherit nothing.
				case DAElements.eProduction:
						switch( _Action )
						{
						    case (byte)DAParameter.ToInsertInLogSheet:   
						    	return  ((this.m_ProductionUser & 32)==32);	
						    	 
						    case (byte)DAParameter.CanKeepLock:   
								return  ((this.m_ProductionUser & 1)==1);			    
						    case 4:	
								switch(_level)
								{
								    case DARightLevel.eAll:
										return ((this.m_ProductionAll & 4)==4);
									case DARightLevel.eGroup:
										return ((this.m_ProductionGroup & 4)==4) || ((this.m_ProductionAll & 4)==4);
									case DARightLevel.eUser:
										return ((this.m_ProductionUser & 4)==4) || ((this.m_ProductionGroup & 4)==4)  || ((this.m_ProductionAll & 4)==4);
								}
								break;
							
						    case 2:
								switch(_level)
								{
								    case DARightLevel.eAll:
										return ((this.m_ProductionAll & 2)==2);
									case DARightLevel.eGroup:
										return ((this.m_ProductionGroup & 2)==2) || ((this.m_ProductionAll & 2)==2);
									case DARightLevel.eUser:
										return ((this.m_ProductionUser & 2)==2) || ((this.m_ProductionGroup & 2)==2)  || ((this.m_ProductionAll & 2)==2);
								}
								break;
								
						    case 8:	
								switch(_level)
								{
								    case DARightLevel.eAll:
										return ((this.m_ProductionAll & 8)==8);
									case DARightLevel.eGroup:
										return ((this.m_ProductionGroup & 8)==8) || ((this.m_ProductionAll & 8)==8);
									case DARightLevel.eUser:
										return ((this.m_ProductionUser & 8)==8) || ((this.m_ProductionGroup & 8)==8)  || ((this.m_ProductionAll & 8)==8);
								}
								break;        
								
						    case 16: 
								switch(_level)
								{
								    case DARightLevel.eAll:
										return ((this.m_ProductionAll & 16)==16);
									case DARightLevel.eGroup:
										return ((this.m_ProductionGroup & 16)==16) || ((this.m_ProductionAll & 16)==16);
									case DARightLevel.eUser:
										return ((this.m_ProductionUser & 16)==16) || ((this.m_ProductionGroup & 16)==16)  || ((this.m_ProductionAll & 16)==16);
								}
								break;		   
						}
						break;		
			
			// Inheritance applies to every level-switched item action, including the three named
			// access actions on bits 8, 32 and 64.
			case DAElements.eItems:
				switch( _Action )
				{
				    
				    case 16:
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 16)==16) || ((this.m_AssetItemAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 16)==16) || ((this.m_AssetItemGroup & 16)==16)  || ((this.m_AssetItemAll & 16)==16);
						}
						break;


				    // Ignores _level and reads AssetItemUser bit 1, so a Group or All lock bit is
				    // not consulted.
				    case (byte)DAParameter.CanKeepLock:
	   						return ((this.m_AssetItemUser & 1)==1);

						    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 4)==4) || ((this.m_AssetItemAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 4)==4) || ((this.m_AssetItemGroup & 4)==4)  || ((this.m_AssetItemAll & 4)==4);
						}
						break;
						
				    case 2:
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 2)==2) || ((this.m_AssetItemAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 2)==2) || ((this.m_AssetItemGroup & 2)==2)  || ((this.m_AssetItemAll & 2)==2);
						}
						break;        
						
				    case 128: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 128)==128);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 128)==128) || ((this.m_AssetItemAll & 128)==128);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 128)==128) || ((this.m_AssetItemGroup & 128)==128)  || ((this.m_AssetItemAll & 128)==128);
						}
						break;		   

				    case (byte)DAParameter.AccessClipContent: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 8)==8) || ((this.m_AssetItemAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 8)==8) || ((this.m_AssetItemGroup & 8)==8)  || ((this.m_AssetItemAll & 8)==8);
						}
						break;		   

				    case (byte)DAParameter.AccessSoundTracks: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 32)==32) || ((this.m_AssetItemAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 32)==32) || ((this.m_AssetItemGroup & 32)==32)  || ((this.m_AssetItemAll & 32)==32);
						}
						break;		        

				    case (byte)DAParameter.AccessAudio4TC:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_AssetItemAll & 64)==64);
							case DARightLevel.eGroup:
								return ((this.m_AssetItemGroup & 64)==64) || ((this.m_AssetItemAll & 64)==64);
							case DARightLevel.eUser:
								return ((this.m_AssetItemUser & 64)==64) || ((this.m_AssetItemGroup & 64)==64)  || ((this.m_AssetItemAll & 64)==64);
						}
						break;        
				}
				break;				
			
			// Come_Back maps to bit 32 with inheritance. For example, PlayListGroup 32 makes
			// CanDo(ePlaylists, Come_Back, eUser) true, while HasRight at eUser stays false.
			case DAElements.ePlaylists:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:   
						return  ((this.m_PlayListUser & 1)==1);			    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 4)==4) || ((this.m_PlayListAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 4)==4) || ((this.m_PlayListGroup & 4)==4) || ((this.m_PlayListAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 2)==2) || ((this.m_PlayListAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 2)==2) || ((this.m_PlayListGroup & 2)==2)  || ((this.m_PlayListAll & 2)==2);
						}
						break;
						
				    case 8:
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 8)==8) || ((this.m_PlayListAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 8)==8) || ((this.m_PlayListGroup & 8)==8)  || ((this.m_PlayListAll & 8)==8);
						}
						break;        
						
				    case 16: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 16)==16) || ((this.m_PlayListAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 16)==16) || ((this.m_PlayListGroup & 16)==16)  || ((this.m_PlayListAll & 16)==16);
						}
						break;		   

				    case 128: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 128)==128);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 128)==128) || ((this.m_PlayListAll & 128)==128);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 128)==128) || ((this.m_PlayListGroup & 128)==128)  || ((this.m_PlayListAll & 128)==128);
						}
						break;		   

				    case (byte)DAParameter.Come_Back: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_PlayListAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_PlayListGroup & 32)==32) || ((this.m_PlayListAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_PlayListUser & 32)==32) || ((this.m_PlayListGroup & 32)==32)  || ((this.m_PlayListAll & 32)==32);
						}
						break;		        
				}
				break;	
			
			// Timeline bits 2, 4, 16 and 32 inherit down the levels. Action 8 has no case here and
			// returns false.
			case DAElements.eTimeline:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:   
						return  ((this.m_TimelineUser & 1)==1);			    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TimelineAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_TimelineGroup & 4)==4) || ((this.m_TimelineAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_TimelineUser & 4)==4) || ((this.m_TimelineGroup & 4)==4)  || ((this.m_TimelineAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TimelineAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_TimelineGroup & 2)==2) || ((this.m_TimelineAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_TimelineUser & 2)==2) || ((this.m_TimelineGroup & 2)==2)  || ((this.m_TimelineAll & 2)==2);
						}
						break;
						
				    case 16:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TimelineAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_TimelineGroup & 16)==16) || ((this.m_TimelineAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_TimelineUser & 16)==16) || ((this.m_TimelineGroup & 16)==16)  || ((this.m_TimelineAll & 16)==16);
						}
						break;        
						
				    case 32: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TimelineAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_TimelineGroup & 32)==32) || ((this.m_TimelineAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_TimelineUser & 32)==32) || ((this.m_TimelineGroup & 32)==32)  || ((this.m_TimelineAll & 32)==32);
						}
						break;		   
				}
				break;	
			
			// Inheritance and CanKeepLock read only EditUser bits 32 and 1. Actions 2, 4, 8, 16
			// and 64 inherit from Group and All.
			case DAElements.eEditions:
				switch( _Action )
				{
				    case (byte)DAParameter.Inheritance:   
						return  ((this.m_EditUser & 32)==32);			    
				    case (byte)DAParameter.CanKeepLock:   
						return  ((this.m_EditUser & 1)==1);			    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_EditAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_EditGroup & 4)==4) || ((this.m_EditAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_EditUser & 4)==4) || ((this.m_EditGroup & 4)==4)  || ((this.m_EditAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_EditAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_EditGroup & 2)==2) || ((this.m_EditAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_EditUser & 2)==2) || ((this.m_EditGroup & 2)==2)  || ((this.m_EditAll & 2)==2);
						}
						break;
						
				    case 8:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_EditAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_EditGroup & 8)==8) || ((this.m_EditAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_EditUser & 8)==8) || ((this.m_EditGroup & 8)==8)  || ((this.m_EditAll & 8)==8);
						}
						break;        
						
				    case 64: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_EditAll & 64)==64);
							case DARightLevel.eGroup:
								return ((this.m_EditGroup & 64)==64) || ((this.m_EditAll & 64)==64);
							case DARightLevel.eUser:
								return ((this.m_EditUser & 64)==64) || ((this.m_EditGroup & 64)==64)  || ((this.m_EditAll & 64)==64);
						}
						break;		   

				    case 16: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_EditAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_EditGroup & 16)==16) || ((this.m_EditAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_EditUser & 16)==16) || ((this.m_EditGroup & 16)==16)  || ((this.m_EditAll & 16)==16);
						}
						break;		        
				}
				break;		
			
			// SeeAllLogs (bit 4) and actions 2, 32 and 64 inherit. Actions 16 and 8 below read
			// LogsheetUser only, as in HasRight.
			case DAElements.eLogSeason:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:	
						return ((this.m_LogsheetUser & 1)==1);
				    
				    case (byte)DAParameter.SeeAllLogs:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogsheetAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_LogsheetGroup & 4)==4)|| ((this.m_LogsheetAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_LogsheetUser & 4)==4) || ((this.m_LogsheetGroup & 4)==4) || ((this.m_LogsheetAll & 4)==4);
						}
						break;
						
				    // No level switch, so Group or All bit 16 never grants this action.
				    case 16:	
						return ((this.m_LogsheetUser & 16)==16);			
						
				    case 8:	
						return ((this.m_LogsheetUser & 8)==8);		   
						
				    case 2:
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogsheetAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_LogsheetGroup & 2)==2) || ((this.m_LogsheetAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_LogsheetUser & 2)==2) || ((this.m_LogsheetGroup & 2)==2)  || ((this.m_LogsheetAll & 2)==2);
						}
						break;		
						
				    case 32: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogsheetAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_LogsheetGroup & 32)==32) || ((this.m_LogsheetAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_LogsheetUser & 32)==32) || ((this.m_LogsheetGroup & 32)==32)  || ((this.m_LogsheetAll & 32)==32);
						}
						break;		   
						
				    case 64:		    
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogsheetAll & 64)==64);
							case DARightLevel.eGroup:
								return ((this.m_LogsheetGroup & 64)==64)|| ((this.m_LogsheetAll & 64)==64);
							case DARightLevel.eUser:
								return ((this.m_LogsheetUser & 64)==64) || ((this.m_LogsheetGroup & 64)==64) || ((this.m_LogsheetAll & 64)==64);
						}
						break;		
				}
				break;	
			
			// Log binders: SeeAllLogs and action 2 inherit. CanKeepLock reads LogUser bit 1 only.
			case DAElements.eLogClasseur:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:	
						return ((this.m_LogUser & 1)==1);			    
				    case (byte)DAParameter.SeeAllLogs:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_LogGroup & 4)==4) || ((this.m_LogAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_LogUser & 4)==4) || ((this.m_LogGroup & 4)==4)  || ((this.m_LogAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LogAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_LogGroup & 2)==2) || ((this.m_LogAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_LogUser & 2)==2) || ((this.m_LogGroup & 2)==2)  || ((this.m_LogAll & 2)==2);
						}
						break;        
				}
				break;	
			
			// Console rights live in one mask, so there is nothing to inherit. The answers match
			// HasRight bit for bit.
			case DAElements.eConsole:
				switch( _Action )
				{
				    case (byte)DAParameter.CanModifyLayout:	
						return ((this.m_ConsoleRights & 2)==2);
						
					case (byte)DAParameter.CanViewAllCatalogues:
						return ((this.m_ConsoleRights & 4)==4);
					
					case (byte)DAParameter.CanCreateCatalogues:
						return ((this.m_ConsoleRights & 1)==1);
				}
				break;
				
			// The single m_KeyWord mask is read the same way as in HasRight, with _level ignored.
			case DAElements.eKeyWordsList:
				switch( _Action )
				{
					case (byte)DAParameter.ViewAllKeywordsLists:
						return ((this.m_KeyWord & 4)==4);
						
				    case (byte)DAParameter.ViewOnlyMyKeywordsLists:
						return ((this.m_KeyWord & 8)==8);

					case (byte)DAParameter.CreateKeywordsList:
						return ((this.m_KeyWord & 1)==1);

					case 2:
						return ((this.m_KeyWord & 2)==2);
				}
				break;
				
			// Grid actions other than ViewUser_keywordsval inherit from Group and All.
			// ViewUser_keywordsval reads KeyWordGridUser bit 1 only.
			case DAElements.eKeyWordsListGrid:
				switch( _Action )
				{
					
				    case (byte)DAParameter.ViewUser_keywordsval:	
						return ((this.m_KeyWordGridUser & 1)==1);				
						
				    case (byte)DAParameter.ViewAll_keywordsval:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 4)==4)|| ((this.m_KeyWordGridAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 4)==4) || ((this.m_KeyWordGridGroup & 4)==4) || ((this.m_KeyWordGridAll & 4)==4);
						}
						break;
						
				    case (byte)DAParameter.ViewGroup_keywordsval:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 2)==2) || ((this.m_KeyWordGridAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 2)==2) || ((this.m_KeyWordGridGroup & 2)==2)  || ((this.m_KeyWordGridAll & 2)==2);
						}
						break;        
						
				    case (byte)DAParameter.ModifyUser_keywordsval: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 8)==8) || ((this.m_KeyWordGridAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 8)==8) || ((this.m_KeyWordGridGroup & 8)==8)  || ((this.m_KeyWordGridAll & 8)==8);
						}
						break;		   
						
				    case (byte)DAParameter.ModifyGroup_keywordsval: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 16)==16) || ((this.m_KeyWordGridAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 16)==16) || ((this.m_KeyWordGridGroup & 16)==16)  || ((this.m_KeyWordGridAll & 16)==16);
						}
						break;		   

				    case (byte)DAParameter.ModifyAll_keywordsval: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 32)==32) || ((this.m_KeyWordGridAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 32)==32) || ((this.m_KeyWordGridGroup & 32)==32)  || ((this.m_KeyWordGridAll & 32)==32);
						}
						break;		   
				    case 64:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_KeyWordGridAll & 64)==64);
							case DARightLevel.eGroup:
								return ((this.m_KeyWordGridGroup & 64)==64) || ((this.m_KeyWordGridAll & 64)==64);
							case DARightLevel.eUser:
								return ((this.m_KeyWordGridUser & 64)==64) || ((this.m_KeyWordGridGroup & 64)==64)  || ((this.m_KeyWordGridAll & 64)==64);
						}
						break;        
				}
				break;	
			
			// CanKeepLock reads DicoUser bit 1 only. SeeAllDictionaries and the numeric actions
			// inherit down the levels.
			case DAElements.eDictionaries:
				switch( _Action )
				{
				    case (byte)DAParameter.CanKeepLock:	
						return ((this.m_DicoUser & 1)==1);			    
						
				    case (byte)DAParameter.SeeAllDictionaries: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 4)==4) || ((this.m_DicoAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 4)==4) || ((this.m_DicoGroup & 4)==4)  || ((this.m_DicoAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 2)==2) || ((this.m_DicoAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 2)==2) || ((this.m_DicoGroup & 2)==2)  || ((this.m_DicoAll & 2)==2);
						}
						break;        

				    case 8:		
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 8)==8) || ((this.m_DicoAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 8)==8) || ((this.m_DicoGroup & 8)==8)  || ((this.m_DicoAll & 8)==8);
						}
						break;
						
				    case 16:		    
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 16)==16) || ((this.m_DicoAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 16)==16) || ((this.m_DicoGroup & 16)==16)  || ((this.m_DicoAll & 16)==16);
						}
						break;        
         
				    case 32: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 32)==32) || ((this.m_DicoAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 32)==32) || ((this.m_DicoGroup & 32)==32)  || ((this.m_DicoAll & 32)==32);
						}
						break;		   
				    case 64: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_DicoAll & 64)==64);
							case DARightLevel.eGroup:
								return ((this.m_DicoGroup & 64)==64) || ((this.m_DicoAll & 64)==64);
							case DARightLevel.eUser:
								return ((this.m_DicoUser & 64)==64) || ((this.m_DicoGroup & 64)==64)  || ((this.m_DicoAll & 64)==64);
						}
						break;        
				}
				break;	
			
			// Actions 2, 4 and 8 inherit. TargetedTransfer is user-only.
			case DAElements.eTargeting:
				switch( _Action )
				{
				    
				    // Tests TargetUser bit 1, the same bit SetCanDo sets for TargetedTransfer.
				    case (byte)DAParameter.TargetedTransfer:   
				    {
						return  ((this.m_TargetUser & 1)==1);			    
					}
				    
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TargetAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_TargetGroup & 4)==4) || ((this.m_TargetAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_TargetUser & 4)==4) || ((this.m_TargetGroup & 4)==4)  || ((this.m_TargetAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TargetAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_TargetGroup & 2)==2) || ((this.m_TargetAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_TargetUser & 2)==2) || ((this.m_TargetGroup & 2)==2)  || ((this.m_TargetAll & 2)==2);
						}
						break;        
						
				    case 8: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_TargetAll & 8)==8);
							case DARightLevel.eGroup:
								return ((this.m_TargetGroup & 8)==8) || ((this.m_TargetAll & 8)==8);
							case DARightLevel.eUser:
								return ((this.m_TargetUser & 8)==8) || ((this.m_TargetGroup & 8)==8)  || ((this.m_TargetAll & 8)==8);
						}
						break;		   
				}
				break;	
			
			// Colors tests LayoutUser bit 1 and CanChangeTextColor bit 8, the same bits SetCanDo
			// writes for them. The level actions 2, 4, 16 and 32 inherit.
			case DAElements.eLayout:
				switch( _Action )
				{
				    case (byte)DAParameter.Colors:   
						return  ((this.m_LayoutUser & 1)==1);			    
				    case (byte)DAParameter.CanChangeTextColor: 
						return ((this.m_LayoutUser & 8)==8);

				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LayoutAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_LayoutGroup & 4)==4) || ((this.m_LayoutAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_LayoutUser & 4)==4) || ((this.m_LayoutGroup & 4)==4)  || ((this.m_LayoutAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LayoutAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_LayoutGroup & 2)==2) || ((this.m_LayoutAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_LayoutUser & 2)==2) || ((this.m_LayoutGroup & 2)==2)  || ((this.m_LayoutAll & 2)==2);
						}
						break;        
						
				    case 32: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LayoutAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_LayoutGroup & 32)==32) || ((this.m_LayoutAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_LayoutUser & 32)==32)  || ((this.m_LayoutGroup & 32)==32)  || ((this.m_LayoutAll & 32)==32);
						}
						break;		   

				    case 16: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_LayoutAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_LayoutGroup & 16)==16) || ((this.m_LayoutAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_LayoutUser & 16)==16)  || ((this.m_LayoutGroup & 16)==16)  || ((this.m_LayoutAll & 16)==16);
						}
						break;		   
				}
				break;	
				
			case DAElements.eProfileToolBar:
				switch( _Action )
				{
				    
				    // Tests ToolBarUser bit 1, the bit SetCanDo sets for DeleteObjects. Toolbar
				    // actions 2, 4, 16 and 32 inherit.
				    case (byte)DAParameter.DeleteObjects:   
						return  ((this.m_ToolBarUser & 1)==1);			    
						
				    case 4:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_ToolBarAll & 4)==4);
							case DARightLevel.eGroup:
								return ((this.m_ToolBarGroup & 4)==4) || ((this.m_ToolBarAll & 4)==4);
							case DARightLevel.eUser:
								return ((this.m_ToolBarUser & 4)==4)  || ((this.m_ToolBarGroup & 4)==4)  || ((this.m_ToolBarAll & 4)==4);
						}
						break;
						
				    case 2:	
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_ToolBarAll & 2)==2);
							case DARightLevel.eGroup:
								return ((this.m_ToolBarGroup & 2)==2) || ((this.m_ToolBarAll & 2)==2);
							case DARightLevel.eUser:
								return ((this.m_ToolBarUser & 2)==2) || ((this.m_ToolBarGroup & 2)==2)  || ((this.m_ToolBarAll & 2)==2);
						}
						break;        
						
				    case 32: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_ToolBarAll & 32)==32);
							case DARightLevel.eGroup:
								return ((this.m_ToolBarGroup & 32)==32) || ((this.m_ToolBarAll & 32)==32);
							case DARightLevel.eUser:
								return ((this.m_ToolBarUser & 32)==32)  || ((this.m_ToolBarGroup & 32)==32)  || ((this.m_ToolBarAll & 32)==32);
						}
						break;		   

				    case 16: 
						switch(_level)
						{
						    case DARightLevel.eAll:
								return ((this.m_ToolBarAll & 16)==16);
							case DARightLevel.eGroup:
								return ((this.m_ToolBarGroup & 16)==16) || ((this.m_ToolBarAll & 16)==16);
							case DARightLevel.eUser:
								return ((this.m_ToolBarUser & 16)==16)  || ((this.m_ToolBarGroup & 16)==16)  || ((this.m_ToolBarAll & 16)==16);
						}
						break;		   
				}
				break;							

			// Returns the boolean fields as in HasRight, with _level ignored.
			case DAElements.eDelete:
				switch( _Action )
				{
					case (byte)DAParameter.Delete:
						return (this.m_CanDeleteFile);
					case (byte)DAParameter.ViewMediaMgmtViews:
						return (this.m_CanViewMediaMgmtViews);
					case (byte)(DAParameter.CanCreateLightAsset):
						return (this.m_CanCreateLightAsset);
					default:
						break;
				}
				break;


			// Profile booleans, identical to HasRight.
			case DAElements.eRestore:
				switch( _Action )
				{
				    
				    case (byte)DAParameter.ChangeProfile:	
				    	return (this.m_CanChangeProfile);
						
				    case (byte)DAParameter.ManageProfile:	
						return (this.m_CanManageProfile);        
				}
				break;	
				
			// Restore at eGroup also passes when the All bit is set. eUser still has no case and
			// returns false.
			case DAElements.eRestoreXt:
				switch( _Action )
				{
				    
				    case (byte)DAParameter.Restore:	
						switch ( _level )
						{
							case DARightLevel.eAll:
								return ( (this.m_RestoreXtAll & 1) == 1 );
							case DARightLevel.eGroup:
								return ( ( (this.m_RestoreXtGroup & 1) == 1 ) || ( (this.m_RestoreXtAll & 1) == 1 ) );
						}
						break;
				}
				break;
				
			}
		}
		catch ( Exception _e )
		{
            // Logged and swallowed; control continues to the return below.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
		}
		// The common result for anything not granted, not recognised, or failed with an exception.
		return false;
	}

	/// <summary>
	/// Grants one right by ORing a bit into one mask. Bits already set stay set, a second identical
	/// call changes nothing, and no path removes a bit. Unhandled action and level combinations,
	/// and elements with no case such as eDelete and eRestore, leave every field as it was.
	/// Example: with BinGroup 2, SetCanDo(eBins, 4, eGroup) leaves BinGroup 6. The return value is
	/// false on every path, including when a bit was set.
	/// </summary>
	public bool SetCanDo(DAElements _elem, byte _Action, DARightLevel _level)
	{
		try
		{
				switch( _elem )
				{
					
					// ORs the action value itself into m_ABRollUser, the bit both HasRight and
					// CanDo test for eEditPlayMode.
					case DAElements.eEditPlayMode:
						switch( _Action )
						{
							case (byte)DAParameter.UseEndCue:
								this.m_ABRollUser |= (byte)DAParameter.UseEndCue;
								break;
							case (byte)DAParameter.AutomaticStartClip:
								this.m_ABRollUser |= (byte)DAParameter.AutomaticStartClip;
								break;
							default:
								break;
						}
						break;

				// CanKeepLock always sets BinUser bit 1, whatever _level is.
				case DAElements.eBins:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:   
							this.m_BinUser |= 1;			    
							break;
					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									// Only the mask for the named level changes. A grant at eAll
									// reaches eGroup and eUser queries through CanDo's
									// inheritance, but not through HasRight.
									this.m_BinAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_BinGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_BinUser |= 4;
								break;
							}
							break;
							
					    case 2:		
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_BinAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_BinGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_BinUser |= 2;
								break;
							}
							break;
							
					    case 8:		    
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_BinAll |= 8;
								break;
								case DARightLevel.eGroup:
									this.m_BinGroup |= 8;
								break;
								case DARightLevel.eUser:
									this.m_BinUser |= 8;
								break;
							}
							break;
							
					    case 16: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_BinAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_BinGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_BinUser |= 16;
								break;
							}
							break;		   
					}
					break;		
			
					// Production: ToInsertInLogSheet ORs its own DAParameter value into
					// ProductionUser and CanKeepLock ORs bit 1. The numeric actions set the
					// level's mask.
					case DAElements.eProduction:
							switch( _Action )
							{
							    // This sets the bit HasRight tests for ToInsertInLogSheet. CanDo
							    // checks bit 32 of ProductionUser for the same action.
							    case (byte)DAParameter.ToInsertInLogSheet:  
							    	this.m_ProductionUser |= (byte)DAParameter.ToInsertInLogSheet;
							    break;
							    
							    case (byte)DAParameter.CanKeepLock:   
									this.m_ProductionUser |= 1;			    
									break;
							    case 4:	
									switch(_level)
									{
									    case DARightLevel.eAll:
											this.m_ProductionAll |= 4;
										break;
										case DARightLevel.eGroup:
											this.m_ProductionGroup |= 4;
										break;
										case DARightLevel.eUser:
											this.m_ProductionUser |= 4;
										break;
									}
									break;
								
							    case 2:		
									switch(_level)
									{
									    case DARightLevel.eAll:
											this.m_ProductionAll |= 2;
										break;
										case DARightLevel.eGroup:
											this.m_ProductionGroup |= 2;
										break;
										case DARightLevel.eUser:
											this.m_ProductionUser |= 2;
										break;
									}
									break;
									
							    case 8:		    
									switch(_level)
									{
									    case DARightLevel.eAll:
											this.m_ProductionAll |= 8;
										break;
										case DARightLevel.eGroup:
											this.m_ProductionGroup |= 8;
										break;
										case DARightLevel.eUser:
											this.m_ProductionUser |= 8;
										break;
									}
									break;
									
							    case 16: 
									switch(_level)
									{
									    case DARightLevel.eAll:
											this.m_ProductionAll |= 16;
										break;
										case DARightLevel.eGroup:
											this.m_ProductionGroup |= 16;
										break;
										case DARightLevel.eUser:
											this.m_ProductionUser |= 16;
										break;
									}
									break;		   
							}
							break;		
			
					// Items use the same bit map as the queries: AccessClipContent 8,
					// AccessSoundTracks 32, AccessAudio4TC 64, plus 2, 4, 16 and 128 by level.
					case DAElements.eItems:
						switch( _Action )
						{
						    
						    case 16:
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 16;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 16;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 16;
									break;
								}
								break;

						    // Sets AssetItemUser bit 1 at any level, matching the user-only lock
						    // checks.
						    case (byte)DAParameter.CanKeepLock:   
								this.m_AssetItemUser |= 1;
								break;

						    case 4:		
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 4;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 4;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 4;
									break;
								}
								break;
								
						    case 2:		    
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 2;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 2;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 2;
									break;
								}
								break;
								
						    case 128: 
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 128;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 128;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 128;
									break;
								}
								break;		   

						    case (byte)DAParameter.AccessClipContent: 
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 8;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 8;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 8;
									break;
								}
								break;		   

						    case (byte)DAParameter.AccessSoundTracks: 
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 32;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 32;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 32;
									break;
								}
								break;		        

						    case (byte)DAParameter.AccessAudio4TC:	
								switch(_level)
								{
								    case DARightLevel.eAll:
										this.m_AssetItemAll |= 64;
									break;
									case DARightLevel.eGroup:
										this.m_AssetItemGroup |= 64;
									break;
									case DARightLevel.eUser:
										this.m_AssetItemUser |= 64;
									break;
								}
								break;        
						}
						break;				
				
				// Playlists: CanKeepLock sets PlayListUser bit 1. Come_Back sets bit 32 and the
				// numeric actions set their own bit, all in the mask for _level.
				case DAElements.ePlaylists:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:   
							this.m_PlayListUser |= 1;			    
							break;
					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 2;
								break;
							}
							break;
							
					    case 8:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 8;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 8;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 8;
								break;
							}
							break;        
							
					    case 16: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 16;
								break;
							}
							break;		   

					    case 128: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 128;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 128;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 128;
								break;
							}
							break;		   

					    case (byte)DAParameter.Come_Back: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_PlayListAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_PlayListGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_PlayListUser |= 32;
								break;
							}
							break;		        
					}
					break;	
				
				// Timeline: CanKeepLock sets TimelineUser bit 1. Actions 2, 4, 16 and 32 set the
				// level's mask. Action 8 has no case and changes nothing.
				case DAElements.eTimeline:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:   
							this.m_TimelineUser |= 1;			    
							break;
					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TimelineAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_TimelineGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_TimelineUser |= 4;
								break;
							}
							break;
							
					    case 2:		
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TimelineAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_TimelineGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_TimelineUser |= 2;
								break;
							}
							break;
							
					    case 16:		    
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TimelineAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_TimelineGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_TimelineUser |= 16;
								break;
							}
							break;        
							
					    case 32: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TimelineAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_TimelineGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_TimelineUser |= 32;
								break;
							}
							break;		   
					}
					break;	
				
				// Editions accept only action 2 here. Inheritance, CanKeepLock and actions 4, 8,
				// 16 and 64 fall through without changing any mask, so those rights come only from
				// a constructor or simpleOr.
				case DAElements.eEditions:
					switch( _Action )
					{
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_EditAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_EditGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_EditUser |= 2;
								break;
							}
							break;
					}
					break;
				

				// Log seasons: CanKeepLock sets LogsheetUser bit 1, and SeeAllLogs sets bit 4 in
				// the level's mask.
				case DAElements.eLogSeason:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:		
							this.m_LogsheetUser |= 1;
							break;
					    
					    case (byte)DAParameter.SeeAllLogs:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogsheetAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_LogsheetGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_LogsheetUser |= 4;
								break;
							}
							break;
							
					    // Actions 16 and 8 write LogsheetUser whatever _level is, matching the
					    // user-only reads in both query methods.
					    case 16:	
							this.m_LogsheetUser |= 16;        
							break;
							
					    case 8: 
							this.m_LogsheetUser |= 8;		   
							break;

					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogsheetAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_LogsheetGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_LogsheetUser |= 2;
								break;
							}
							break;

					    case 32: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogsheetAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_LogsheetGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_LogsheetUser |= 32;
								break;
							}
							break;
					    case 64:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogsheetAll |= 64;
								break;
								case DARightLevel.eGroup:
									this.m_LogsheetGroup |= 64;
								break;
								case DARightLevel.eUser:
									this.m_LogsheetUser |= 64;
								break;
							}
							break;        
					}
					break;	

				// Log binders write the m_Log* masks, not the Logsheet ones: bit 1 for
				// CanKeepLock, bit 4 for SeeAllLogs and bit 2, the last two by level.
				case DAElements.eLogClasseur:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:		
							this.m_LogUser |= 1;			    
							break;
					    case (byte)DAParameter.SeeAllLogs:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_LogGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_LogUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LogAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_LogGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_LogUser |= 2;
								break;
							}
							break;        
					}
					break;	

				// Level is ignored. The bits written are the same ones CanUseConsoleVersion (1),
				// CanUseConsoleConfig (2) and CanUseConsoleDatabase (4) report.
				case DAElements.eConsole:
					switch( _Action )
					{
					    case (byte)DAParameter.CanModifyLayout:	
							m_ConsoleRights |= 2;
							break;
							
						case (byte)DAParameter.CanViewAllCatalogues:
							m_ConsoleRights |= 4;
							break;
							
						case (byte)DAParameter.CanCreateCatalogues:
							m_ConsoleRights |= 1;
							break;
					}
					break;
					
				// Sets bits 4, 8, 1 and 2 of the single m_KeyWord mask, matching the query
				// branches. _level plays no part.
				case DAElements.eKeyWordsList:
					switch( _Action )
					{
						case (byte)DAParameter.ViewAllKeywordsLists:
							m_KeyWord |= 4;
							break;
							
					    case (byte)DAParameter.ViewOnlyMyKeywordsLists:
							m_KeyWord |= 8;
							break;

						case (byte)DAParameter.CreateKeywordsList:
							m_KeyWord |= 1;
							break;

						case 2:
							m_KeyWord |= 2;
							break;
					}
					break;
					
				// ViewUser_keywordsval sets KeyWordGridUser bit 1 regardless of level. The other
				// grid actions set their bit in the mask chosen by _level.
				case DAElements.eKeyWordsListGrid:
					switch( _Action )
					{
					    case (byte)DAParameter.ViewUser_keywordsval:	
							this.m_KeyWordGridUser |= 1;
							break;				
							
					    case (byte)DAParameter.ViewAll_keywordsval:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 4;
								break;
							}
							break;
							
					    case (byte)DAParameter.ViewGroup_keywordsval:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 2;
								break;
							}
							break;        
							
					    case (byte)DAParameter.ModifyUser_keywordsval: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 8;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 8;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 8;
								break;
							}
							break;		   
							
					    case (byte)DAParameter.ModifyGroup_keywordsval: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 16;
								break;
							}
							break;		   

					    case (byte)DAParameter.ModifyAll_keywordsval: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 32;
								break;
							}
							break;		   
					    case 64:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_KeyWordGridAll |= 64;
								break;
								case DARightLevel.eGroup:
									this.m_KeyWordGridGroup |= 64;
								break;
								case DARightLevel.eUser:
									this.m_KeyWordGridUser |= 64;
								break;
							}
							break;        
					}
					break;	
			
				// Dictionaries: CanKeepLock sets DicoUser bit 1, SeeAllDictionaries sets bit 4,
				// and actions 2, 8, 16, 32 and 64 set their own bit, all by level.
				case DAElements.eDictionaries:
					switch( _Action )
					{
					    case (byte)DAParameter.CanKeepLock:	
							this.m_DicoUser |= 1;			    
							break;
					    case (byte)DAParameter.SeeAllDictionaries: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 2;
								break;
							}
							break;        

					    case 8:		
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 8;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 8;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 8;
								break;
							}
							break;
							
					    case 16:		    
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 16;
								break;
							}
							break;        
         
					    case 32: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 32;
								break;
							}
							break;		   
					    case 64: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_DicoAll |= 64;
								break;
								case DARightLevel.eGroup:
									this.m_DicoGroup |= 64;
								break;
								case DARightLevel.eUser:
									this.m_DicoUser |= 64;
								break;
							}
							break;        
					}
					break;				
				
				case DAElements.eTargeting:
					switch( _Action )
					{
					    
					    // Sets TargetUser bit 1, the bit CanDo tests. HasRight tests the
					    // TargetedTransfer value itself.
					    case (byte)DAParameter.TargetedTransfer:   
							this.m_TargetUser |= 1;			    
							break;
					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TargetAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_TargetGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_TargetUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TargetAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_TargetGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_TargetUser |= 2;
								break;
							}
							break;        
							
					    case 8: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_TargetAll |= 8;
								break;
								case DARightLevel.eGroup:
									this.m_TargetGroup |= 8;
								break;
								case DARightLevel.eUser:
									this.m_TargetUser |= 8;
								break;
							}
							break;		   
					}
					break;	
				
				// Colors sets LayoutUser bit 1 and CanChangeTextColor bit 8. Actions 2, 4, 16 and
				// 32 set the level's mask.
				case DAElements.eLayout:
					switch( _Action )
					{
					    case (byte)DAParameter.Colors:   
							this.m_LayoutUser |= 1;			    
							break;
					    case (byte)DAParameter.CanChangeTextColor: 
							this.m_LayoutUser |= 8;
							break;

					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LayoutAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_LayoutGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_LayoutUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LayoutAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_LayoutGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_LayoutUser |= 2;
								break;
							}
							break;        
							
					    case 32: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LayoutAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_LayoutGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_LayoutUser |= 32;
								break;
							}
							break;		   

					    case 16: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_LayoutAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_LayoutGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_LayoutUser |= 16;
								break;
							}
							break;		   
					}
					break;	
					
				case DAElements.eProfileToolBar:
					switch( _Action )
					{
					    
					    // Sets ToolBarUser bit 1 regardless of level. The level-switched actions
					    // below write their own bit value.
					    case (byte)DAParameter.DeleteObjects:   
							this.m_ToolBarUser |= 1;			    
							break;
							
					    case 4:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_ToolBarAll |= 4;
								break;
								case DARightLevel.eGroup:
									this.m_ToolBarGroup |= 4;
								break;
								case DARightLevel.eUser:
									this.m_ToolBarUser |= 4;
								break;
							}
							break;
							
					    case 2:	
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_ToolBarAll |= 2;
								break;
								case DARightLevel.eGroup:
									this.m_ToolBarGroup |= 2;
								break;
								case DARightLevel.eUser:
									this.m_ToolBarUser |= 2;
								break;
							}
							break;        
							
					    case 32: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_ToolBarAll |= 32;
								break;
								case DARightLevel.eGroup:
									this.m_ToolBarGroup |= 32;
								break;
								case DARightLevel.eUser:
									this.m_ToolBarUser |= 32;
								break;
							}
							break;		   

					    case 16: 
							switch(_level)
							{
							    case DARightLevel.eAll:
									this.m_ToolBarAll |= 16;
								break;
								case DARightLevel.eGroup:
									this.m_ToolBarGroup |= 16;
								break;
								case DARightLevel.eUser:
									this.m_ToolBarUser |= 16;
								break;
							}
							break;		   
					}
					break;							
						
				// Restore sets bit 1 in the All or Group mask. eUser has no case, so nothing
				// changes.
				case DAElements.eRestoreXt:
						switch( _Action )
						{
						    
						    case (byte)DAParameter.Restore:	
								switch ( _level )
								{
									case DARightLevel.eAll:
										this.m_RestoreXtAll |= 1;
										break;
									case DARightLevel.eGroup:
										this.m_RestoreXtGroup |= 1;
										break;
								}
								break;
						}
						break;						
				}
		}
		catch ( Exception _e )
		{
            // Logged and swallowed; control continues to the return below.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
		}
		// The only return in this method, so callers cannot use the result to learn whether a bit
		// was set.
		return false;
	}
	
	 /// <summary>
	 /// Returns a new Rights that merges this set with _R2, leaving both unchanged. Each mask is
	 /// the bitwise OR of the two and most booleans are ORed. CanUseEndCue and
	 /// ForceDeleteClipEvenInPlaylist_Timeline are ANDed, and the limits and both modes come from
	 /// _R2 alone. For example, BinAll 4 and 2 give 6, and CanUseEndCue true with false gives
	 /// false. _R2 is read only through IDARights properties, but a null _R2 throws on the first
	 /// read and nothing here catches it.
	 /// </summary>
	 public IDARights simpleOr(IDARights _R2)
	 {
		 // leLeft is this object seen through the interface, so both operands are read through the
		 // same properties. leRight is the result, not the second operand.
		 IDARights leLeft = this;	
		 // Starting from the default constructor has no effect on the result, because every field
		 // is reassigned below.
		 Rights leRight = new Rights();
		 leRight.m_CanImportEdit = leLeft.CanImportEdit || _R2.CanImportEdit;
		 // Bitwise OR of two bytes yields an int, hence the cast back to byte. No bits are lost,
		 // because both operands fit in eight bits.
		 leRight.m_AssetItemAll = (byte)(leLeft.AssetItemAll | _R2.AssetItemAll);
		 leRight.m_AssetItemGroup = (byte)(leLeft.AssetItemGroup | _R2.AssetItemGroup);
		 leRight.m_AssetItemUser = (byte)(leLeft.AssetItemUser | _R2.AssetItemUser);
		 leRight.m_PlayListAll = (byte)(leLeft.PlayListAll | _R2.PlayListAll);
		 leRight.m_PlayListGroup = (byte)(leLeft.PlayListGroup | _R2.PlayListGroup);
		 leRight.m_PlayListUser = (byte)(leLeft.PlayListUser | _R2.PlayListUser);
		 leRight.m_CanImportPlaylist = leLeft.CanImportPlaylist || _R2.CanImportPlaylist;
		 leRight.m_TimelineAll = (byte)(leLeft.TimelineAll | _R2.TimelineAll);
		 leRight.m_TimelineGroup = (byte)(leLeft.TimelineGroup | _R2.TimelineGroup);
		 leRight.m_TimelineUser = (byte)(leLeft.TimelineUser | _R2.TimelineUser);
		 leRight.m_ProductionAll = (byte)(leLeft.ProductionAll | _R2.ProductionAll);
		 leRight.m_ProductionGroup = (byte)(leLeft.ProductionGroup | _R2.ProductionGroup);
		 leRight.m_ProductionUser = (byte)(leLeft.ProductionUser | _R2.ProductionUser);
		 leRight.m_EditAll = (byte)(leLeft.EditAll | _R2.EditAll);
		 leRight.m_EditGroup = (byte)(leLeft.EditGroup | _R2.EditGroup);
		 leRight.m_EditUser = (byte)(leLeft.EditUser | _R2.EditUser);
		 leRight.m_BinAll = (byte)(leLeft.BinAll | _R2.BinAll);
		 leRight.m_BinGroup = (byte)(leLeft.BinGroup | _R2.BinGroup);
		 leRight.m_BinUser = (byte)(leLeft.BinUser | _R2.BinUser);
		 leRight.m_ABRollUser = (byte)(leLeft.ABRollUser | _R2.ABRollUser);
		 leRight.m_LogsheetAll = (byte)(leLeft.LogsheetAll | _R2.LogsheetAll);
		 leRight.m_LogsheetGroup = (byte)(leLeft.LogsheetGroup | _R2.LogsheetGroup);
		 leRight.m_LogsheetUser = (byte)(leLeft.LogsheetUser | _R2.LogsheetUser);
		 leRight.m_LogAll = (byte)(leLeft.LogAll | _R2.LogAll);
		 leRight.m_LogGroup = (byte)(leLeft.LogGroup | _R2.LogGroup);
		 leRight.m_LogUser = (byte)(leLeft.LogUser | _R2.LogUser);
		 leRight.m_ConsoleRights = (byte)(leLeft.ConsoleRights | _R2.ConsoleRights);
		 // From here some values go through the public setters instead of the fields. For bools, |
		 // and || give the same result.
		 leRight.ViewAllRec = leLeft.ViewAllRec | _R2.ViewAllRec;
		 leRight.ViewAllPlay = leLeft.ViewAllPlay | _R2.ViewAllPlay;
		 leRight.ContAllRec = leLeft.ContAllRec | _R2.ContAllRec;
		 leRight.ContAllPlay = leLeft.ContAllPlay | _R2.ContAllPlay;
		 leRight.ViewAllIngestRec = leLeft.ViewAllIngestRec | _R2.ViewAllIngestRec;
		 leRight.m_KeyWord = (byte)(leLeft.KeyWord | _R2.KeyWord);
		 leRight.m_KeyWordGridAll = (byte)(leLeft.KeyWordGridAll | _R2.KeyWordGridAll);
		 leRight.m_KeyWordGridGroup = (byte)(leLeft.KeyWordGridGroup | _R2.KeyWordGridGroup);
		 leRight.m_KeyWordGridUser = (byte)(leLeft.KeyWordGridUser | _R2.KeyWordGridUser);
		 leRight.m_DicoAll = (byte)(leLeft.DicoAll | _R2.DicoAll);
		 leRight.m_DicoGroup = (byte)(leLeft.DicoGroup | _R2.DicoGroup);
		 leRight.m_DicoUser = (byte)(leLeft.DicoUser | _R2.DicoUser);
		 leRight.m_TargetAll = (byte)(leLeft.TargetAll | _R2.TargetAll);
		 leRight.m_TargetGroup = (byte)(leLeft.TargetGroup | _R2.TargetGroup);
		 leRight.m_TargetUser = (byte)(leLeft.TargetUser | _R2.TargetUser);
		 // The Braveren and CE masks are merged like the others, although no query method reads
		 // them.
		 leRight.m_BraverenAll = (byte)(leLeft.BraverenAll | _R2.BraverenAll);
		 leRight.m_BraverenGroup = (byte)(leLeft.BraverenGroup | _R2.BraverenGroup);
		 leRight.m_BraverenUser = (byte)(leLeft.BraverenUser | _R2.BraverenUser);
		 leRight.m_CEAll = (byte)(leLeft.CEAll | _R2.CEAll);
		 leRight.m_CEGroup = (byte)(leLeft.CEGroup | _R2.CEGroup);
		 leRight.m_CEUser = (byte)(leLeft.CEUser | _R2.CEUser);
		 // The limits are not combined: the result takes _R2's values. So a.simpleOr(b) and
		 // b.simpleOr(a) can differ, for example MaxClip 100 from one side versus 50 from the
		 // other.
		 leRight.MaxBrowse = _R2.MaxBrowse;
		 leRight.MaxClip = _R2.MaxClip;
		 leRight.SecondTransfert = _R2.SecondTransfert;
		 leRight.MaxClipDuration = _R2.MaxClipDuration;
		 leRight.UseLocalChannels = leLeft.UseLocalChannels | _R2.UseLocalChannels;
		 leRight.m_LayoutAll = (byte)(leLeft.LayoutAll | _R2.LayoutAll);
		 leRight.m_LayoutGroup = (byte)(leLeft.LayoutGroup | _R2.LayoutGroup);
		 leRight.m_LayoutUser = (byte)(leLeft.LayoutUser | _R2.LayoutUser);
		 leRight.m_ToolBarAll = (byte)(leLeft.ToolBarAll | _R2.ToolBarAll);
		 leRight.m_ToolBarGroup = (byte)(leLeft.ToolBarGroup | _R2.ToolBarGroup);
		 leRight.m_ToolBarUser = (byte)(leLeft.ToolBarUser | _R2.ToolBarUser);
		 leRight.CanGrabToFile = leLeft.CanGrabToFile || _R2.CanGrabToFile;
		 leRight.CanChangeProfile = leLeft.CanChangeProfile || _R2.CanChangeProfile;
		 leRight.CanManageProfile = leLeft.CanManageProfile || _R2.CanManageProfile;
		 // The modes are taken from _R2 only, with no ordering or precedence between mode values.
		 leRight.ClipMode = _R2.ClipMode;
		 leRight.ChannelMode = _R2.ChannelMode;
		 leRight.m_RestoreXtAll = (byte)(leLeft.RestoreXtAll | _R2.RestoreXtAll);
		 leRight.m_RestoreXtGroup = (byte)(leLeft.RestoreXtGroup | _R2.RestoreXtGroup);
		 leRight.CanDeleteFile = leLeft.CanDeleteFile || _R2.CanDeleteFile;
		 leRight.CanCreateLightAsset = leLeft.CanCreateLightAsset || _R2.CanCreateLightAsset;
		 leRight.CanViewMediaMgmtViews = leLeft.CanViewMediaMgmtViews || _R2.CanViewMediaMgmtViews;
		 leRight.CanConfigureRemoteManager = leLeft.CanConfigureRemoteManager || _R2.CanConfigureRemoteManager;
		 leRight.CanConfigureAllServers = leLeft.CanConfigureAllServers || _R2.CanConfigureAllServers;
		 // AND, not OR: the merged set keeps these two flags only when both inputs have them set.
		 leRight.CanUseEndCue = leLeft.CanUseEndCue && _R2.CanUseEndCue;
		 leRight.ForceDeleteClipEvenInPlaylist_Timeline = leLeft.ForceDeleteClipEvenInPlaylist_Timeline && _R2.ForceDeleteClipEvenInPlaylist_Timeline;
		 // Returned through the IDARights interface. Calling simpleOr again on the result merges a
		 // further set the same way.
		 return leRight;
	 }
		#endregion
	}
}
