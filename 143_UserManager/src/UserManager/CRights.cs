/*
 * Holds one user's permissions as byte bitmasks per element at three scopes (All, Group, User),
 * plus boolean switches and numeric limits, and lets callers query, grant and merge them. CanDo
 * reads the masks: for most action bits, a query at one level also succeeds when a wider scope
 * carries the bit. User checks User, Group and All; Group checks Group and All; All checks only
 * All. SetCanDo writes one bit into exactly the mask named by the level, so the widening happens
 * only when CanDo reads it. The | operator builds a new set from two others: it ORs the masks and
 * most flags, ANDs two flags, and copies the limits and modes from the right-hand operand.
 */
using System;

using RenlaNix;


namespace UserManager
{
	//--------------------------------------
	//				Class
    //--------------------------------------
    /// <summary>
    /// 	set of rights
    /// </summary>
    public class CRights
	{
		//---------------------------------------
		//			Members
        //---------------------------------------
        // Asset_Item
        private byte	m_AssetItemAll;
		/// <summary>
		/// Asset_Item rights are split into three masks, one per scope: All, this Group mask and
		/// the User mask below. CanDo widens across all three for bits 2, 4, 8, 16, 32, 64 and 128,
		/// so every bit of the byte is used. Bit 1 is tested on the User mask only.
		/// </summary>
		private byte	m_AssetItemGroup;
		/// <summary>
		/// Receives every Asset_Item bit that SetCanDo grants with RightLevel.User. It also
		/// receives bit 1 whatever level is passed, because action 1 is user-only in both CanDo and
		/// SetCanDo.
		/// </summary>
		private byte	m_AssetItemUser;

		// Playlist		
		private byte	m_PlayListAll;
		/// <summary>
		/// Playlist masks: CanDo widens bits 2, 4, 8, 16, 32 and 128 across the three scopes and
		/// tests bit 1 on the User mask alone. Bit 64 has no case for Playlist, so a query for it
		/// returns false even when the bit is set.
		/// </summary>
		private byte	m_PlayListGroup;
		/// <summary>
		/// User-scope Playlist mask; SetCanDo with RightLevel.User or with action 1 ORs its bit in
		/// here.
		/// </summary>
		private byte	m_PlayListUser;
        /// <summary>
        /// A plain switch that CanDo never reads. It is only read or changed through the
        /// CanImportPlaylist property, and the | operator merges it with OR.
        /// </summary>
        private bool    m_CanImportPlaylist;

		// Edit
		private byte	m_EditAll;
		/// <summary>
		/// Edit masks: bits 2, 4, 8, 16 and 64 widen across scopes. Bits 1 and 32 are read from
		/// m_EditUser only, and SetCanDo also writes those two bits only there.
		/// </summary>
		private byte	m_EditGroup;
		private byte	m_EditUser;
        /// <summary>
        /// A plain switch outside the Edit masks; CanDo ignores it and the | operator merges it
        /// with OR.
        /// </summary>
        private bool    m_CanImportEdit;

		//Timeline
		private byte	m_TimelineAll;
		/// <summary>
		/// Timeline masks back the Elements.TimeLine cases. Bits 2, 4, 16 and 32 widen across
		/// scopes, bit 1 is user-only, and bit 8 has no case, so it always tests false.
		/// </summary>
		private byte	m_TimelineGroup;
		/// <summary>
		/// User-scope Timeline mask; it is the only mask that holds bit 1 for timelines.
		/// </summary>
		private byte	m_TimelineUser;

		/// <summary>
		/// Starts true in the default constructor, and the | operator merges it with AND. A merged
		/// set keeps it only when both inputs have it, so a single false operand switches it off.
		/// </summary>
		private bool	m_CanUseEndCue;

		// Bin		
		private byte m_BinAll;
		/// <summary>
		/// Bin masks: bits 2, 4, 8 and 16 widen across scopes, and bit 1 is user-only. Bits 32 to
		/// 128 have no Bin case and test false.
		/// </summary>
		private byte m_BinGroup;
		/// <summary>
		/// User-scope Bin mask; action 1 grants always land here, whatever level SetCanDo receives.
		/// </summary>
		private byte m_BinUser;

        // Production
        private byte m_ProductionUser;
        /// <summary>
        /// Production masks are declared in User, Group, All order, but they behave like the other
        /// triplets. Bits 2, 4, 8 and 16 widen, while bits 1 and 32 are read from and written to
        /// m_ProductionUser only.
        /// </summary>
        private byte m_ProductionGroup;
        /// <summary>
        /// All-scope Production mask; a bit set here satisfies Production queries at every level
        /// for the widening actions.
        /// </summary>
        private byte m_ProductionAll;

        // ABRoll
        private byte m_ABRollUser;

		// LogSheet
		private byte m_LogsheetAll;
		/// <summary>
		/// The Logsheet masks back the Elements.Event cases; no case reads them under a Logsheet
		/// element. Bits 2, 4, 32 and 64 widen across scopes, while bits 1, 8 and 16 are user-only.
		/// </summary>
		private byte m_LogsheetGroup;
		/// <summary>
		/// User-scope Logsheet mask; it alone decides Event actions 1, 8 and 16.
		/// </summary>
		private byte m_LogsheetUser;

		// Log
		private byte m_LogAll;
		/// <summary>
		/// Log masks are the smallest triplet: only bits 2 and 4 widen, and bit 1 is user-only.
		/// Every other Log action returns false.
		/// </summary>
		private byte m_LogGroup;
		/// <summary>
		/// User-scope Log mask, the only place bit 1 for logs is stored or tested.
		/// </summary>
		private byte m_LogUser;

		// Console 
		private byte m_ConsoleRights;

		// Metadata
		private bool m_ViewAllRec;
		/// <summary>
		/// These view and control flags, with m_ViewAllRec above, are plain switches that CanDo
		/// never reads. The | operator ORs each one, so the result has a flag whenever either input
		/// has it.
		/// </summary>
		private bool m_ViewAllPlay;
		private bool m_ContAllRec;
		private bool m_ContAllPlay;
		/// <summary>
		/// Same kind of plain switch as the other view flags: public setter, OR-merged, and ignored
		/// by CanDo.
		/// </summary>
		private bool m_ViewAllIngestRec;
		
		// Keyword
		private byte m_KeyWord;
		
		// KeywordGrid
		private byte m_KeyWordGridAll;
		/// <summary>
		/// KeywordGrid masks: bits 2, 4, 8, 16, 32 and 64 widen across scopes, and bit 1 is
		/// user-only. This is distinct from m_KeyWord, which has no scopes.
		/// </summary>
		private byte m_KeyWordGridGroup;
		/// <summary>
		/// User-scope KeywordGrid mask; action 1 reads and writes only this byte.
		/// </summary>
		private byte m_KeyWordGridUser;
		
		// Dictionary
		private byte m_DicoAll;
		/// <summary>
		/// Dictionary masks behind Elements.Dictionary: bits 2, 4, 8, 16, 32 and 64 widen across
		/// scopes, and bit 1 is user-only.
		/// </summary>
		private byte m_DicoGroup;
		private byte m_DicoUser;
		
		// Target
		private byte m_TargetAll;
		/// <summary>
		/// Target masks: only bits 2, 4 and 8 widen, and bit 1 is user-only. Higher bits have no
		/// Target case and test false.
		/// </summary>
		private byte m_TargetGroup;
		private byte m_TargetUser;
		
		// Braveren Plugs
		private byte m_BraverenAll;
		/// <summary>
		/// CanDo and SetCanDo never touch the Braveren masks. They are set only by the user
		/// constructor, read through the getters and ORed by the | operator.
		/// </summary>
		private byte m_BraverenGroup;
		private byte m_BraverenUser;

		// Content Editor Plugs
		private byte m_CEAll;
		/// <summary>
		/// Like the Braveren triplet, these masks are outside CanDo and SetCanDo. They change only
		/// through the user constructor or a | merge.
		/// </summary>
		private byte m_CEGroup;
		private byte m_CEUser;

		// Media Mgmt views
		// Layout
		private byte m_LayoutAll;
		/// <summary>
		/// Layout masks: bits 2, 4, 16 and 32 widen across scopes. Bits 1 and 8 are read from and
		/// written to m_LayoutUser only.
		/// </summary>
		private byte m_LayoutGroup;
		private byte m_LayoutUser;

		// ToolBar
		private byte m_ToolBarAll;
		/// <summary>
		/// ToolBar masks: bits 2, 4, 16 and 32 widen across scopes, and bit 1 is user-only. Bit 8
		/// has no ToolBar case.
		/// </summary>
		private byte m_ToolBarGroup;
		private byte m_ToolBarUser;
		
		// Generic values
		private byte	m_MaxBrowse;					// max item in a browse
		/// <summary>
		/// The default constructor sets 100. During a | merge the right operand's value replaces
		/// the left one's, even if the left one is larger.
		/// </summary>
		private int		m_MaxClip;						// max items in ingest queue

        /// <summary>
        /// The default is 300. Like the other limits, it is copied from the right operand in a |
        /// merge.
        /// </summary>
        private int     m_SecondTransfert;              // max second to restore with second transfert solution
        /// <summary>
        /// The default is 300, and a | merge takes it from the right operand alone.
        /// </summary>
        private int     m_MaxClipDuration;				// max second for transfert
		/// <summary>
		/// Unlike the numeric limits, the | operator ORs this switch, so the merged set has it when
		/// either operand does.
		/// </summary>
		private bool	m_UseLocalChannels;				// local/remote

		/// <summary>
		/// A plain switch: CanDo never reads it, and the | operator ORs it.
		/// </summary>
		private bool	m_CanGrabToFile;				// can create local grab file (rec_to_file)
		
		/// <summary>
		/// CanDo returns this flag for Elements.Metadata with action 2, whatever the level.
		/// </summary>
		private bool	m_CanChangeProfile;				//Can edit profiles in Metadata tab
		/// <summary>
		/// CanDo returns this flag for Elements.Metadata with action 3. There, 3 is a case label
		/// that selects the flag, not a test of bits 1 and 2.
		/// </summary>
		private bool	m_CanManageProfile;				//Can add, delete and rename profiles in Metadata tab 

		/// <summary>
		/// The default constructor casts the integer 2 to the enum for both modes. The | operator
		/// copies both modes from the right operand, so the left operand's mode is lost in a merge.
		/// </summary>
		private CIPRemoteConstants.Mode m_ClipMode;		// clip access
		/// <summary>
		/// Handled exactly like m_ClipMode: default cast from 2, settable, and taken from the right
		/// operand when merging.
		/// </summary>
		private CIPRemoteConstants.Mode m_ChannelMode;  // channel access
		/// <summary>
		/// Only bit 1 of the restore masks is used, through Elements.XtOperation. There is no
		/// User-scope restore mask, so a User-level query for this right returns false.
		/// </summary>
		private byte	m_RestoreXtAll;					// restore from XT
		/// <summary>
		/// Group-scope restore mask; a Group-level query accepts bit 1 here or in m_RestoreXtAll.
		/// </summary>
		private byte	m_RestoreXtGroup;

		/// <summary>
		/// CanDo returns this flag for Elements.MediaMgmt with action 1, with no scopes or bit
		/// test.
		/// </summary>
		private bool	m_CanDeleteFile;				//Can delete xt from disk
		/// <summary>
		/// CanDo returns this flag for Elements.MediaMgmt with action 4.
		/// </summary>
		private bool	m_CanCreateLightAsset;			//Can create light asset from xfile

		/// <summary>
		/// CanDo returns this flag for Elements.MediaMgmt with action 2.
		/// </summary>
		private bool	m_CanViewMediaMgmtViews;			//Can view MediaMgmt views

		/// <summary>
		/// This switch and the one below are not read by CanDo; the | operator merges each with OR.
		/// </summary>
		private bool    m_CanConfigureRemoteManager;		//Can configure Remote Manager (SERVICES)
		/// <summary>
		/// Plain switch with a public setter, OR-merged like m_CanConfigureRemoteManager.
		/// </summary>
		private bool	m_CanConfigureAllServers;			//Can configure All Servers(INGEX, STANDALONE, REMOTE MANAGER)


