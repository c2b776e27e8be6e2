/*
 * Holds the state of one playback channel as a mutable record: the LSM that plays the timeline,
 * the live-train source used to replay it, list and channel numbers, locking and program/preview
 * settings, and on-air flags. The constructor runs Reset, which returns most fields to their start
 * values. The three predicates compare PgmPrvType with the program and preview values of
 * CIPRemoteConstants.PgmPrvType. ToString builds the channel's label from DefaultName and
 * ChannelName.
 */
using System;
using RenlaNix;

namespace TimeLineObjects
{
    public class ChannelInfos
    {
        //Player LSM
        // The TL will be played on this LSM
        int m_LsmSerialNumber = 0;
        string m_DefaultName = "";
        //In case of FF/FB and the Play is successful, the timeline will be played again and the following
        //2 parameters are to identify the TL to use for playing the TL.
        int m_PlayerLiveTrainLsmSN = 0;
        string m_PlayerLiveTrainCamera="";

        //Tal channel info        
        int m_MSListID = -1;
        byte m_MSListPos = 0;
        /// <summary>
        /// m_MSListType and m_MSUnsync have no initializer, so as byte fields they start at 0, the
        /// same value Reset writes.
        /// </summary>
        byte m_MSListType;
        byte m_MSUnsync;
        string m_ChannelName = "";
        int m_ChannelNum = 0;
        /// <summary>
        /// Reset does not touch this field, so it keeps its last value across a Reset.
        /// </summary>
        int m_Channeltype;
        int m_LockRoutageMachineNum = -1;//the channel is locked by a XT machine if != -1, 0 if by an CE machine;
        byte m_PgmPrvType; //0 normal channel, 1 pgm channel, 2prv channel
        private bool m_PrvWithPgmCLCued=false;
        /// <summary>
        /// Starts true so that a new or reset channel is controllable; Reset writes this field
        /// directly instead of going through CanIControl.
        /// </summary>
        private bool m_CanIControl = true;       

        /// <summary>
        /// Reset leaves this value unchanged as well.
        /// </summary>
        short m_RoutageMachineNum;//the serial number of the XT which is remote controlling the channel indicated below

        //IP minchannel info
        bool m_isOnAir = false;
        bool m_isLocked = false;
        bool m_hasChannelControl = false;

        //Store location LSM
        // Clips are located on this LSM 
        string m_LsmName = "";

        public int LsmSerialNumber
        {
            get { return m_LsmSerialNumber; }
            set { m_LsmSerialNumber = value; }
        }
        public string DefaultName
        {
            get{return m_DefaultName;}
            set{m_DefaultName = value;}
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
            get{ return m_MSUnsync; }
            set { m_MSUnsync = value; }
        }

        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }

        public int ChannelNum
        {
            get{return m_ChannelNum;}
            set{m_ChannelNum = value;}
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
        public short RoutageMachineNum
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

        public string LsmName
        {
            get { return m_LsmName; }
            set { m_LsmName = value; }
        }

        /// <summary>
        /// The catch swallows any exception from Reset, so construction does not fail because of
        /// it; the field initializers already hold the same start values.
        /// </summary>
        public ChannelInfos()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        /// <summary>
        /// Restores the LSM, default name, live-train, list, channel, program/preview, control and
        /// LsmName fields to 0, -1, empty string, false or true as they started. ChannelType,
        /// RoutageMachineNum, IsOnAir, IsLocked and HasChannelControl keep their values.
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
                m_CanIControl = true;
      
                m_LsmName = "";    
            }


            catch { }
        }

       
        // Description: true if PgmPrvType = 1 or 2, false otherwise
        public bool IsPgmPrvMode()
        {
            try
            {
                // Each enum member goes through Convert.ToByte, so the test is on its underlying
                // numeric value. If a conversion throws, the catch falls through and the method
                // answers false.
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.TORBETOR_PGM) ||
                    PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.TORBETOR_PRV))
                {
                    return true;
                }
            }
            catch { }
            // Reached for any PgmPrvType that matches neither constant, and after a conversion
            // failure.
            return false;
        }

        // Description: PgmPrvType = 1
        public bool IsPgmChannel()
        {
            try
            {
                // Uses the same byte comparison as IsPgmPrvMode, limited to the program value.
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.TORBETOR_PGM))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        // Description: PgmPrvType = 2
        public bool IsPrvChannel()
        {
            try
            {
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.TORBETOR_PRV))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Example: DefaultName "PGM1" with ChannelName "A" gives "PGM1 (A)", and an empty
        /// ChannelName gives just "PGM1". A null ChannelName is not equal to "", so it gives "PGM1
        /// ()".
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
