/*
 * Holds a summary of the channels currently selected, as counts and "at least one" flags, for
 * other code to fill in and read. No logic lives here beyond storage. The constructor sets the
 * starting state that every new summary shares, so a summary that no channel has updated yet
 * reports exactly those defaults.
 */
namespace ChannelManager
{
	public class SelectedChannelsInfo
	{
		private bool	m_WithVtr;
		/// <summary>
		/// Counts rather than flags. They start at 0 and are plain ints with no range check.
		/// </summary>
		private int		m_NbPlayers;
		private int		m_NbRecorders;
		/// <summary>
		/// One of the few flags that starts true. It stays true until some code sets it false.
		/// </summary>
		private bool	m_SameLSM;
		private bool	m_AtLeastOneLockedOnAnotherMachine;
		private bool	m_AtLeastOneLocked;
		private bool	m_AtLeastOneUnlocked;
		private bool	m_AtLeastOneGang;
		private bool	m_AtLeastOneUngang;
		private bool	m_AtLeastOneFillKey;
		private bool	m_AtLeastOnePgmPrv;
		private bool	m_ReadyForPgmPrv;
		private bool	m_ReadyForTimeline;
		private bool	m_AtLeastOneTimelineLocked;
		private bool	m_CanControlAll;
		private bool	m_FirstChannelIsLocked;
		private bool	m_FirstChannelIsGanged;
		private bool	m_OneChannelHasGrowingClip;
		/// <summary>
		/// Counts kept separately from AtLeastOnePgmPrv. Both start at 0, so a summary can hold
		/// counts and the flag independently.
		/// </summary>
		private int     m_NbTypePGM;
		private int		m_NbTypePRV;
		/// <summary>
		/// Mode value from the RenlaNix remote constants. The constructor sets it explicitly rather
		/// than relying on the enum's zero value.
		/// </summary>
		private RenlaNix.CIPRemoteConstants.Mode m_XTMode;
		private bool	m_AtleastOnRollGroupID;
		private bool	m_AtLeastOneCanNotBeLocked;


		#region Properties

		public bool WithVtr
		{
			get { return m_WithVtr;}
			set { m_WithVtr = value;}
		}

		public int	NbPlayers
		{
			get { return m_NbPlayers;}
			set { m_NbPlayers = value;}
		}
	
		public int	NbRecorders
		{
			get { return m_NbRecorders;}
			set { m_NbRecorders = value;}
		}
		public bool	SameLSM
		{
			get { return m_SameLSM;}
			set { m_SameLSM = value;}
		}


		public bool	AtLeastOneLockedOnAnotherMachine
		{
			get { return m_AtLeastOneLockedOnAnotherMachine;}
			set { m_AtLeastOneLockedOnAnotherMachine = value;}
		}

		public bool	AtLeastOneLocked
		{
			get { return m_AtLeastOneLocked;}
			set { m_AtLeastOneLocked = value;}
		}

		public bool	AtLeastOneUnlocked
		{
			get { return m_AtLeastOneUnlocked;}
			set { m_AtLeastOneUnlocked = value;}
		}


		public bool	AtLeastOneGang
		{
			get { return m_AtLeastOneGang;}
			set { m_AtLeastOneGang = value;}
		}

		public bool	AtLeastOneUngang
		{
			get { return m_AtLeastOneUngang;}
			set { m_AtLeastOneUngang = value;}
		}


		public bool	AtLeastOneFillKey
		{
			get { return m_AtLeastOneFillKey;}
			set { m_AtLeastOneFillKey = value;}
		}

		public bool	AtLeastOnePgmPrv
		{
			get { return m_AtLeastOnePgmPrv;}
			set { m_AtLeastOnePgmPrv = value;}
		}

		public bool	ReadyForPgmPrv
		{
			get { return m_ReadyForPgmPrv;}
			set { m_ReadyForPgmPrv = value;}
		}

		public bool	ReadyForTimeline
		{
			get { return m_ReadyForTimeline;}
			set { m_ReadyForTimeline = value;}
		}


		public bool	AtLeastOneTimelineLocked
		{
			get { return m_AtLeastOneTimelineLocked;}
			set { m_AtLeastOneTimelineLocked = value;}
		}
		
		public bool	CanControlAll
		{
			get { return m_CanControlAll;}
			set { m_CanControlAll = value;}
		}

		public bool FirstChannelIsLocked
		{
			get { return m_FirstChannelIsLocked;}
			set { m_FirstChannelIsLocked = value;}
		}

		public bool FirstChannelIsGanged
		{
			get { return m_FirstChannelIsGanged;}
			set { m_FirstChannelIsGanged = value;}
		}

		public bool OneChannelHasGrowingClip
		{
			get { return m_OneChannelHasGrowingClip;}
			set { m_OneChannelHasGrowingClip = value;}
		}

		public int	NbTypePGM
		{
			get { return m_NbTypePGM;}
			set { m_NbTypePGM = value;}
		}

		public int NbTypePRV
		{
			get { return m_NbTypePRV;}
			set { m_NbTypePRV = value;}
		}

		public RenlaNix.CIPRemoteConstants.Mode XTMode
		{
			get { return m_XTMode;}
			set { m_XTMode = value;}
		}

		/// <summary>
		/// The name is kept exactly as declared, because callers bind to it.
		/// </summary>
		public bool AtleastOnRollGroupID
		{
			get { return m_AtleastOnRollGroupID;}
			set { m_AtleastOnRollGroupID = value;}
		}

		public bool AtLeastOneCanNotBeLocked
		{
			get { return m_AtLeastOneCanNotBeLocked;}
			set { m_AtLeastOneCanNotBeLocked = value;}
		}
		#endregion 

		/// <summary>
		/// Every bool and int assigned below already has that value by CLR default, except SameLSM
		/// and CanControlAll, which start true. The explicit list serves as a single place to read
		/// the starting state of each member.
		/// </summary>
		public SelectedChannelsInfo()
		{
			try
			{
				m_WithVtr									= false;
				m_NbPlayers									= 0;
				m_NbRecorders								= 0;
				// Starting true means a summary built over no channels reads as "all on the same
				// LSM". Some other code must clear it.
				m_SameLSM									= true;

				m_AtLeastOneLockedOnAnotherMachine			= false;
				m_AtLeastOneLocked							= false;
				m_AtLeastOneUnlocked						= false;

				m_AtLeastOneGang							= false;
				m_AtLeastOneUngang							= false;
				
				m_AtLeastOneFillKey							= false;

				m_AtLeastOnePgmPrv							= false;
				m_ReadyForPgmPrv							= false;

				// Like SameLSM, this starts true, so an empty selection reads as fully
				// controllable.
				m_CanControlAll								= true;

				m_FirstChannelIsLocked						= false;
				m_FirstChannelIsGanged						= false;

				m_OneChannelHasGrowingClip					= false;

				m_NbTypePRV									= 0;
				m_NbTypePGM									= 0;

				m_AtLeastOneTimelineLocked					= false;
				m_ReadyForTimeline							= false;
				// Because this is set explicitly, a new instance reports PLAY whatever the enum's
				// declaration order is.
				m_XTMode									= RenlaNix.CIPRemoteConstants.Mode.PLAY;
				m_AtleastOnRollGroupID						= false;
				m_AtLeastOneCanNotBeLocked                  = false;
			}
			catch{}			
		}

	}
}