		/// <summary>
		/// Starts true in the default constructor and is merged with AND, like m_CanUseEndCue. A
		/// merged set keeps it only when both operands do.
		/// </summary>
		private bool m_ForceDeleteClipEvenInPlaylist_Timeline;
		//--------------------------------------
		//			Properties
        //--------------------------------------
        public bool CanUseConsoleVersion
        {
            // Console rights are one mask without scopes, and each property decodes one bit with
            // the same mask CanDo uses for Elements.Console. Example: m_ConsoleRights = 5 gives
            // version true (5 & 1 = 1), config false (5 & 2 = 0) and database true (5 & 4 = 4).
            get{ return (m_ConsoleRights & 1) == 1;}

        }
        /// <summary>
        /// Bit 2 of the console mask; it equals CanDo(Elements.Console, 2, level) for any level.
        /// </summary>
        public bool CanUseConsoleConfig
        {
            get { return (m_ConsoleRights & 2) == 2; }
        }
        /// <summary>
        /// Bit 4 of the console mask; it equals CanDo(Elements.Console, 4, level) for any level.
        /// </summary>
        public bool CanUseConsoleDatabase
        {
            get { return (m_ConsoleRights & 4) == 4; }
        }

		/// <summary>
		/// The mask getters have no setters. Masks change only through the constructors, SetCanDo
		/// or the | operator, and SetCanDo can only add bits, never clear them.
		/// </summary>
		public byte	AssetItemAll		{ get { return m_AssetItemAll; } }	
		public byte	AssetItemGroup		{ get { return m_AssetItemGroup; } }
		public byte	AssetItemUser		{ get { return m_AssetItemUser; } }

		/// <summary>
		/// These return the raw Playlist bytes without widening; use CanDo to get the
		/// All/Group/User combination.
		/// </summary>
		public byte	PlayListAll			{ get { return m_PlayListAll; } }	
		public byte	PlayListGroup		{ get { return m_PlayListGroup; } }
		public byte	PlayListUser		{ get { return m_PlayListUser; } }
        /// <summary>
        /// Unlike the mask properties, the import flags can be set directly, which bypasses
        /// SetCanDo.
        /// </summary>
        public bool CanImportPlaylist       {get{return m_CanImportPlaylist;} set { m_CanImportPlaylist = value; } }

        /// <summary>
        /// Raw Edit masks; bits 1 and 32 are only meaningful in EditUser, because CanDo reads them
        /// nowhere else.
        /// </summary>
        public byte EditAll                { get { return m_EditAll; } }
        public byte EditGroup              { get { return m_EditGroup; } }
        public byte EditUser               { get { return m_EditUser; } }

        /// <summary>
        /// Raw Production masks, returned as stored; callers that need widening must go through
        /// CanDo.
        /// </summary>
        public byte ProductionAll                { get { return m_ProductionAll; } }
        public byte ProductionGroup              { get { return m_ProductionGroup; } }
        public byte ProductionUser               { get { return m_ProductionUser; } }

        /// <summary>
        /// Settable import switch, independent of the Edit masks and of CanDo.
        /// </summary>
        public bool CanImportEdit        { get { return m_CanImportEdit; } set { m_CanImportEdit = value; } }

		/// <summary>
		/// Raw Timeline masks, with no widening applied.
		/// </summary>
		public byte	TimelineAll			{ get { return m_TimelineAll; } }	
		public byte	TimelineGroup		{ get { return m_TimelineGroup; } }	
		public byte	TimelineUser		{ get { return m_TimelineUser; } }	

		/// <summary>
		/// Raw Bin masks, exactly as stored.
		/// </summary>
		public byte	BinAll				{ get { return m_BinAll; } }	
		public byte	BinGroup			{ get { return m_BinGroup; } }	
		public byte	BinUser				{ get { return m_BinUser; } }	
    
        /// <summary>
        /// ABRoll has only a User mask. CanDo tests its bits 1 and 2 whatever level is passed, and
        /// SetCanDo writes them there.
        /// </summary>
        public byte ABRollUser          { get { return m_ABRollUser; } }
        /// <summary>
        /// The Logsheet getters expose the masks that CanDo and SetCanDo use for Elements.Event.
        /// </summary>
        public byte LogsheetAll         { get { return m_LogsheetAll; } }	
		public byte LogsheetGroup       { get { return m_LogsheetGroup; } }	
		public byte LogsheetUser        { get { return m_LogsheetUser; } }	

		/// <summary>
		/// Raw Log masks as stored.
		/// </summary>
		public byte LogAll				{ get { return m_LogAll; } }			
		public byte LogGroup			{ get { return m_LogGroup; } }			
		public byte LogUser				{ get { return m_LogUser; } }			

		/// <summary>
		/// Returns the whole console byte that the three CanUseConsole properties decode bit by
		/// bit.
		/// </summary>
		public byte ConsoleRights		{ get { return m_ConsoleRights; } }	

		/// <summary>
		/// The metadata view and control flags have both getters and setters. CanDo never reads
		/// them, so changing them affects only code that reads the properties.
		/// </summary>
		public bool ViewAllIngestRec	{ get { return m_ViewAllIngestRec; } set{m_ViewAllIngestRec = value;}}
		public bool ViewAllRec			{ get { return m_ViewAllRec; } set{m_ViewAllRec = value;} }
		public bool ViewAllPlay			{ get { return m_ViewAllPlay; } set{m_ViewAllPlay = value;} }
		public bool ContAllRec			{ get { return m_ContAllRec; } set{m_ContAllRec = value;} }
		public bool ContAllPlay			{ get { return m_ContAllPlay; } set{m_ContAllPlay = value;} }

		/// <summary>
		/// The keyword mask has no scopes. CanDo tests bits 1, 2, 4 and 8 of it and ignores the
		/// level.
		/// </summary>
		public byte KeyWord				{ get { return m_KeyWord; } }
		/// <summary>
		/// The KeywordGrid getters return the raw scoped masks, separate from KeyWord.
		/// </summary>
		public byte KeyWordGridAll		{ get { return m_KeyWordGridAll; } }
		public byte KeyWordGridGroup	{ get { return m_KeyWordGridGroup; } }
		public byte KeyWordGridUser		{ get { return m_KeyWordGridUser; } }

		/// <summary>
		/// Raw Dictionary masks as stored.
		/// </summary>
		public byte DicoAll				{ get { return m_DicoAll; } }
		public byte DicoGroup			{ get { return m_DicoGroup; } }
		public byte DicoUser			{ get { return m_DicoUser; } } 

		/// <summary>
		/// Raw Target masks as stored.
		/// </summary>
		public byte TargetAll			{ get { return m_TargetAll; } }
		public byte TargetGroup			{ get { return m_TargetGroup; } }
		public byte TargetUser			{ get { return m_TargetUser; } }

		/// <summary>
		/// Read-only access to masks that no permission check in this class uses.
		/// </summary>
		public byte BraverenAll				{ get { return m_BraverenAll; } } 
		public byte BraverenGroup			{ get { return m_BraverenGroup; } } 
		public byte BraverenUser			{ get { return m_BraverenUser; } } 

		/// <summary>
		/// Read-only like the Braveren getters; these bytes are also ignored by CanDo and SetCanDo.
		/// </summary>
		public byte CEAll				{ get { return m_CEAll; } } 
		public byte CEGroup				{ get { return m_CEGroup; } } 
		public byte CEUser				{ get { return m_CEUser; } }
 
		/// <summary>
		/// Settable switch, merged with OR.
		/// </summary>
		public bool UseLocalChannels	{ get { return m_UseLocalChannels; } set{m_UseLocalChannels = value;} }

		/// <summary>
		/// Raw Layout masks; bits 1 and 8 only count in LayoutUser.
		/// </summary>
		public byte LayoutAll			{ get { return m_LayoutAll; } }
		public byte LayoutGroup			{ get { return m_LayoutGroup; } }
		public byte LayoutUser			{ get { return m_LayoutUser; } }

		/// <summary>
		/// Raw ToolBar masks as stored.
		/// </summary>
		public byte ToolBarAll			{ get { return m_ToolBarAll; } }
		public byte ToolBarGroup		{ get { return m_ToolBarGroup; } }
		public byte ToolBarUser			{ get { return m_ToolBarUser; } }

		/// <summary>
		/// Setting these changes what CanDo returns for Elements.Metadata actions 2 and 3, because
		/// CanDo reads the same fields.
		/// </summary>
		public bool CanChangeProfile	{ get { return m_CanChangeProfile; } set{m_CanChangeProfile = value;} }
		public bool CanManageProfile	{ get { return m_CanManageProfile; } set{m_CanManageProfile = value;} }

		/// <summary>
		/// There are only two restore scopes. Both getters return the byte as stored, and CanDo
		/// uses only bit 1 of each.
		/// </summary>
		public byte RestoreXtAll		{ get { return m_RestoreXtAll; } }
		public byte RestoreXtGroup		{ get { return m_RestoreXtGroup; } }

		/// <summary>
		/// Setting this changes CanDo(Elements.MediaMgmt, 1, any level) directly.
		/// </summary>
		public bool CanDeleteFile		{ get { return m_CanDeleteFile; } set{m_CanDeleteFile = value;} }

		/// <summary>
		/// Setting this changes CanDo(Elements.MediaMgmt, 4, any level) directly.
		/// </summary>
		public bool CanCreateLightAsset	{ get { return m_CanCreateLightAsset; } set{m_CanCreateLightAsset = value;} } //USER has the right to create LightAsset from Xfile instance
    
		/// <summary>
		/// Setting this changes CanDo(Elements.MediaMgmt, 2, any level) directly.
		/// </summary>
		public bool CanViewMediaMgmtViews	{ get{return m_CanViewMediaMgmtViews;} set{ m_CanViewMediaMgmtViews = value; }}
		/// <summary>
		/// Settable switches outside CanDo, merged with OR.
		/// </summary>
		public bool CanConfigureRemoteManager{ get { return m_CanConfigureRemoteManager; } set{m_CanConfigureRemoteManager = value;} } 
		public bool CanConfigureAllServers	{ get { return m_CanConfigureAllServers; } set{m_CanConfigureAllServers = value;} }

		/// <summary>
		/// Accepts any byte value. The default is 2, and the right operand's value wins in a |
		/// merge.
		/// </summary>
		public byte MaxBrowse			{ get { return m_MaxBrowse; } set{m_MaxBrowse = value;} }
	
		/// <summary>
		/// These int setters store whatever value they are given. During a | merge the right
		/// operand's value replaces the left one's.
		/// </summary>
		public int MaxClip				{ get { return m_MaxClip; } set{m_MaxClip = value;} } 
		/// <summary>
		/// Defaults to 300 and is copied from the right operand when merging.
		/// </summary>
		public int SecondTransfert		{ get { return m_SecondTransfert; } set{m_SecondTransfert = value;} } 
        /// <summary>
        /// Defaults to 300 and is copied from the right operand when merging.
        /// </summary>
        public int MaxClipDuration		{ get { return m_MaxClipDuration; } set{m_MaxClipDuration = value;} }

		/// <summary>
		/// Both mode setters store any enum value. A | merge copies both from the right operand.
		/// </summary>
		public CIPRemoteConstants.Mode ClipMode		{ get { return m_ClipMode; } set{m_ClipMode = value;} } 
		public CIPRemoteConstants.Mode ChannelMode	{ get { return m_ChannelMode; } set{m_ChannelMode = value;} }

		/// <summary>
		/// Settable switch, merged with OR.
		/// </summary>
		public bool CanGrabToFile			{ get { return m_CanGrabToFile; } set{m_CanGrabToFile = value;} }

        /// <summary>
        /// Settable switch that a | merge combines with AND, so it survives only when both sides
        /// allow it.
        /// </summary>
        public bool CanUseEndCue { get { return m_CanUseEndCue; } set { m_CanUseEndCue = value; } }

        /// <summary>
        /// Settable switch, combined with AND in a | merge like CanUseEndCue.
        /// </summary>
        public bool ForceDeleteClipEvenInPlaylist_Timeline { get { return m_ForceDeleteClipEvenInPlaylist_Timeline; } set { m_ForceDeleteClipEvenInPlaylist_Timeline = value; } }
		
		//--------------------------------------
		//	constructor/destructor
		//--------------------------------------
		private int m_LogType = 32;    

