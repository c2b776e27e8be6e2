/*
 * Describes one channel identified by an LSM serial number and a channel number, along with its
 * names, list and fill-key positions, storage, locking user and type. A channel is built either
 * empty through Reset or from a data-access player info record; if reading the record throws, the
 * error is logged and the channel falls back to Reset. Equals(object) and GetHashCode identify a
 * channel by channel number and serial number together, while Equals(ILogicChannelInfo) compares
 * the serial number alone. CanIControl and Camera are computed on each read from the user manager
 * and the multicam utilities.
 */
#region using

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System;

#endregion




namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ChannelInfo : ILogicChannelInfo
    {
        #region private members

        private int m_PlayerID;
        private uint m_LsmSerialNumber;

        private string m_ChannelName;
        private string m_DefaultName;

        private byte m_ChannelNum;
        private int m_MSListID;
        private byte m_MSListPos;
        private byte m_MSListType;
        private int m_FillKeyID;
        private byte m_FillKeyPos;
        private byte m_FillKeyType;
        private byte m_MSUnsync;

        private int m_AssetItemID;
        private int m_AssetID;
        private byte m_NumUser;
        private string m_StorageName;
        private int m_LockUserId;

        private CIPRemoteConstants.ChannelType m_Type;

        private string m_LogType = "ChannelInfo";

        #endregion




        #region public properties

        /// <summary>
        /// Starts from the values Reset assigns, so a new channel has empty names, channel number
        /// 0, and list and fill-key IDs of -1.
        /// </summary>
        public ChannelInfo()
        {
            try
            {
                Reset();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public ChannelInfo(IDAPlayerInfoSerialNumStorage _da)
        {
            try
            {
                m_PlayerID = _da.PlayerID.Value;
                // These reads dereference the data object, so a null argument throws here and is
                // logged, after which the channel is reset to its default fields.
                m_LsmSerialNumber = _da.LsmSerialNum; ;

                m_ChannelName = _da.Name;
                m_DefaultName = _da.DefaultName;

                ChannelNum = _da.Num;
                MSListID = (int)_da.MSListID;
                MSListPos = (byte)_da.MSListPos;
                MSListType = (byte)_da.MSListType;
                FillKeyID = (int)_da.FillKeyID;
                FillKeyPos = (byte)_da.FillKeyPos;
                FillKeyType = (byte)_da.FillKeyType;
                MSUnsync = (byte)_da.MSUnsync;
                // The storage serial number becomes RoutageMachineNum; AssetID, AssetItemID,
                // LockUserID, Mode and Type are not read from the data object here.
                RoutageMachineNum = _da.SerialNumStorage;
                StorageName = _da.StorageName;
                NumUser = _da.StorageNumUser;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                Reset();
            }
        }

        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        public uint LsmSerialNumber
        {
            get { return m_LsmSerialNumber; }
            set { m_LsmSerialNumber = value; }
        }

        public string ChannelName
        {
            get
            {
                return m_ChannelName;
            }

            set
            {
                m_ChannelName = value;
            }
        }

        public string DefaultName
        {
            get
            {
                return m_DefaultName;
            }

            set
            {
                m_DefaultName = value;
            }
        }

        public byte ChannelNum
        {
            get
            {
                return m_ChannelNum;
            }

            set
            {
                m_ChannelNum = value;
            }
        }

        /// <summary>
        /// Converts the one-based ChannelNum to a zero-based index, so channel 3 gives 2. With
        /// ChannelNum 0, as after Reset, 0 - 1 is -1, and the byte cast yields 255 in an unchecked
        /// context.
        /// </summary>
        public byte ChannelIndex
        {
            get { return (byte)(ChannelNum - 1); }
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

        public int FillKeyID
        {
            get { return m_FillKeyID; }
            set { m_FillKeyID = value; }
        }

        public byte FillKeyPos
        {
            get { return m_FillKeyPos; }
            set { m_FillKeyPos = value; }
        }

        public byte FillKeyType
        {
            get { return m_FillKeyType; }
            set { m_FillKeyType = value; }
        }

        public byte MSUnsync
        {
            get { return m_MSUnsync; }
            set { m_MSUnsync = value; }
        }

        public int AssetID
        {
            get { return m_AssetID; }
            set { m_AssetID = value; }
        }

        public int AssetItemID
        {
            get { return m_AssetItemID; }
            set { m_AssetItemID = value; }
        }

        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

        /// <summary>
        /// Re-evaluated on every read by asking the user manager singleton about this serial
        /// number's player channel with this number; the answer is not cached.
        /// </summary>
        public bool CanIControl
        {
            get { return ((ILogicUserManager) LogicStaticInternal.Instance.UserManagerStatic).CanViewRessource(LsmSerialNumber, CIPRemoteConstants.LsmChannelType.Player, ChannelNum, true); }
        }

        /// <summary>
        /// Returns the multicam name for ChannelNum and falls back to 'A' when the lookup throws
        /// for any reason.
        /// </summary>
        public char Camera
        {
            get
            {
                try
                {
                    return MulticamUtilities.GetCameraName(ChannelNum);
                }
                catch
                {
                }

                return 'A';
            }
        }

        public string StorageName
        {
            get { return m_StorageName; }
            set { m_StorageName = value; }
        }

        /// <summary>
        /// Set from the storage serial number in the data-object constructor and not cleared by
        /// Reset.
        /// </summary>
        public uint RoutageMachineNum { get; set; }

        public int LockUserID
        {
            get { return m_LockUserId; }
            set { m_LockUserId = value; }
        }

        public CIPRemoteConstants.ChannelType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public CIPRemoteConstants.Mode Mode { get; set; }

        /// <summary>
        /// Zeroes the numbers, empties the strings, sets the list and fill-key IDs to -1 instead of
        /// 0, and sets the type to Player; AssetID, RoutageMachineNum and Mode keep whatever they
        /// held.
        /// </summary>
        public void Reset()
        {
            m_PlayerID = 0;
            m_LsmSerialNumber = 0;

            m_ChannelName = "";
            m_DefaultName = "";

            m_ChannelNum = 0;
            m_MSListID = -1;
            m_MSListPos = 0;
            m_MSListType = 0;
            m_FillKeyID = -1;
            m_FillKeyPos = 0;
            m_FillKeyType = 0;
            m_MSUnsync = 0;

            m_AssetItemID = 0;
            m_NumUser = 0;
            m_StorageName = "";
            m_LockUserId = 0;

            m_Type = CIPRemoteConstants.ChannelType.Player;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="_obj">The object to compare with the current object.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object _obj)
        {
            try
            {
                // Two ChannelInfo objects match when both ChannelNum and LsmSerialNumber match,
                // whatever their names or lists; any other object falls back to object's reference
                // equality.
                var _channel = _obj as ChannelInfo;
                if (_channel != null)
                {
                    return (_channel.ChannelNum == ChannelNum)
                           && (_channel.LsmSerialNumber == LsmSerialNumber);
                }
            }
            catch
            {
            }

            return base.Equals(_obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            try
            {
                // Uses the same two fields as Equals so equal channels hash alike: channel 2 on
                // serial 7 gives 2 ^ 7 = 5. A serial above int.MaxValue turns into a negative int
                // under an unchecked conversion.
                return ChannelNum ^ (int)LsmSerialNumber;
            }
            catch
            {
            }

            return base.GetHashCode();
        }

        /// <summary>
        /// Returns true if the x machine num is the same than the parameter.
        /// </summary>
        public bool Equals(ILogicChannelInfo other)
        {
            // Unlike Equals(object), this ignores ChannelNum, so two different channels with the
            // same serial number compare equal; null gives false.
            return (other != null) && (other.LsmSerialNumber == LsmSerialNumber);
        }

        #endregion
    }
}
