/*
 * Holds the state of one playback channel: its machine serial number and names, live train source,
 * MSList fields, routing and lock machine numbers, PGM/PRV type and control flags. Reset restores
 * the defaults and is called by the constructor. Three helpers classify the channel by PgmPrvType,
 * and ToString builds the display label.
 */
using System;
using RenlaNix;
using IpdDataObject;
using Log.CLog;

namespace PlaylistControler
{
    /// <summary>
    /// Represents channel informations
    /// </summary>
    public class ChannelInfos
    {
        private int m_LsmSerialNumber;
        private string m_DefaultName;
        private int m_PlayerLiveTrainLsmSN;
        private string m_PlayerLiveTrainCamera;
        private int m_MSListID;
        private byte m_MSListPos;
        private byte m_MSListType;
        private byte m_MSUnsync;
        private string m_ChannelName;
        private int m_ChannelNum;
        private int m_RecorderNum;
        private int m_Channeltype;
        private int m_LockRoutageMachineNum;
        private byte m_PgmPrvType;
        private bool m_PrvWithPgmCLCued;
        private bool m_CanIControl;
        /// <summary>
        /// Unlike LockRoutageMachineNum, which is signed and reset to -1, this value is unsigned
        /// and Reset never changes it.
        /// </summary>
        private UInt32 m_RoutageMachineNum;
        private bool m_isOnAir;
        private bool m_isLocked;
        private bool m_hasChannelControl;
        private string m_LsmName;

        public int LsmSerialNumber
        {
            get { return m_LsmSerialNumber; }
            set { m_LsmSerialNumber = value; }
        }
        public string DefaultName
        {
            get { return m_DefaultName; }
            set { m_DefaultName = value; }
        }
        public int PlayerLiveTrainLsmSN
        {
            get { return m_PlayerLiveTrainLsmSN; }
            set { m_PlayerLiveTrainLsmSN = value; }
        }
        public string PlayerLiveTrainCamera
        {
            get { return m_PlayerLiveTrainCamera; }
            set { m_PlayerLiveTrainCamera = value; }
        }
        public int MSListID
        {
            get { return m_MSListID; }
            set { m_MSListID = value; }
        }
        public byte MSListPos
        {
            get { return m_MSListPos; }
            set { m_MSListPos = value; }
        }
        public byte MSListType
        {
            get { return m_MSListType; }
            set { m_MSListType = value; }
        }

        public byte MSUnsync
        {
            get { return m_MSUnsync; }
            set { m_MSUnsync = value; }
        }
        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }
        public int ChannelNum
        {
            get { return m_ChannelNum; }
            set { m_ChannelNum = value; }
        }
        public int RecorderNum
        {
            get { return m_RecorderNum; }
            set { m_RecorderNum = value; }
        }
        public int ChannelType
        {
            get { return m_Channeltype; }
            set { m_Channeltype = value; }
        }
        public int LockRoutageMachineNum
        {
            get { return m_LockRoutageMachineNum; }
            set { m_LockRoutageMachineNum = value; }
        }
        public byte PgmPrvType
        {
            get { return m_PgmPrvType; }
            set { m_PgmPrvType = value; }
        }
        public bool PrvWithPgmCLCued
        {
            get { return m_PrvWithPgmCLCued; }
            set { m_PrvWithPgmCLCued = value; }
        }
        public bool CanIControl
        {
            get { return m_CanIControl; }
            set { m_CanIControl = value; }
        }
        public UInt32 RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set { m_RoutageMachineNum = value; }
        }
        public bool IsOnAir
        {
            get { return m_isOnAir; }
            set { m_isOnAir = value; }
        }

        public bool IsLocked
        {
            get { return m_isLocked; }
            set { m_isLocked = value; }
        }

        public bool HasChannelControl
        {
            get { return m_hasChannelControl; }
            set { m_hasChannelControl = value; }
        }

        /// <summary>
        /// Return the current prodiver name
        /// </summary>
        public string LsmName
        {
            get { return m_LsmName; }
            set { m_LsmName = value; }
        }

        public ChannelInfos()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        /// <summary>
        /// Not every field is reset: RecorderNum, ChannelType, RoutageMachineNum, IsOnAir, IsLocked
        /// and HasChannelControl keep their values, so reusing an instance after Reset carries them
        /// over. MSListID and LockRoutageMachineNum go to -1, other numbers to 0, and strings to
        /// empty.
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
                PgmPrvType = 0;
                PrvWithPgmCLCued = false;
                m_CanIControl = true; //If we want to act as the old pl ctrl software.
                m_LsmName = "";
            }
            catch { }
        }

        /// <summary>
        /// True when PgmPrvType matches the byte value of either PGM or PRV, so this equals
        /// IsPgmChannel() or IsPrvChannel(). An exception from the conversion is swallowed and
        /// gives false.
        /// </summary>
        public bool IsPgmPrvMode()
        {
            try
            {
                if (PgmPrvType == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM) ||
                   PgmPrvType == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV))

                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// The same comparison as IsPgmPrvMode, limited to PGM.
        /// </summary>
        public bool IsPgmChannel()
        {
            try
            {
                if (PgmPrvType == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// The same comparison as IsPgmPrvMode, limited to PRV.
        /// </summary>
        public bool IsPrvChannel()
        {
            try
            {
                if (PgmPrvType == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Example: DefaultName "Player 1" with ChannelName "Cam A" gives "Player 1 (Cam A)", and
        /// an empty ChannelName gives just "Player 1". A null ChannelName is not equal to "" and
        /// gives "Player 1 ()".
        /// </summary>
        public override string ToString()
        {
            if (ChannelName != "")
                return DefaultName + " (" + ChannelName + ")";
            else
                return DefaultName;
        }
    }
}