		/// <summary>
		/// Default constructor
		/// </summary>
		public CRights()
		{
			// No rights 
			m_AssetItemAll	= 0;
			// Every mask listed here starts at zero. The language also gives any field not listed
			// (keyword, dictionary, target, toolbar, restore masks and several flags) zero or
			// false, so a fresh set grants nothing through CanDo.
			m_AssetItemGroup= 0;
			m_AssetItemUser	= 0;

			m_PlayListAll	= 0;
			m_PlayListGroup	= 0;
			m_PlayListUser	= 0;
            // False, so a fresh set contributes nothing to the OR merge of the import flag.
            m_CanImportPlaylist = false;

            m_EditAll = 0;
            m_EditGroup = 0;
            m_EditUser = 0;

			// False, so in an OR merge a fresh operand leaves the other side's import flag
			// unchanged.
			m_CanImportEdit = false;

			m_TimelineAll	= 0;
			m_TimelineGroup	= 0;
			m_TimelineUser	= 0;
 
			m_BinAll		= 0;
			m_BinGroup		= 0;
			m_BinUser		= 0;

            m_ProductionAll = 0;
            m_ProductionGroup = 0;
            m_ProductionUser = 0;

			m_ABRollUser	= 0;

			m_LogsheetAll	= 0;
			m_LogsheetGroup	= 0;
			m_LogsheetUser	= 0;

			m_LogAll		= 0;
			m_LogGroup		= 0;
			m_LogUser		= 0;

			// With a zero console mask, all three CanUseConsole properties return false.
			m_ConsoleRights	= 0;

			// All view and control flags start false, the neutral value for their OR merge.
			m_ViewAllRec	= false;
			m_ViewAllPlay	= false;
			m_ContAllRec	= false;
			m_ContAllPlay	= false;
			m_ViewAllIngestRec = false;

			// These four limits are the only non-zero numbers in a fresh set. Because | copies
			// limits from its right operand, merging with a fresh set on the right resets the
			// limits to 2, 100, 300 and 300.
			m_MaxBrowse		= 2;
			// The default queue limit; it is replaced wholesale in a merge, not combined.
			m_MaxClip		= 100;
            // The default of 300 applies until the user constructor, the setter or a | merge
            // replaces it.
            m_SecondTransfert = 300;
            // The same 300 default, independent of m_SecondTransfert.
            m_MaxClipDuration = 300;

			m_LayoutAll		= 0;
			m_LayoutGroup	= 0;
			m_LayoutUser	= 0;
			// False is the neutral value for the OR merge of this switch.
			m_UseLocalChannels = false;

			// Both start false; the | operator ORs each one.
			m_CanGrabToFile				= false;
			m_CanCreateLightAsset		= false;				//Can create light asset from xfile

			// Both modes are cast from the integer 2 rather than a named enum member. A | merge
			// with a fresh set on the right copies this 2 into the result.
			m_ClipMode		= (CIPRemoteConstants.Mode)2;
			m_ChannelMode	= (CIPRemoteConstants.Mode)2;

            // Starting true means that, under the AND in the | operator, a fresh set used as an
            // operand leaves the other operand's value unchanged.
            m_CanUseEndCue = true;

			// True for the same reason as m_CanUseEndCue: the AND merge then lets a fresh operand
			// pass the other side's value through.
			m_ForceDeleteClipEvenInPlaylist_Timeline = true;
		}
		/// <summary>
		/// User Constructor
		/// </summary>
		public CRights(byte _AssetItemAll, byte _AssetItemGroup, byte _AssetItemUser, 
				byte _PlayListAll, byte _PlayListGroup, byte _PlayListUser,
				byte _BinAll, byte _BinGroup, byte _BinUser,
				byte _LogsheetAll, byte _LogsheetGroup, byte _LogsheetUser,
				byte _LogAll, byte _LogGroup, byte _LogUser,
				byte _ConsoleRights, bool _ViewAllRec, bool _ViewAllPlay, 
				bool _ContAllRec, bool _ContAllPlay, 
				byte _KeyWord, byte _KeyWordGridAll, byte _KeyWordGridGroup, byte _KeyWordGridUser,
				byte _DicoAll, byte _DicoGroup, byte _DicoUser, 
				byte _TargetAll, byte _TargetGroup, byte _TargetUser,
				byte _BraverenAll, byte _BraverenGroup, byte _BraverenUser,
				byte _CEAll, byte _CEGroup, byte _CEUser,
				byte _MaxBrowse, int _MaxClip, int _SecondTransfert, int _MaxClipDuration,  
				bool _UseLocalChannels,
				byte _LayoutAll, byte _LayoutGroup, byte _LayoutUser,
				byte _ToolBarAll, byte _ToolBarGroup, byte _ToolBarUser,
	            bool _CanImportPlaylist, bool _CanGrabToFile, bool _CanChangeProfile, bool _CanManageProfile,
				CIPRemoteConstants.Mode _ClipMode, CIPRemoteConstants.Mode _ChannelMode,
				byte _TimelineAll, byte _TimelineGroup, byte _TimelineUser,
				byte _RestoreXtAl, byte _RestoreXtGroup, bool _CanDeleteFile,
				bool _CanViewMediaMgmtViews, bool _ViewAllIngestRec,
				bool _CanConfigureRemoteManager, bool _CanConfigureAllServers, bool _CanUseEndCue, bool _ForceDeleteClipEvenInPlaylist_Timeline,
				byte _ABRollUser, bool _CanCreateLightAsset,
				byte _EditAll, byte _EditGroup, byte _EditUser, bool _CanImportEdit,
                byte _ProductionAll, byte _ProductionGroup, byte _ProductionUser)
		{
			// Arguments are positional, and many share the byte type, so swapping two in a call
			// still compiles. The parameter order does not follow the field order; for example,
			// the Edit and Production triplets come last. The try only logs, under m_LogType,
			// which the field initialiser sets before this body runs.
			try
			{
				// Asset_Item
				m_AssetItemAll	= _AssetItemAll;
				// Each field takes its argument as given, with no range check. Any byte is a valid
				// mask, and bits with no CanDo case are stored but never tested.
				m_AssetItemGroup= _AssetItemGroup;
				m_AssetItemUser	= _AssetItemUser;

				// Playlist
				m_PlayListAll	= _PlayListAll;
				m_PlayListGroup	= _PlayListGroup;
				m_PlayListUser	= _PlayListUser;
				// The import flag comes well after the Playlist masks in the parameter list, next
				// to the grab and profile flags.
				m_CanImportPlaylist = _CanImportPlaylist;

                // The Edit and Production arguments are the last parameters of the constructor,
                // though they are assigned early here.
                m_EditAll = _EditAll;
                m_EditGroup = _EditGroup;
                m_EditUser = _EditUser;
				m_CanImportEdit = _CanImportEdit;

                // Production takes the last three arguments of the constructor.
                m_ProductionAll = _ProductionAll;
                m_ProductionGroup = _ProductionGroup;
                m_ProductionUser = _ProductionUser;

				//Timeline
				m_TimelineAll	= _TimelineAll;
				m_TimelineGroup	= _TimelineGroup;	
				m_TimelineUser	= _TimelineUser;

				// Bin
				m_BinAll		= _BinAll;
				m_BinGroup		= _BinGroup;
				m_BinUser		= _BinUser;

                // ABRoll
                m_ABRollUser	= _ABRollUser;

                // Logsheet
                m_LogsheetAll	= _LogsheetAll;
				m_LogsheetGroup	= _LogsheetGroup;
				m_LogsheetUser	= _LogsheetUser;
			
				// Log
				m_LogAll		= _LogAll;
				m_LogGroup		= _LogGroup;
				m_LogUser		= _LogUser;
			
				// Console
				m_ConsoleRights	= _ConsoleRights;

				// Metadata
				m_ViewAllRec	= _ViewAllRec;
				m_ViewAllPlay	= _ViewAllPlay;
				m_ContAllRec	= _ContAllRec;
				m_ContAllPlay	= _ContAllPlay;
				m_ViewAllIngestRec = _ViewAllIngestRec;
			
				// KeyWord
				m_KeyWord		= _KeyWord;
			
				// KeyWordGrid
				m_KeyWordGridAll	= _KeyWordGridAll;
				m_KeyWordGridGroup	= _KeyWordGridGroup;
				m_KeyWordGridUser	= _KeyWordGridUser;

				// Dico
				m_DicoAll		= _DicoAll;
				m_DicoGroup		= _DicoGroup;
				m_DicoUser		= _DicoUser;

				// Target
				m_TargetAll		= _TargetAll;
				m_TargetGroup	= _TargetGroup;
				m_TargetUser	= _TargetUser;

				// Braveren Plugs
				m_BraverenAll		= _BraverenAll;
				m_BraverenGroup		= _BraverenGroup;
				m_BraverenUser		= _BraverenUser;

				// Content Editor Plugs
				m_CEAll			= _CEAll;
				m_CEGroup		= _CEGroup;
				m_CEUser		= _CEUser;

				// Generic values
				m_MaxBrowse		= _MaxBrowse;
				// The limits are taken as given, so a caller can pass values below or above the
				// defaults of 100 and 300.
				m_MaxClip		= _MaxClip;
                m_SecondTransfert = _SecondTransfert;
                m_MaxClipDuration = _MaxClipDuration;
				// This switch is the argument just after the four limits in the parameter list.
				m_UseLocalChannels	= _UseLocalChannels;

				// Layout
				m_LayoutAll		= _LayoutAll;
				m_LayoutGroup	= _LayoutGroup;
				m_LayoutUser	= _LayoutUser;

				// ToolBar
				m_ToolBarAll		= _ToolBarAll;
				m_ToolBarGroup		= _ToolBarGroup;
				m_ToolBarUser		= _ToolBarUser;

				m_CanGrabToFile				= _CanGrabToFile;
				m_CanChangeProfile			= _CanChangeProfile;
				m_CanManageProfile			= _CanManageProfile;
				m_ClipMode					= _ClipMode;
				m_ChannelMode				= _ChannelMode;
				// The two restore arguments follow the Timeline triplet in the parameter list.
				// Only bit 1 of each matters to CanDo.
				m_RestoreXtAll				= _RestoreXtAl;
				m_RestoreXtGroup			= _RestoreXtGroup;

				// These booleans back the MediaMgmt cases of CanDo directly.
				m_CanDeleteFile				= _CanDeleteFile;
				m_CanCreateLightAsset		= _CanCreateLightAsset;				//Can create light asset from xfile

				m_CanViewMediaMgmtViews		= _CanViewMediaMgmtViews;

				m_CanConfigureRemoteManager = _CanConfigureRemoteManager;		
				m_CanConfigureAllServers	= _CanConfigureAllServers;

                // A caller can pass false here, while the default constructor uses true.
                m_CanUseEndCue = _CanUseEndCue;

				// Last assignment in the try. If an earlier line threw, this and any other
				// unassigned fields would keep zero or false.
				m_ForceDeleteClipEvenInPlaylist_Timeline = _ForceDeleteClipEvenInPlaylist_Timeline;
			
			}
			catch( Exception ex )
			{
				// The exception is logged and swallowed, so the constructor still returns an
				// object. Any fields not yet assigned would then hold their language defaults.
				Log.CLog.Log.AddException( m_LogType, ex );
			}
		}
		
