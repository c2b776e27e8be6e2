/*
 * Mutable description of one playlist channel: LSM serial and name, player live-train fields, MS
 * list settings, channel and recorder numbers, lock and routage machine numbers, Pgm/Prv role and
 * control flags. Each property reads and writes its own backing field. The constructor calls Reset
 * to set the starting values. The Is…Channel helpers classify the channel from PgmPrvType alone,
 * and ToString builds the display label from DefaultName and ChannelName.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class PlaylistChannelInfos : IDAPlaylistChannelInfos
	{
		#region private attributes
		uint m_LsmSerialNumber;
		string m_DefaultName;
		uint m_PlayerLiveTrainLsmSN;
		string m_PlayerLiveTrainCamera;
		int m_MSListID;
		byte m_MSListPos;
		byte m_MSListType;
		byte m_MSUnsync;
		string m_ChannelName;
		int m_ChannelNum;
		int m_RecorderNum;
		int m_Channeltype;
		int m_LockRoutageMachineNum;
		CIPRemoteConstants.PgmPrvType m_PgmPrvType;
		bool m_PrvWithPgmCLCued;
		bool m_CanIControl;
		uint m_RoutageMachineNum;
		bool m_isOnAir;
		bool m_isLocked;
		bool m_hasChannelControl;
		string m_LsmName;
		#endregion

		#region public properties
		public UInt32 LsmSerialNumber { get { return m_LsmSerialNumber; } set { m_LsmSerialNumber = value; } }
		public string DefaultName { get { return m_DefaultName; } set { m_DefaultName = value; } }
		public UInt32 PlayerLiveTrainLsmSN { get { return m_PlayerLiveTrainLsmSN; } set { m_PlayerLiveTrainLsmSN = value; } }
		public string PlayerLiveTrainCamera { get { return m_PlayerLiveTrainCamera; } set { m_PlayerLiveTrainCamera = value; } }
		public int MSListID { get { return m_MSListID; } set { m_MSListID = value; } }
		public byte MSListPos { get { return m_MSListPos; } set { m_MSListPos = value; } }
		public byte MSListType { get { return m_MSListType; } set { m_MSListType = value; } }
		public byte MSUnsync { get { return m_MSUnsync; } set { m_MSUnsync = value; } }
		public string ChannelName { get { return m_ChannelName; } set { m_ChannelName = value; } }
		public int ChannelNum { get { return m_ChannelNum; } set { m_ChannelNum = value; } }
		public int RecorderNum { get { return m_RecorderNum; } set { m_RecorderNum = value; } }
		public int ChannelType { get { return m_Channeltype; } set { m_Channeltype = value; } }
		public int LockRoutageMachineNum { get { return m_LockRoutageMachineNum; } set { m_LockRoutageMachineNum = value; } }
		public CIPRemoteConstants.PgmPrvType PgmPrvType { get { return m_PgmPrvType; } set { m_PgmPrvType = value; } }
		public bool PrvWithPgmCLCued { get { return m_PrvWithPgmCLCued; } set { m_PrvWithPgmCLCued = value; } }
		public bool CanIControl { get { return m_CanIControl; } set { m_CanIControl = value; } }
        public UInt32 RoutageMachineNum { get { return m_RoutageMachineNum; } set { m_RoutageMachineNum = value; } }
        public bool IsOnAir { get { return m_isOnAir; } set { m_isOnAir = value; } }
		public bool IsLocked { get { return m_isLocked; } set { m_isLocked = value; } }
		public bool HasChannelControl { get { return m_hasChannelControl; } set { m_hasChannelControl = value; } }
		public string LsmName { get { return m_LsmName; } set { m_LsmName = value; } }
		#endregion

		#region constructor
		public PlaylistChannelInfos()
		{
			try
			{
				// Any exception from Reset is swallowed, so construction does not fail here; Reset
				// also catches everything itself.
				Reset();
			}
			catch
			{ }
		}
		#endregion

		#region public methods
        /// <summary>
        /// Restores the starting values: MSListID and LockRoutageMachineNum become -1, the strings
        /// become empty, the numbers become 0, PgmPrvType becomes None and CanIControl becomes
        /// true. RecorderNum, ChannelType, RoutageMachineNum, IsOnAir, IsLocked and
        /// HasChannelControl are not assigned, so they keep their current values, or the type
        /// defaults right after construction.
        /// </summary>
        public void Reset()
	    {
		    try
		    {
			    LsmSerialNumber = 0;
			    DefaultName = "";
                PlayerLiveTrainLsmSN = 0;
			    PlayerLiveTrainCamera = "";
			    MSListID = -1;
			    MSListPos = 0;
			    MSListType = 0;
			    ChannelName = "";
                ChannelNum = 0;
                MSUnsync = 0;
                LockRoutageMachineNum = -1;
			    PgmPrvType = CIPRemoteConstants.PgmPrvType.None;
                PrvWithPgmCLCued = false;
			    // CanIControl and LsmName are set through their fields, which has the same effect
			    // as the properties because those setters only store the value.
			    m_CanIControl = true;
			    m_LsmName = "";
		    }
		    catch
		    { }
	    }

	    /// <summary>
	    /// Returns true only when PgmPrvType is Pgm or Prv. None or any other value returns false,
	    /// and so does an exception caught below.
	    /// </summary>
	    public bool IsPgmPrvMode()
	    {
		    try
		    {
			    if (PgmPrvType == CIPRemoteConstants.PgmPrvType.Pgm || PgmPrvType == CIPRemoteConstants.PgmPrvType.Prv)
				    return true;
		    }
		    catch
		    {   }
		    return false;
	    }
	    /// <summary>
	    /// Returns true only for Pgm; a Prv or None channel returns false.
	    /// </summary>
	    public bool IsPgmChannel()
	    {
		    try
		    {
			    if (PgmPrvType == CIPRemoteConstants.PgmPrvType.Pgm)
				    return true;
		    }
		    catch
		    {   }
		    return false;
	    }
	    /// <summary>
	    /// Returns true only for Prv; this is the mirror of IsPgmChannel.
	    /// </summary>
	    public bool IsPrvChannel()
	    {
		    try
		    {
			    if (PgmPrvType == CIPRemoteConstants.PgmPrvType.Prv)
				    return true;
		    }
		    catch
		    {   }
		    return false;
	    }
	    /// <summary>
	    /// With DefaultName "Cam A" and ChannelName "Replay", this returns "Cam A (Replay)"; an
	    /// empty ChannelName returns just "Cam A".
	    /// </summary>
	    public override string ToString()
	    {
		    if (ChannelName != "")
			    return DefaultName + " (" + ChannelName + ")";
		    else
			    return DefaultName;
	    }
        #endregion
	}
}