		/// <summary>
		///  test if a User can do something
		/// </summary>
		/// <param name="_elem">The element : Playlist, Asset_Item, Log, Console...</param>
		/// <param name="_Action">the action flag to test</param>
		/// <param name="_level">the level (all, group or user)</param>
		public bool CanDo(Elements _elem, byte _Action, RightLevel _level)
		{		
			// The lookup is two or three nested switches: the element, then the action value,
			// then, for most actions, the level. The action must equal one case label; a combined
			// value such as 6 (bits 2 and 4) matches no case and returns false instead of testing
			// both bits.
			try
			{
				// An element with no case here, such as one backed by the Braveren or CE masks,
				// falls through to the final return false.
				switch( _elem ) // Switch Element
				{			
                    // ABRoll has only a User mask, so the level is ignored. Actions 1 and 2 are
                    // the only ones recognised; any other action breaks out and returns false.
                    case Elements.ABRoll:
                    {
                        switch ( _Action )
                        {
                            // Masking a byte with a single bit and comparing with that bit is true
                            // exactly when the bit is set. For example, 3 & 1 = 1 gives true, and
                            // 2 & 1 = 0 gives false.
                            case 1: return (m_ABRollUser & 1) == 1;
                            case 2: return (m_ABRollUser & 2) == 2;
                        }
                    } break;
					// Bin, like most elements below, mixes user-only actions with scope-widened
					// ones. Example: BinUser 0, BinGroup 4 and BinAll 0 give true for action 4 at
					// User and Group level, but false at All level.
					case Elements.Bin:
						{
							switch( _Action )// Switch Action
							{
								// Action 1 is tested on the User mask alone, with no widening and
								// whatever level is passed. Bit 1 set in BinAll or BinGroup
								// therefore never satisfies it.
								case 1:	return (m_BinUser & 1) == 1;
								case 4:  
									// A wider scope satisfies a narrower query. User accepts the
									// bit in User, Group or All; Group accepts it in Group or All;
									// All accepts it only in All. The || stops at the first mask
									// that has the bit.
									switch( _level )
									{ 
										case RightLevel.All:	return (m_BinAll & 4) == 4;
										case RightLevel.Group:	return (m_BinGroup & 4) == 4 || 
											(m_BinAll & 4) == 4;  
										case RightLevel.User:	return (m_BinUser & 4) == 4 || 
											(m_BinGroup & 4) == 4 || 
											(m_BinAll & 4) == 4;   
									}
										// Reached only when the level matches none of the three
										// cases. It leaves the action switch, the outer break
										// leaves the element switch, and the method returns false.
										break;
								case 2: 
									switch( _level )
									{ 
										case RightLevel.All:	return (m_BinAll & 2) == 2;
										case RightLevel.Group:	return (m_BinGroup & 2) == 2 || 
											(m_BinAll & 2) == 2;  
										case RightLevel.User:	return (m_BinUser & 2) == 2 || 
											(m_BinGroup & 2) == 2 ||
											(m_BinAll & 2) == 2;  
									}
										break;
								case 8: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_BinAll & 8) == 8; 
										case RightLevel.Group:	return (m_BinGroup & 8) == 8 || 
											(m_BinAll & 8) == 8;  
										case RightLevel.User:	return (m_BinUser & 8) == 8 || 
											(m_BinGroup & 8) == 8 ||
											(m_BinAll & 8) == 8;  
									}
										break;
								case 16:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_BinAll & 16) == 16; 
										case RightLevel.Group:	return (m_BinGroup & 16) == 16 || 
											(m_BinAll & 16) == 16;  
										case RightLevel.User:	return (m_BinUser & 16) == 16 || 
											(m_BinGroup & 16) == 16 ||
											(m_BinAll & 16) == 16;  
									}
										break;
							}// Switch Action
						}	
						// Every Bin action that did not return ends here and becomes a denial at
						// the final return.
						break;
                        
                    // Production follows the Bin pattern but adds a second user-only action, 32.
                    case Elements.Production:
                        {
                            switch (_Action)// Switch Action
                            {
                                // Bits 32 and 1 are user-only, while 2, 4, 8 and 16 widen across
                                // scopes. Example: ProductionAll 32 still gives false for action
                                // 32, because only ProductionUser is read.
                                case 32: return (m_ProductionUser & 32) == 32;
                                case 1: return (m_ProductionUser & 1) == 1;
                                case 4:
                                switch (_level)
                                {
                                    case RightLevel.All: return (m_ProductionAll & 4) == 4;
                                    case RightLevel.Group: return (m_ProductionGroup & 4) == 4 ||
                                        (m_ProductionAll & 4) == 4;
                                    case RightLevel.User: return (m_ProductionUser & 4) == 4 ||
                                        (m_ProductionGroup & 4) == 4 ||
                                        (m_ProductionAll & 4) == 4;
                                }
                                break;
                                case 2:
                                switch (_level)
                                {
                                    case RightLevel.All: return (m_ProductionAll & 2) == 2;
                                    case RightLevel.Group: return (m_ProductionGroup & 2) == 2 ||
                                        (m_ProductionAll & 2) == 2;
                                    case RightLevel.User: return (m_ProductionUser & 2) == 2 ||
                                        (m_ProductionGroup & 2) == 2 ||
                                        (m_ProductionAll & 2) == 2;
                                }
                                break;
                                case 8:
                                switch (_level)
                                { 
                                    case RightLevel.All: return (m_ProductionAll & 8) == 8; 
                                    case RightLevel.Group: return (m_ProductionGroup & 8) == 8 ||
                                        (m_ProductionAll & 8) == 8;
                                    case RightLevel.User: return (m_ProductionUser & 8) == 8 ||
                                        (m_ProductionGroup & 8) == 8 ||
                                        (m_ProductionAll & 8) == 8;
                                }
                                break;
                                case 16:
                                switch (_level)
                                { 
                                    case RightLevel.All: return (m_ProductionAll & 16) == 16; 
                                    case RightLevel.Group: return (m_ProductionGroup & 16) == 16 ||
                                        (m_ProductionAll & 16) == 16;
                                    case RightLevel.User: return (m_ProductionUser & 16) == 16 ||
                                        (m_ProductionGroup & 16) == 16 ||
                                        (m_ProductionAll & 16) == 16;
                                }
                                break;
                            }// Switch Action
                        }
                        break;
						
					// Asset_Item is the only element whose widened actions cover all eight bits.
					// Bit 1 alone is user-only.
					case Elements.Asset_Item:
						{
							switch( _Action )// Switch Action
							{
								// The order of the cases inside each switch does not matter,
								// because each action value matches at most one label.
								case 16:
									switch( _level )
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 16) == 16;
										case RightLevel.Group:	return (m_AssetItemGroup & 16) == 16 || 
											(m_AssetItemAll & 16) == 16;  
										case RightLevel.User:	return (m_AssetItemUser & 16) == 16 || 
											(m_AssetItemGroup & 16) == 16 ||
											(m_AssetItemAll & 16) == 16;  
									}
										break;
								// User-only like action 1 for the other elements, and SetCanDo
								// writes this bit only to m_AssetItemUser.
								case 1: return (m_AssetItemUser & 1) == 1;

								case 4:  
									switch( _level )
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 4) == 4; 
										case RightLevel.Group:	return (m_AssetItemGroup & 4) == 4 || 
											(m_AssetItemAll & 4) == 4;  
										case RightLevel.User:	return (m_AssetItemUser & 4) == 4 || 
											(m_AssetItemGroup & 4) == 4 || 
											(m_AssetItemAll & 4) == 4;   
									}
										break;
								case 2: 
									switch( _level )
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 2) == 2;
										case RightLevel.Group:	return (m_AssetItemGroup & 2) == 2 || 
											(m_AssetItemAll & 2) == 2;  
										case RightLevel.User:	return (m_AssetItemUser & 2) == 2 || 
											(m_AssetItemGroup & 2) == 2 ||
											(m_AssetItemAll & 2) == 2;  
									}
										break;
								// 128 is the top bit of the byte. It follows the same three-scope
								// widening as the lower bits.
								case 128: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 128) == 128; 
										case RightLevel.Group:	return (m_AssetItemGroup & 128) == 128 || 
											(m_AssetItemAll & 128) == 128;  
										case RightLevel.User:	return (m_AssetItemUser & 128) == 128 || 
											(m_AssetItemGroup & 128) == 128 ||
											(m_AssetItemAll & 128) == 128;  
									}
										break;
								case 8: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 8) == 8; 
										case RightLevel.Group:	return (m_AssetItemGroup & 8) == 8 || 
											(m_AssetItemAll & 8) == 8;  
										case RightLevel.User:	return (m_AssetItemUser & 8) == 8 || 
											(m_AssetItemGroup & 8) == 8 ||
											(m_AssetItemAll & 8) == 8;  
									}
										break;
								case 32:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 32) == 32; 
										case RightLevel.Group:	return (m_AssetItemGroup & 32) == 32 || 
											(m_AssetItemAll & 32) == 32;  
										case RightLevel.User:	return (m_AssetItemUser & 32) == 32 || 
											(m_AssetItemGroup & 32) == 32 ||
											(m_AssetItemAll & 32) == 32;
									}
									break;
                                case 64:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_AssetItemAll & 64) == 64; 
										case RightLevel.Group:	return (m_AssetItemGroup & 64) == 64 || 
											(m_AssetItemAll & 64) == 64;  
										case RightLevel.User:	return (m_AssetItemUser & 64) == 64 || 
											(m_AssetItemGroup & 64) == 64 ||
											(m_AssetItemAll & 64) == 64;  
									}
                                    break;
							}// Switch Action
						}
						break;
					// Playlist widens six bits (2, 4, 8, 16, 32, 128). Action 64 has no case and
					// returns false.
					case Elements.Playlist:
						{
							switch( _Action )// Switch Action
							{
								// User-only test, independent of PlayListGroup and PlayListAll.
								case 1: return (m_PlayListUser & 1) == 1;
								case 4:  
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 4) == 4; 
										case RightLevel.Group:	return (m_PlayListGroup & 4) == 4 || 
											(m_PlayListAll & 4) == 4;  
										case RightLevel.User:	return (m_PlayListUser & 4) == 4 || 
											(m_PlayListGroup & 4) == 4 || 
											(m_PlayListAll & 4) == 4;   
									}
										break;
								case 2: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 2) == 2;
										case RightLevel.Group:	return (m_PlayListGroup & 2) == 2 || 
											(m_PlayListAll & 2) == 2;  
										case RightLevel.User:	return (m_PlayListUser & 2) == 2 || 
											(m_PlayListGroup & 2) == 2 ||
											(m_PlayListAll & 2) == 2;  
									}
										break;
								case 8: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 8) == 8; 
										case RightLevel.Group:	return (m_PlayListGroup & 8) == 8 || 
											(m_PlayListAll & 8) == 8;  
										case RightLevel.User:	return (m_PlayListUser & 8) == 8 || 
											(m_PlayListGroup & 8) == 8 ||
											(m_PlayListAll & 8) == 8;  
									}
										break;

                                case 16:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 16) == 16; 
										case RightLevel.Group:	return (m_PlayListGroup & 16) == 16 || 
											(m_PlayListAll & 16) == 16;  
										case RightLevel.User:	return (m_PlayListUser & 16) == 16 || 
											(m_PlayListGroup & 16) == 16 ||
											(m_PlayListAll & 16) == 16;
									}
									 break;

                                case 128:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 128) == 128; 
										case RightLevel.Group:	return (m_PlayListGroup & 128) == 128 || 
											(m_PlayListAll & 128) == 128;  
										case RightLevel.User:	return (m_PlayListUser & 128) == 128 || 
											(m_PlayListGroup & 128) == 128 ||
											(m_PlayListAll & 128) == 128;
									}
                                    break;

                                case 32:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_PlayListAll & 32) == 32; 
										case RightLevel.Group:	return (m_PlayListGroup & 32) == 32 || 
											(m_PlayListAll & 32) == 32;  
										case RightLevel.User:	return (m_PlayListUser & 32) == 32 || 
											(m_PlayListGroup & 32) == 32 ||
											(m_PlayListAll & 32) == 32;
									}
                                    break;
							}// Switch Action
						}
						break;
                    // Edit has two user-only actions, 32 and 1. Bits 2, 4, 8, 16 and 64 widen.
                    case Elements.Edit:        
						{
							switch( _Action )// Switch Action
							{
								// Example: EditUser 33 (32 + 1) gives true for actions 32 and 1 at
								// any level. EditAll 32 alone gives false for action 32.
								case 32: return (m_EditUser & 32) == 32;
								case 1: return (m_EditUser & 1) == 1;
								case 4:  
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_EditAll & 4) == 4; 
										case RightLevel.Group:	return (m_EditGroup & 4) == 4 || 
											(m_EditAll & 4) == 4;  
										case RightLevel.User:	return (m_EditUser & 4) == 4 || 
											(m_EditGroup & 4) == 4 || 
											(m_EditAll & 4) == 4;   
									}
										break;
								case 2: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_EditAll & 2) == 2;
										case RightLevel.Group:	return (m_EditGroup & 2) == 2 || 
											(m_EditAll & 2) == 2;  
										case RightLevel.User:	return (m_EditUser & 2) == 2 || 
											(m_EditGroup & 2) == 2 ||
											(m_EditAll & 2) == 2;  
									}
										break;
								case 8: 
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_EditAll & 8) == 8; 
										case RightLevel.Group:	return (m_EditGroup & 8) == 8 || 
											(m_EditAll & 8) == 8;  
										case RightLevel.User:	return (m_EditUser & 8) == 8 || 
											(m_EditGroup & 8) == 8 ||
											(m_EditAll & 8) == 8;  
									}
										break;

                                case 64:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_EditAll & 64) == 64; 
										case RightLevel.Group:	return (m_EditGroup & 64) == 64 || 
											(m_EditAll & 64) == 64;  
										case RightLevel.User:	return (m_EditUser & 64) == 64 || 
											(m_EditGroup & 64) == 64 ||
											(m_EditAll & 64) == 64;
									}
									 break;

                                case 16:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_EditAll & 16) == 16; 
										case RightLevel.Group:	return (m_EditGroup & 16) == 16 || 
											(m_EditAll & 16) == 16;  
										case RightLevel.User:	return (m_EditUser & 16) == 16 || 
											(m_EditGroup & 16) == 16 ||
											(m_EditAll & 16) == 16;
									}
                                    break;
							}// Switch Action
						}
						break;
					// Timeline widens bits 2, 4, 16 and 32. Action 8 has no case and returns
					// false.
					case Elements.TimeLine:		        
						{
						switch( _Action )// Switch Action
						{
							// User-only, like action 1 on the other scoped elements.
							case 1: return ( m_TimelineUser & 1) == 1;
							case 4:  
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TimelineAll & 4) == 4; 
									case RightLevel.Group:	return (m_TimelineGroup & 4) == 4 || 
										(m_TimelineAll & 4) == 4;  
									case RightLevel.User:	return (m_TimelineUser & 4) == 4 || 
										(m_TimelineGroup & 4) == 4 || 
										(m_TimelineAll & 4) == 4;   
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TimelineAll & 2) == 2;
									case RightLevel.Group:	return (m_TimelineGroup & 2) == 2 || 
										(m_TimelineAll & 2) == 2;  
									case RightLevel.User:	return (m_TimelineUser & 2) == 2 || 
										(m_TimelineGroup & 2) == 2 ||
										(m_TimelineAll & 2) == 2;  
								}
									break;
							case 16: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TimelineAll & 16) == 16; 
									case RightLevel.Group:	return (m_TimelineGroup & 16) == 16 || 
										(m_TimelineAll & 16) == 16;  
									case RightLevel.User:	return (m_TimelineUser & 16) == 16 || 
										(m_TimelineGroup & 16) == 16 ||
										(m_TimelineAll & 16) == 16;  
								}
								break;
							case 32:
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TimelineAll & 32) == 32; 
									case RightLevel.Group:	return (m_TimelineGroup & 32) == 32 || 
										(m_TimelineAll & 32) == 32;  
									case RightLevel.User:	return (m_TimelineUser & 32) == 32 || 
										(m_TimelineGroup & 32) == 32 ||
										(m_TimelineAll & 32) == 32;  
								}
								break;
						}// Switch Action
						}
						break;
					// Event actions read the Logsheet masks. Bits 1, 8 and 16 are user-only, and
					// 2, 4, 32 and 64 widen across scopes.
					case Elements.Event:   
						{
						switch( _Action )// Switch Action
						{
							// User-only test on the Logsheet User mask.
							case 1: return (m_LogsheetUser & 1) == 1;
							case 4:  
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LogsheetAll & 4) == 4; 
									case RightLevel.Group:	return (m_LogsheetGroup & 4) == 4 || 
										(m_LogsheetAll & 4) == 4;  
									case RightLevel.User:	return (m_LogsheetUser & 4) == 4 || 
										(m_LogsheetGroup & 4) == 4 || 
										(m_LogsheetAll & 4) == 4;   
								}
									break;
                            // Actions 16 and 8 ignore the level and read only the User mask, so
                            // grants at Group or All scope do not affect them.
                            case 16: return (m_LogsheetUser & 16) == 16;
                            case 8: return (m_LogsheetUser & 8) == 8;
                            case 2:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_LogsheetAll & 2) == 2; 
										case RightLevel.Group:	return (m_LogsheetGroup & 2) == 2 || 
											(m_LogsheetAll & 2) == 2;  
										case RightLevel.User:	return (m_LogsheetUser & 2) == 2 || 
											(m_LogsheetGroup & 2) == 2 ||
											(m_LogsheetAll & 2) == 2;  
									}
									break;
                            case 32:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_LogsheetAll & 32) == 32; 
										case RightLevel.Group:	return (m_LogsheetGroup & 32) == 32 || 
											(m_LogsheetAll & 32) == 32;  
										case RightLevel.User:	return (m_LogsheetUser & 32) == 32 || 
											(m_LogsheetGroup & 32) == 32 ||
											(m_LogsheetAll & 32) == 32;  
									}
									break;
                            case 64:
									switch( _level ) 
									{ 
										case RightLevel.All:	return (m_LogsheetAll & 64) == 64; 
										case RightLevel.Group:	return (m_LogsheetGroup & 64) == 64 || 
											(m_LogsheetAll & 64) == 64;  
										case RightLevel.User:	return (m_LogsheetUser & 64) == 64 || 
											(m_LogsheetGroup & 64) == 64 ||
											(m_LogsheetAll & 64) == 64;  
									}
									break;
						}// Switch Action
						}
						break;
					// Log recognises only actions 1, 2 and 4; any other action returns false.
					case Elements.Log: 
					{
						switch( _Action )// Switch Action
						{
							// User-only; LogAll and LogGroup are not consulted for bit 1.
							case 1:
                                return (m_LogUser & 1) == 1;
							case 4: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LogAll & 4) == 4; 
									case RightLevel.Group:	return (m_LogGroup & 4) == 4 || 
										(m_LogAll & 4) == 4;  
									case RightLevel.User:	return (m_LogUser & 4) == 4 || 
										(m_LogGroup & 4) == 4 ||
										(m_LogAll & 4) == 4;  
								}
								break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LogAll & 2) == 2; 
									case RightLevel.Group:	return (m_LogGroup & 2) == 2 || 
										(m_LogAll & 2) == 2;  
									case RightLevel.User:	return (m_LogUser & 2) == 2 || 
										(m_LogGroup & 2) == 2 ||
										(m_LogAll & 2) == 2;  
								}
								break;
							}// Switch Action				 
						}
						break;
					// Console has a single mask without scopes. The level is ignored, and bits 1,
					// 2 and 4 give the same answers as the CanUseConsole properties.
					case Elements.Console:
						{
						switch( _Action )// Switch Action
						{
							case 2: return (m_ConsoleRights & 2) == 2;
							case 4: return (m_ConsoleRights & 4) == 4;
							case 1: return (m_ConsoleRights & 1) == 1; 
						}// Switch Action
						}
						break;
					// Keyword uses the single m_KeyWord byte. The level is ignored, and only bits
					// 1, 2, 4 and 8 are recognised.
					case Elements.Keyword:
						{
						switch( _Action )// Switch Action
						{
							case 1: return (m_KeyWord & 1) == 1;
							case 4: return (m_KeyWord & 4) == 4;
							case 8: return (m_KeyWord & 8) == 8;
							case 2: return (m_KeyWord & 2) == 2;
						}// Switch Action
						}
						break;
					// KeywordGrid widens bits 2 to 64 across scopes; bit 1 is user-only.
					case Elements.KeywordGrid:
						{
						switch( _Action )// Switch Action
						{
							// User-only test on the KeywordGrid User mask.
							case 1: return (m_KeyWordGridUser & 1) == 1;		
							case 4:  
                                switch (_level) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 4) == 4; 
									case RightLevel.Group:	return (m_KeyWordGridGroup & 4) == 4 || 
										(m_KeyWordGridAll & 4) == 4;  
									case RightLevel.User:	return (m_KeyWordGridUser & 4) == 4 || 
										(m_KeyWordGridGroup & 4) == 4 || 
										(m_KeyWordGridAll & 4) == 4;   
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 2) == 2;
									case RightLevel.Group:	return (m_KeyWordGridGroup & 2) == 2 || 
										(m_KeyWordGridAll & 2) == 2;  
									case RightLevel.User:	return (m_KeyWordGridUser & 2) == 2 || 
										(m_KeyWordGridGroup & 2) == 2 ||
										(m_KeyWordGridAll & 2) == 2;  
								}
								break;
							case 8: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 8) == 8; 
									case RightLevel.Group:	return (m_KeyWordGridGroup & 8) == 8 || 
										(m_KeyWordGridAll & 8) == 8;  
									case RightLevel.User:	return (m_KeyWordGridUser & 8) == 8 || 
										(m_KeyWordGridGroup & 8) == 8 ||
										(m_KeyWordGridAll & 8) == 8;  
								}
								break;
							case 16: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 16) == 16; 
									case RightLevel.Group:	return (m_KeyWordGridGroup & 16) == 16 || 
										(m_KeyWordGridAll & 16) == 16;  
									case RightLevel.User:	return (m_KeyWordGridUser & 16) == 16 || 
										(m_KeyWordGridGroup & 16) == 16 ||
										(m_KeyWordGridAll & 16) == 16;  
								}
								break;
							case 32: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 32) == 32; 
									case RightLevel.Group:	return (m_KeyWordGridGroup & 32) == 32 || 
										(m_KeyWordGridAll & 32) == 32;  
									case RightLevel.User:	return (m_KeyWordGridUser & 32) == 32 || 
										(m_KeyWordGridGroup & 32) == 32 ||
										(m_KeyWordGridAll & 32) == 32;  
								}
								break;
							case 64: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_KeyWordGridAll & 64) == 64; 
									case RightLevel.Group:	return (m_KeyWordGridGroup & 64) == 64 || 
										(m_KeyWordGridAll & 64) == 64;  
									case RightLevel.User:	return (m_KeyWordGridUser & 64) == 64 || 
										(m_KeyWordGridGroup & 64) == 64 ||
										(m_KeyWordGridAll & 64) == 64;  
								}
								break;							
						}
						// This break sits inside the KeywordGrid block and ends that case. Any
						// KeywordGrid action that did not return ends up at the final false.
						break;// Switch Action
						}
					// Dictionary widens bits 2 to 64 across scopes; bit 1 is user-only.
					case Elements.Dictionary: 
						{
						switch( _Action )// Switch Action
						{
							// User-only test; Dictionary grants at Group or All scope never cover
							// action 1.
							case 1: return (m_DicoUser & 1) == 1;
							case 4: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 4) == 4;  
									case RightLevel.Group:	return (m_DicoGroup & 4) == 4 || 
										(m_DicoAll & 4) == 4;  
									case RightLevel.User:	return (m_DicoUser & 4) == 4 || 
										(m_DicoGroup & 4) == 4 || 
										(m_DicoAll & 4) == 4;  
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 2) == 2; 
									case RightLevel.Group:	return (m_DicoGroup & 2) == 2 || 
										(m_DicoAll & 2) == 2;  
									case RightLevel.User:	return (m_DicoUser & 2) == 2 || 
										(m_DicoGroup & 2) == 2 || 
										(m_DicoAll & 2) == 2;  
								}
									break;
							case 8: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 8) == 8;  
									case RightLevel.Group:	return (m_DicoGroup & 8) == 8 || 
										(m_DicoAll & 8) == 8;   
									case RightLevel.User:	return (m_DicoUser & 8) == 8 || 
										(m_DicoGroup & 8) == 8 ||
										(m_DicoAll & 8) == 8; 
								}
									break;									
							case 16: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 16) == 16;  
									case RightLevel.Group:	return (m_DicoGroup & 16) == 16 || 
										(m_DicoAll & 16) == 16;   
									case RightLevel.User:	return (m_DicoUser & 16) == 16 || 
										(m_DicoGroup & 16) == 16 ||
										(m_DicoAll & 16) == 16; 
								}
									break;									
							case 32: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 32) == 32;  
									case RightLevel.Group:	return (m_DicoGroup & 32) == 32 || 
										(m_DicoAll & 32) == 32;   
									case RightLevel.User:	return (m_DicoUser & 32) == 32 || 
										(m_DicoGroup & 32) == 32 ||
										(m_DicoAll & 32) == 32; 
								}
									break;									
							case 64: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_DicoAll & 64) == 64;  
									case RightLevel.Group:	return (m_DicoGroup & 64) == 64 || 
										(m_DicoAll & 64) == 64;   
									case RightLevel.User:	return (m_DicoUser & 64) == 64 || 
										(m_DicoGroup & 64) == 64 ||
										(m_DicoAll & 64) == 64; 
								}
									break;									
						}// Switch Action
						}	
						break;
					// Target recognises actions 1, 2, 4 and 8 only; 1 is user-only.
					case Elements.Target:
						{
						switch( _Action )// Switch Action
						{
							// User-only test on m_TargetUser.
							case 1: return (m_TargetUser & 1) == 1;
							case 4: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TargetAll & 4) == 4;  
									case RightLevel.Group:	return (m_TargetGroup & 4) == 4 || 
										(m_TargetAll & 4) == 4;  
									case RightLevel.User:	return (m_TargetUser & 4) == 4 || 
										(m_TargetGroup & 4) == 4 || 
										(m_TargetAll & 4) == 4;  
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TargetAll & 2) == 2; 
									case RightLevel.Group:	return (m_TargetGroup & 2) == 2 || 
										(m_TargetAll & 2) == 2;  
									case RightLevel.User:	return (m_TargetUser & 2) == 2 || 
										(m_TargetGroup & 2) == 2 || 
										(m_TargetAll & 2) == 2;  
								}
									break;
							case 8: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_TargetAll & 8) == 8;  
									case RightLevel.Group:	return (m_TargetGroup & 8) == 8 || 
										(m_TargetAll & 8) == 8;   
									case RightLevel.User:	return (m_TargetUser & 8) == 8 || 
										(m_TargetGroup & 8) == 8 ||
										(m_TargetAll & 8) == 8; 
								}
									break;
						}// Switch Action
						}
						break;               
					// Layout has two user-only actions, 1 and 8. Bits 2, 4, 16 and 32 widen.
					case Elements.Layout:		        
						{
						switch( _Action )// Switch Action
						{
							// Example: LayoutAll 8 gives false for action 8 at every level,
							// because only LayoutUser is tested.
							case 1: return (m_LayoutUser & 1) == 1;
							case 8: return (m_LayoutUser & 8) == 8;
							case 4:  
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LayoutAll & 4) == 4; 
									case RightLevel.Group:	return (m_LayoutGroup & 4) == 4 || 
										(m_LayoutAll & 4) == 4;   
									case RightLevel.User:	return (m_LayoutUser & 4) == 4 || 
										(m_LayoutGroup & 4) == 4 || 
										(m_LayoutAll & 4) == 4;   
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LayoutAll & 2) == 2; 
									case RightLevel.Group:	return (m_LayoutGroup & 2) == 2 || 
										(m_LayoutAll & 2) == 2;  
									case RightLevel.User:	return (m_LayoutUser & 2) == 2 || 
										(m_LayoutGroup & 2) == 2 ||
										(m_LayoutAll & 2) == 2; 
								}
									break;
							case 32: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LayoutAll & 32) == 32; 
									case RightLevel.Group:	return (m_LayoutGroup & 32) == 32 || 
										(m_LayoutAll & 32) == 32;  
									case RightLevel.User:	return (m_LayoutUser & 32) == 32 || 
										(m_LayoutGroup & 32) == 32 ||
										(m_LayoutAll & 32) == 32;  										
								}
									break;
							case 16: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_LayoutAll & 16) == 16; 
									case RightLevel.Group:	return (m_LayoutGroup & 16) == 16 || 
										(m_LayoutAll & 16) == 16;  
									case RightLevel.User:	return (m_LayoutUser & 16) == 16 || 
										(m_LayoutGroup & 16) == 16 ||
										(m_LayoutAll & 16) == 16;  										
								}
									break;
						}// Switch Action
						}
						break;
					// ToolBar widens bits 2, 4, 16 and 32; bit 1 is user-only. Action 8 has no
					// case here, although Layout has one.
					case Elements.ToolBar:		        
						{
						switch( _Action )// Switch Action
						{
							case 1: return (m_ToolBarUser & 1) == 1;
							case 4:  
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_ToolBarAll & 4) == 4; 
									case RightLevel.Group:	return (m_ToolBarGroup & 4) == 4 || 
										(m_ToolBarAll & 4) == 4;  
									case RightLevel.User:	return (m_ToolBarUser & 4) == 4 || 
										(m_ToolBarGroup & 4) == 4 || 
										(m_ToolBarAll & 4) == 4;   
								}
									break;
							case 2: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_ToolBarAll & 2) == 2; 
									case RightLevel.Group:	return (m_ToolBarGroup & 2) == 2 || 
										(m_ToolBarAll & 2) == 2;  
									case RightLevel.User:	return (m_ToolBarUser & 2) == 2 || 
										(m_ToolBarGroup & 2) == 2 ||
										(m_ToolBarAll & 2) == 2;  
								}
									break;
							case 32: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_ToolBarAll & 32) == 32; 
									case RightLevel.Group:	return (m_ToolBarGroup & 32) == 32 || 
										(m_ToolBarAll & 32) == 32;  
									case RightLevel.User:	return (m_ToolBarUser & 32) == 32 || 
										(m_ToolBarGroup & 32) == 32 ||
										(m_ToolBarAll & 32) == 32;  
								}
									break;
							case 16: 
								switch( _level ) 
								{ 
									case RightLevel.All:	return (m_ToolBarAll & 16) == 16; 
									case RightLevel.Group:	return (m_ToolBarGroup & 16) == 16 || 
										(m_ToolBarAll & 16) == 16;  
									case RightLevel.User:	return (m_ToolBarUser & 16) == 16 || 
										(m_ToolBarGroup & 16) == 16 ||
										(m_ToolBarAll & 16) == 16;  
								}
									break;
						}// Switch Action
						}
						break;
					// For media management the action value selects a boolean field directly, with
					// no bitmask and no use of the level.
					case Elements.MediaMgmt:		        
						{
						switch( _Action )// Switch Action
						{
							// These three flags can also be changed through their public setters.
							// SetCanDo has no MediaMgmt case, so it cannot grant them.
							case 1: return m_CanDeleteFile;
							case 2: return m_CanViewMediaMgmtViews;
							case 4: return m_CanCreateLightAsset;
						}// Switch Action
						}
						break;                
					// For Metadata the action value selects a profile flag. Action 1 and any value
					// other than 2 or 3 return false.
					case Elements.Metadata:		        
						{
						switch( _Action )// Switch Action
						{
							// Same value as the CanChangeProfile property, whatever level is
							// passed.
							case 2: return m_CanChangeProfile;
							// 3 is a case label here, not bits 1 and 2 tested together.
							case 3: return m_CanManageProfile;
						}// Switch Action
						}
						break;                
					// Restore has only All and Group masks, and only action 1. Example:
					// RestoreXtAll 1 gives true at All and Group level, and false at User level
					// because that level has no case.
					case Elements.XtOperation:		        
						{
						switch( _Action )// Switch Action
						{
							case 1: // Restore XT
								switch( _level ) 
								{ 
									// Only bit 1 is tested; other bits in the restore masks are
									// ignored.
									case RightLevel.All:	return (m_RestoreXtAll & 1) == 1; 
									case RightLevel.Group:	return (m_RestoreXtGroup & 1) == 1 || 
										(m_RestoreXtAll & 1) == 1;  
								}
									break;
						}// Switch Action
						}
						break;

				}//End of Elements switch
			}
			catch( Exception ex )
			{
				// An exception is logged under m_LogType and treated as a denial. The caller sees
				// the same false as for a right that is not granted.
				Log.CLog.Log.AddException( m_LogType, ex );
			}

			// Shared result for every unmatched element, action or level, so an unknown request is
			// denied, never granted.
			return false;
		} //End of Can Do
		
        /// <summary>
        /// add a right to the element _elem
        /// </summary>
        public bool SetCanDo(Elements _elem, byte _Action, RightLevel _level)
        {
            // Grants one right by ORing the action bit into one mask: the one named by the level,
            // or the User mask for user-only actions. No widening happens here; a Group grant sets
            // only the Group mask, and CanDo widens it when queried. Bits are never cleared, so a
            // repeated grant changes nothing.
            try
            {
                // Elements with no case here, such as MediaMgmt and Metadata, are left unchanged;
                // their flags are set through the bool properties. An unrecognised action value
                // also changes no mask.
                switch (_elem)
                {
                    // ABRoll has one mask, so the level is ignored and bits 1 and 2 go to
                    // m_ABRollUser.
                    case Elements.ABRoll:
                        {
                            switch (_Action)
                            {
                                case 1:
                                    // The cast back to byte is needed because C# widens byte | int
                                    // to int. The value stays within 0 to 255 because both
                                    // operands fit in a byte.
                                    m_ABRollUser = (byte)(m_ABRollUser | 1); break;
                                case 2:
                                    m_ABRollUser = (byte)(m_ABRollUser | 2); break;
                            }
                        }
                        break;
					// Bin grants follow the layout CanDo reads: action 1 goes to the User mask,
					// and the other recognised bits go to the mask named by the level.
					case Elements.Bin:
                        {
                            switch (_Action)// Switch Action
                            {
                                // Action 1 is written to the User mask whatever level is given,
                                // which matches the user-only test in CanDo.
                                case 1:
                                    m_BinUser = (byte)(m_BinUser | 1); break;
                                // Example: SetCanDo(Bin, 4, Group) turns BinGroup 0 into 4.
                                // Afterwards CanDo(Bin, 4, User) and CanDo(Bin, 4, Group) are
                                // true, and CanDo(Bin, 4, All) stays false.
                                case 4:
                                    switch (_level)
                                    {
                                        // A level outside these three cases sets nothing, and the
                                        // method still returns false.
                                        case RightLevel.All: m_BinAll = (byte)(m_BinAll | 4); break;
                                        case RightLevel.Group: m_BinGroup = (byte)(m_BinGroup | 4); break;
                                        case RightLevel.User: m_BinUser = (byte)(m_BinUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_BinAll = (byte)(m_BinAll | 2); break;
                                        case RightLevel.Group: m_BinGroup = (byte)(m_BinGroup | 2); break;
                                        case RightLevel.User: m_BinUser = (byte)(m_BinUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_BinAll = (byte)(m_BinAll | 8); break;
                                        case RightLevel.Group: m_BinGroup = (byte)(m_BinGroup | 8); break;
                                        case RightLevel.User: m_BinUser = (byte)(m_BinUser | 8); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_BinAll = (byte)(m_BinAll | 16); break;
                                        case RightLevel.Group: m_BinGroup = (byte)(m_BinGroup | 16); break;
                                        case RightLevel.User: m_BinUser = (byte)(m_BinUser | 16); break;
                                    }
                                    break;
                            }// Switch Action
                        }
                        break;

                    // Production grants put actions 32 and 1 in the User mask. Bits 2, 4, 8 and 16
                    // follow the level.
                    case Elements.Production:
                        {
                            switch (_Action)// Switch Action
                            {
                                // User-only grants, matching the user-only tests for these bits in
                                // CanDo.
                                case 32: m_ProductionUser = (byte)(m_ProductionUser | 32); break;
                                case 1: m_ProductionUser = (byte)(m_ProductionUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ProductionAll = (byte)(m_ProductionAll | 4); break;
                                        case RightLevel.Group: m_ProductionGroup = (byte)(m_ProductionGroup | 4); break;
                                        case RightLevel.User: m_ProductionUser = (byte)(m_ProductionUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ProductionAll = (byte)(m_ProductionAll | 2); break;
                                        case RightLevel.Group: m_ProductionGroup = (byte)(m_ProductionGroup | 2); break;
                                        case RightLevel.User: m_ProductionUser = (byte)(m_ProductionUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ProductionAll = (byte)(m_ProductionAll | 8); break;
                                        case RightLevel.Group: m_ProductionGroup = (byte)(m_ProductionGroup | 8); break;
                                        case RightLevel.User: m_ProductionUser = (byte)(m_ProductionUser | 8); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ProductionAll = (byte)(m_ProductionAll | 16); break;
                                        case RightLevel.Group: m_ProductionGroup = (byte)(m_ProductionGroup | 16); break;
                                        case RightLevel.User: m_ProductionUser = (byte)(m_ProductionUser | 16); break;
                                    }
                                    break;
                            }// Switch Action
                        }
                        break;
					// Asset_Item accepts grants for every bit from 1 to 128. Only bit 1 ignores
					// the level.
					case Elements.Asset_Item:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 16); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 16); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 16); break;
                                    }
                                    break;
                                case 1:
                                    // Bit 1 goes to m_AssetItemUser whatever level is passed.
                                    m_AssetItemUser = (byte)(m_AssetItemUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 4); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 4); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 2); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 2); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 8); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 8); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 8); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 32); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 32); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 32); break;
                                    }
                                    break;
                                case 64:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 64); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 64); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 64); break;
                                    }
                                    break;
                                case 128:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_AssetItemAll = (byte)(m_AssetItemAll | 128); break;
                                        case RightLevel.Group: m_AssetItemGroup = (byte)(m_AssetItemGroup | 128); break;
                                        case RightLevel.User: m_AssetItemUser = (byte)(m_AssetItemUser | 128); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Playlist grants cover the same bits that CanDo tests: 1 user-only, and 2, 4,
					// 8, 16, 32 and 128 by level.
					case Elements.Playlist:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_PlayListUser = (byte)(m_PlayListUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 4); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 4); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 2); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 2); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 8); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 8); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 8); break;
                                    }
                                    break;

                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 16); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 16); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 16); break;
                                    }
                                    break;

                                case 128:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 128); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 128); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 128); break;
                                    }
                                    break;

                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_PlayListAll = (byte)(m_PlayListAll | 32); break;
                                        case RightLevel.Group: m_PlayListGroup = (byte)(m_PlayListGroup | 32); break;
                                        case RightLevel.User: m_PlayListUser = (byte)(m_PlayListUser | 32); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					
					// Edit grants mirror CanDo: 32 and 1 go to the User mask, and the rest follow
					// the level.
					case Elements.Edit:
                        {
                            switch (_Action)// Switch Action
                            {
                                // Written to m_EditUser only, since CanDo reads bit 32 of Edit
                                // nowhere else.
                                case 32:
                                    m_EditUser = (byte)(m_EditUser | 32); break;
                                case 1:
                                    m_EditUser = (byte)(m_EditUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_EditAll = (byte)(m_EditAll | 4); break;
                                        case RightLevel.Group: m_EditGroup = (byte)(m_EditGroup | 4); break;
                                        case RightLevel.User: m_EditUser = (byte)(m_EditUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_EditAll = (byte)(m_EditAll | 2); break;
                                        case RightLevel.Group: m_EditGroup = (byte)(m_EditGroup | 2); break;
                                        case RightLevel.User: m_EditUser = (byte)(m_EditUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_EditAll = (byte)(m_EditAll | 8); break;
                                        case RightLevel.Group: m_EditGroup = (byte)(m_EditGroup | 8); break;
                                        case RightLevel.User: m_EditUser = (byte)(m_EditUser | 8); break;
                                    }
                                    break;

                                case 64:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_EditAll = (byte)(m_EditAll | 64); break;
                                        case RightLevel.Group: m_EditGroup = (byte)(m_EditGroup | 64); break;
                                        case RightLevel.User: m_EditUser = (byte)(m_EditUser | 64); break;
                                    }
                                    break;

                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_EditAll = (byte)(m_EditAll | 16); break;
                                        case RightLevel.Group: m_EditGroup = (byte)(m_EditGroup | 16); break;
                                        case RightLevel.User: m_EditUser = (byte)(m_EditUser | 16); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;

					// Timeline grants: bit 1 to the User mask; bits 2, 4, 16 and 32 by level.
					case Elements.TimeLine:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_TimelineUser = (byte)(m_TimelineUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TimelineAll = (byte)(m_TimelineAll | 4); break;
                                        case RightLevel.Group: m_TimelineGroup = (byte)(m_TimelineGroup | 4); break;
                                        case RightLevel.User: m_TimelineUser = (byte)(m_TimelineUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TimelineAll = (byte)(m_TimelineAll | 2); break;
                                        case RightLevel.Group: m_TimelineGroup = (byte)(m_TimelineGroup | 2); break;
                                        case RightLevel.User: m_TimelineUser = (byte)(m_TimelineUser | 2); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TimelineAll = (byte)(m_TimelineAll | 16); break;
                                        case RightLevel.Group: m_TimelineGroup = (byte)(m_TimelineGroup | 16); break;
                                        case RightLevel.User: m_TimelineUser = (byte)(m_TimelineUser | 16); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TimelineAll = (byte)(m_TimelineAll | 32); break;
                                        case RightLevel.Group: m_TimelineGroup = (byte)(m_TimelineGroup | 32); break;
                                        case RightLevel.User: m_TimelineUser = (byte)(m_TimelineUser | 32); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Event grants write the Logsheet masks: bits 1, 8 and 16 to the User mask,
					// and bits 2, 4, 32 and 64 by level.
					case Elements.Event:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_LogsheetUser = (byte)(m_LogsheetUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogsheetAll = (byte)(m_LogsheetAll | 4); break;
                                        case RightLevel.Group: m_LogsheetGroup = (byte)(m_LogsheetGroup | 4); break;
                                        case RightLevel.User: m_LogsheetUser = (byte)(m_LogsheetUser | 4); break;
                                    }
                                    break;
                                // User-only writes for bits 16 and 8; the level argument is not
                                // used for them.
                                case 16: m_LogsheetUser = (byte)(m_LogsheetUser | 16); break;
                                case 8: m_LogsheetUser = (byte)(m_LogsheetUser | 8); break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogsheetAll = (byte)(m_LogsheetAll | 2); break;
                                        case RightLevel.Group: m_LogsheetGroup = (byte)(m_LogsheetGroup | 2); break;
                                        case RightLevel.User: m_LogsheetUser = (byte)(m_LogsheetUser | 2); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogsheetAll = (byte)(m_LogsheetAll | 32); break;
                                        case RightLevel.Group: m_LogsheetGroup = (byte)(m_LogsheetGroup | 32); break;
                                        case RightLevel.User: m_LogsheetUser = (byte)(m_LogsheetUser | 32); break;
                                    }
                                    break;
                                case 64:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogsheetAll = (byte)(m_LogsheetAll | 64); break;
                                        case RightLevel.Group: m_LogsheetGroup = (byte)(m_LogsheetGroup | 64); break;
                                        case RightLevel.User: m_LogsheetUser = (byte)(m_LogsheetUser | 64); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Log grants: bit 1 to the User mask; bits 2 and 4 by level.
					case Elements.Log:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_LogUser = (byte)(m_LogUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogAll = (byte)(m_LogAll | 4); break;
                                        case RightLevel.Group: m_LogGroup = (byte)(m_LogGroup | 4); break;
                                        case RightLevel.User: m_LogUser = (byte)(m_LogUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LogAll = (byte)(m_LogAll | 2); break;
                                        case RightLevel.Group: m_LogGroup = (byte)(m_LogGroup | 2); break;
                                        case RightLevel.User: m_LogUser = (byte)(m_LogUser | 2); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Console grants ignore the level and OR bits 1, 2 or 4 into the single
					// console mask.
					case Elements.Console:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 2:
                                    m_ConsoleRights = (byte)(m_ConsoleRights | 2); break;
                                case 4:
                                    m_ConsoleRights = (byte)(m_ConsoleRights | 4); break;
                                case 1:
                                    m_ConsoleRights = (byte)(m_ConsoleRights | 1); break;
                            }// Switch Action
                        }
						break;
					// Keyword grants ignore the level and OR bits 1, 2, 4 or 8 into m_KeyWord.
					case Elements.Keyword:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_KeyWord = (byte)(m_KeyWord | 1); break;
                                case 4:
                                    m_KeyWord = (byte)(m_KeyWord | 4); break;
                                case 8:
                                    m_KeyWord = (byte)(m_KeyWord | 8); break;
                                case 2:
                                    m_KeyWord = (byte)(m_KeyWord | 2); break;
                            }// Switch Action
                        }
						break;
					// KeywordGrid grants: bit 1 to the User mask; bits 2 to 64 by level.
					case Elements.KeywordGrid:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 4); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 4); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 2); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 2); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 8); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 8); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 8); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 16); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 16); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 16); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 32); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 32); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 32); break;
                                    }
                                    break;
                                case 64:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_KeyWordGridAll = (byte)(m_KeyWordGridAll | 64); break;
                                        case RightLevel.Group: m_KeyWordGridGroup = (byte)(m_KeyWordGridGroup | 64); break;
                                        case RightLevel.User: m_KeyWordGridUser = (byte)(m_KeyWordGridUser | 64); break;
                                    }
                                    break;
                            }
                        }
                        // Ends the KeywordGrid case after its inner switch, whether or not a bit
                        // was set.
                        break;// Switch Action
					// Dictionary grants: bit 1 to the User mask; bits 2 to 64 by level.
					case Elements.Dictionary:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_DicoUser = (byte)(m_DicoUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 4); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 4); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 2); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 2); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 8); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 8); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 8); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 16); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 16); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 16); break;
                                    }
                                    break;
                                case 64:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 64); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 64); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 64); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_DicoAll = (byte)(m_DicoAll | 32); break;
                                        case RightLevel.Group: m_DicoGroup = (byte)(m_DicoGroup | 32); break;
                                        case RightLevel.User: m_DicoUser = (byte)(m_DicoUser | 32); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Target grants: bit 1 to the User mask; bits 2, 4 and 8 by level.
					case Elements.Target:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_TargetUser = (byte)(m_TargetUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TargetAll = (byte)(m_TargetAll | 4); break;
                                        case RightLevel.Group: m_TargetGroup = (byte)(m_TargetGroup | 4); break;
                                        case RightLevel.User: m_TargetUser = (byte)(m_TargetUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TargetAll = (byte)(m_TargetAll | 2); break;
                                        case RightLevel.Group: m_TargetGroup = (byte)(m_TargetGroup | 2); break;
                                        case RightLevel.User: m_TargetUser = (byte)(m_TargetUser | 2); break;
                                    }
                                    break;
                                case 8:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_TargetAll = (byte)(m_TargetAll | 8); break;
                                        case RightLevel.Group: m_TargetGroup = (byte)(m_TargetGroup | 8); break;
                                        case RightLevel.User: m_TargetUser = (byte)(m_TargetUser | 8); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Layout grants put actions 1 and 8 in the User mask. Bits 2, 4, 16 and 32
					// follow the level.
					case Elements.Layout:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_LayoutUser = (byte)(m_LayoutUser | 1); break;
                                // User-only write, matching the user-only test for Layout action 8
                                // in CanDo.
                                case 8:
                                    m_LayoutUser = (byte)(m_LayoutUser | 8); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LayoutAll = (byte)(m_LayoutAll | 4); break;
                                        case RightLevel.Group: m_LayoutGroup = (byte)(m_LayoutGroup | 4); break;
                                        case RightLevel.User: m_LayoutUser = (byte)(m_LayoutUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LayoutAll = (byte)(m_LayoutAll | 2); break;
                                        case RightLevel.Group: m_LayoutGroup = (byte)(m_LayoutGroup | 2); break;
                                        case RightLevel.User: m_LayoutUser = (byte)(m_LayoutUser | 2); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LayoutAll = (byte)(m_LayoutAll | 32); break;
                                        case RightLevel.Group: m_LayoutGroup = (byte)(m_LayoutGroup | 32); break;
                                        case RightLevel.User: m_LayoutUser = (byte)(m_LayoutUser | 32); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_LayoutAll = (byte)(m_LayoutAll | 16); break;
                                        case RightLevel.Group: m_LayoutGroup = (byte)(m_LayoutGroup | 16); break;
                                        case RightLevel.User: m_LayoutUser = (byte)(m_LayoutUser | 16); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// ToolBar grants: bit 1 to the User mask; bits 2, 4, 16 and 32 by level.
					case Elements.ToolBar:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1:
                                    m_ToolBarUser = (byte)(m_ToolBarUser | 1); break;
                                case 4:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ToolBarAll = (byte)(m_ToolBarAll | 4); break;
                                        case RightLevel.Group: m_ToolBarGroup = (byte)(m_ToolBarGroup | 4); break;
                                        case RightLevel.User: m_ToolBarUser = (byte)(m_ToolBarUser | 4); break;
                                    }
                                    break;
                                case 2:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ToolBarAll = (byte)(m_ToolBarAll | 2); break;
                                        case RightLevel.Group: m_ToolBarGroup = (byte)(m_ToolBarGroup | 2); break;
                                        case RightLevel.User: m_ToolBarUser = (byte)(m_ToolBarUser | 2); break;
                                    }
                                    break;
                                case 32:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ToolBarAll = (byte)(m_ToolBarAll | 32); break;
                                        case RightLevel.Group: m_ToolBarGroup = (byte)(m_ToolBarGroup | 32); break;
                                        case RightLevel.User: m_ToolBarUser = (byte)(m_ToolBarUser | 32); break;
                                    }
                                    break;
                                case 16:
                                    switch (_level)
                                    {
                                        case RightLevel.All: m_ToolBarAll = (byte)(m_ToolBarAll | 16); break;
                                        case RightLevel.Group: m_ToolBarGroup = (byte)(m_ToolBarGroup | 16); break;
                                        case RightLevel.User: m_ToolBarUser = (byte)(m_ToolBarUser | 16); break;
                                    }
                                    break;
                            }// Switch Action
                        }
						break;
					// Restore grants accept only action 1 at All or Group level. A User-level
					// request changes nothing, because no User restore mask exists.
					case Elements.XtOperation:
                        {
                            switch (_Action)// Switch Action
                            {
                                case 1: // Restore XT
                                    {
                                        switch (_level)
                                        {
                                            // Sets bit 1 in the chosen restore mask; CanDo then
                                            // reports it for that level and, for All, also for
                                            // Group.
                                            case RightLevel.All: m_RestoreXtAll = (byte)(m_RestoreXtAll | 1); break;
                                            case RightLevel.Group: m_RestoreXtGroup = (byte)(m_RestoreXtGroup | 1); break;
                                        }
                                    } break;
                            }// Switch Action
                        }
						break;
                }//End of Elements switch
            }
            catch( Exception ex )
            {
				// An exception is logged under m_LogType. Any bit already ORed in stays set.
				Log.CLog.Log.AddException( m_LogType, ex );
            }

			// Every path ends here, so the result is false whether or not a bit was set. It tells
			// the caller nothing about success.
			return false;
		} //End of SetCanDo

		/// <summary>
		/// combines R1 and R2 to a new Right
		/// </summary>
		public static CRights operator | ( CRights _R1, CRights _R2 )
		{
			// The merge starts from a default set, then overwrites every field with a combination
			// of the two operands; neither operand is modified. There is no null check, so a null
			// operand throws at the first field read. The result depends on operand order, because
			// limits and modes come from the right operand.
			CRights R = new CRights();

			R.CanImportEdit = _R1.m_CanImportEdit || _R2.m_CanImportEdit;

			// Asset_Item
			R.m_AssetItemAll	= (byte)(_R1.m_AssetItemAll | _R2.m_AssetItemAll);
			// Each mask is ORed bit by bit, so a scope grants a bit if either operand grants it.
			// Example: AssetItemGroup 5 | 2 = 7, bits 1 and 4 from one side and bit 2 from the
			// other.
			R.m_AssetItemGroup	= (byte)(_R1.m_AssetItemGroup | _R2.m_AssetItemGroup);
			R.m_AssetItemUser	= (byte)(_R1.m_AssetItemUser | _R2.m_AssetItemUser);

			// Playlist
			R.m_PlayListAll		= (byte)(_R1.m_PlayListAll | _R2.m_PlayListAll);
			R.m_PlayListGroup	= (byte)(_R1.m_PlayListGroup | _R2.m_PlayListGroup);
			R.m_PlayListUser	= (byte)(_R1.m_PlayListUser | _R2.m_PlayListUser);	
			// Boolean rights are combined with OR, the counterpart of the bitwise OR on the masks.
			R.m_CanImportPlaylist = _R1.m_CanImportPlaylist  || _R2.m_CanImportPlaylist ;

            //Production
            R.m_ProductionAll = (byte)(_R1.m_ProductionAll | _R2.m_ProductionAll);
            // The Production scopes are ORed scope by scope; a Group bit is never moved to another
            // scope.
            R.m_ProductionGroup = (byte)(_R1.m_ProductionGroup | _R2.m_ProductionGroup);
            R.m_ProductionUser = (byte)(_R1.m_ProductionUser | _R2.m_ProductionUser);

			R.m_EditAll		= (byte)(_R1.m_EditAll | _R2.m_EditAll);
			R.m_EditGroup		= (byte)(_R1.m_EditGroup | _R2.m_EditGroup);
			R.m_EditUser	= (byte)(_R1.m_EditUser | _R2.m_EditUser);	
			R.m_CanImportEdit = _R1.m_CanImportEdit  || _R2.m_CanImportEdit ;

			//Timeline
			R.m_TimelineAll		= (byte)(_R1.m_TimelineAll | _R2.m_TimelineAll);
			R.m_TimelineGroup	= (byte)(_R1.m_TimelineGroup | _R2.m_TimelineGroup);
			R.m_TimelineUser	= (byte)(_R1.m_TimelineUser | _R2.m_TimelineUser);	

			R.m_BinAll		= (byte)(_R1.m_BinAll | _R2.m_BinAll);
			R.m_BinGroup	= (byte)(_R1.m_BinGroup | _R2.m_BinGroup);	
			R.m_BinUser		= (byte)(_R1.m_BinUser | _R2.m_BinUser);	

            // The single ABRoll mask is ORed like the scoped ones.
            R.m_ABRollUser = (byte)(_R1.m_ABRollUser | _R2.m_ABRollUser);

            // Event
            R.m_LogsheetAll     = (byte)(_R1.m_LogsheetAll | _R2.m_LogsheetAll);
            // The Logsheet masks behind Elements.Event are ORed scope by scope.
            R.m_LogsheetGroup   = (byte)(_R1.m_LogsheetGroup | _R2.m_LogsheetGroup);
            R.m_LogsheetUser    = (byte)(_R1.m_LogsheetUser | _R2.m_LogsheetUser);
			
			// Log
			R.m_LogAll		= (byte)(_R1.m_LogAll | _R2.m_LogAll);								
			// The Log scopes are combined with the same bitwise OR.
			R.m_LogGroup	= (byte)(_R1.m_LogGroup | _R2.m_LogGroup);								
			R.m_LogUser		= (byte)(_R1.m_LogUser | _R2.m_LogUser);								
			
			// Console
			R.m_ConsoleRights=	(byte)(_R1.m_ConsoleRights | _R2.m_ConsoleRights);

			// Metadata
			R.m_ViewAllRec	= (_R1.m_ViewAllRec || _R2.m_ViewAllRec);
			// The view and control flags are each ORed, so the merged set has a flag when either
			// input has it.
			R.m_ViewAllPlay	= (_R1.m_ViewAllPlay || _R2.m_ViewAllPlay);
			R.m_ContAllRec	= (_R1.m_ContAllRec || _R2.m_ContAllRec);
			R.m_ContAllPlay	= (_R1.m_ContAllPlay || _R2.m_ContAllPlay);
			R.m_ViewAllIngestRec = (_R1.m_ViewAllIngestRec || _R2.m_ViewAllIngestRec);

			// KeyWord value
			R.m_KeyWord		= (byte)(_R1.m_KeyWord | _R2.m_KeyWord);

			// KeyWordGrid value
			R.m_KeyWordGridAll		= (byte)(_R1.m_KeyWordGridAll | _R2.m_KeyWordGridAll);
			// The KeywordGrid scopes are ORed; m_KeyWord just above is ORed as a single byte.
			R.m_KeyWordGridGroup	= (byte)(_R1.m_KeyWordGridGroup | _R2.m_KeyWordGridGroup);
			R.m_KeyWordGridUser		= (byte)(_R1.m_KeyWordGridUser | _R2.m_KeyWordGridUser);

			// Dico value
			R.m_DicoAll		= (byte)(_R1.m_DicoAll | _R2.m_DicoAll);
			// The Dictionary scopes are ORed.
			R.m_DicoGroup	= (byte)(_R1.m_DicoGroup | _R2.m_DicoGroup);			
			R.m_DicoUser	= (byte)(_R1.m_DicoUser | _R2.m_DicoUser);			

			// Target  
			R.m_TargetAll	= (byte)(_R1.m_TargetAll | _R2.m_TargetAll);			
			// The Target scopes are ORed.
			R.m_TargetGroup	= (byte)(_R1.m_TargetGroup | _R2.m_TargetGroup);			
			R.m_TargetUser	= (byte)(_R1.m_TargetUser | _R2.m_TargetUser);			

			// Braveren value
			R.m_BraverenAll		= (byte)(_R1.m_BraverenAll | _R2.m_BraverenAll);
			// The Braveren masks are ORed like the others, although no permission check in this
			// class reads them.
			R.m_BraverenGroup	= (byte)(_R1.m_BraverenGroup | _R2.m_BraverenGroup);			
			R.m_BraverenUser	= (byte)(_R1.m_BraverenUser | _R2.m_BraverenUser);			

			// Content Editor target value
			R.m_CEAll		= (byte)(_R1.m_CEAll | _R2.m_CEAll);
			// The CE masks are ORed scope by scope.
			R.m_CEGroup		= (byte)(_R1.m_CEGroup | _R2.m_CEGroup);			
			R.m_CEUser		= (byte)(_R1.m_CEUser | _R2.m_CEUser);			

			// Generics Values
			R.m_MaxBrowse	= _R2.m_MaxBrowse ;
			// Limits are not combined: the right operand's values are copied. Example: R1.MaxClip
			// 500 and R2.MaxClip 100 give 100 for R1 | R2 and 500 for R2 | R1.
			R.m_MaxClip	= _R2.m_MaxClip ;			
			// Also copied from the right operand, as are MaxBrowse just above and MaxClipDuration
			// below.
			R.m_SecondTransfert = _R2.m_SecondTransfert;
            R.m_MaxClipDuration = _R2.m_MaxClipDuration ;			
			// Unlike the neighbouring limits, this switch is ORed.
			R.m_UseLocalChannels = _R1.m_UseLocalChannels || _R2.m_UseLocalChannels;
				
			// Layout Value
			R.m_LayoutAll	= (byte)(_R1.m_LayoutAll | _R2.m_LayoutAll);
			// The Layout scopes are ORed.
			R.m_LayoutGroup	= (byte)(_R1.m_LayoutGroup | _R2.m_LayoutGroup);			
			R.m_LayoutUser	= (byte)(_R1.m_LayoutUser | _R2.m_LayoutUser);

			// ToolBar Value
			R.m_ToolBarAll	= (byte)(_R1.m_ToolBarAll | _R2.m_ToolBarAll);
			// The ToolBar scopes are ORed.
			R.m_ToolBarGroup= (byte)(_R1.m_ToolBarGroup | _R2.m_ToolBarGroup);			
			R.m_ToolBarUser	= (byte)(_R1.m_ToolBarUser | _R2.m_ToolBarUser);

			// The grab and profile flags are each ORed.
			R.m_CanGrabToFile			= (_R1.m_CanGrabToFile || _R2.m_CanGrabToFile);
			R.m_CanChangeProfile		= (_R1.m_CanChangeProfile || _R2.m_CanChangeProfile);
			R.m_CanManageProfile		= (_R1.m_CanManageProfile || _R2.m_CanManageProfile);
			// Both modes come only from the right operand. A fresh CRights on the right therefore
			// gives the default cast value 2.
			R.m_ClipMode				= _R2.m_ClipMode;
			R.m_ChannelMode				= _R2.m_ChannelMode;
			// The restore masks are ORed scope by scope, and CanDo reads only bit 1 of each.
			R.m_RestoreXtAll			= (byte)(_R1.m_RestoreXtAll | _R2.m_RestoreXtAll);
			R.m_RestoreXtGroup			= (byte)(_R1.m_RestoreXtGroup | _R2.m_RestoreXtGroup);

			// The media management flags are ORed, so CanDo(Elements.MediaMgmt, ...) on the result
			// is true when either operand allows the action.
			R.m_CanDeleteFile			= _R1.m_CanDeleteFile || _R2.m_CanDeleteFile;
			R.m_CanCreateLightAsset		= _R1.CanCreateLightAsset || _R2.m_CanCreateLightAsset;				//Can create light asset from xfile

			// ORed like the other media management flag above.
			R.m_CanViewMediaMgmtViews	= _R1.m_CanViewMediaMgmtViews || _R2.m_CanViewMediaMgmtViews; 
			
			// The configuration flags are each ORed.
			R.m_CanConfigureRemoteManager	= _R1.m_CanConfigureRemoteManager || _R2.m_CanConfigureRemoteManager;		
			R.m_CanConfigureAllServers	= _R1.m_CanConfigureAllServers || _R2.m_CanConfigureAllServers;

            // AND rather than OR: the merged set allows the end cue only if both operands do. The
            // constructor default of true keeps a fresh operand neutral in this merge.
            R.m_CanUseEndCue = _R1.m_CanUseEndCue && _R2.m_CanUseEndCue;
			// Combined with AND for the same effect: one operand with false turns the merged flag
			// off.
			R.m_ForceDeleteClipEvenInPlaylist_Timeline = _R1.m_ForceDeleteClipEvenInPlaylist_Timeline && _R2.m_ForceDeleteClipEvenInPlaylist_Timeline;

			// Returns the new object; a later SetCanDo on the result leaves both operands
			// untouched.
			return R;
		}




	}// End of CRights class
}
