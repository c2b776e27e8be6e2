/*
 * Holds the state of one player as a set of wrapper fields: DataPrimitif values and DataEnum
 * values stored as bytes. Data moves between it and other objects only through each wrapper's
 * CopyFrom. From fills this instance from a data-access item. To builds a new data-access item
 * through the data-access factory, and Clone builds a new logic item through the logic factory.
 * All three copy the same nineteen fields in the same order. In each, an exception is logged and
 * stops the copy partway. Equality depends only on the LSM serial number and the player number.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using IpdDataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Marked for serialization, which covers the wrapper properties and m_LogType.
    /// </summary>
    [Serializable]
    internal class PlayerItem : ILogicPlayerItemInternal
    {
        #region Properties
        public DataPrimitif<bool> AsWillRunLog { get; private set;}

        public DataPrimitif<bool> CanControl { get; private set; }

        public DataPrimitif<string> DefaultName { get; private set; }

        public DataPrimitif<Guid> Guid { get; private set; }

        public DataPrimitif<bool> HasAlreadyBeenOnline { get; private set; }

        public DataPrimitif<byte> IndexChannel { get; private set; }

        public DataPrimitif<int> LockUserID { get; private set; }

        public DataPrimitif<uint> LsmSerialNum { get; private set; }

        /// <summary>
        /// Stored with a byte as its underlying type. The copy methods cast it to
        /// DataPrimitif&lt;EnumWrapper&lt;Mode&gt;&gt; before calling CopyFrom.
        /// </summary>
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; private set; }

        public DataPrimitif<string> Name { get; private set; }

        public DataPrimitif<byte> Num { get; private set; }

        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; private set; }

        public DataPrimitif<byte> PgmPrvMode { get; private set; }

        public DataPrimitif<bool> IsMix { get; private set; }

        public DataPrimitif<int> PlayerID { get; private set; }

        public DataPrimitif<string> PlayerLiveTrainCamera { get; private set; }

        public DataPrimitif<uint> PlayerLiveTrainLsmSN { get; private set; }

        public DataEnum<CIPRemoteConstants.Role, byte> Role { get; private set; }

        public DataPrimitif<byte> RollGroupID { get; private set; }

        /// <summary>
        /// Used both as the log category and as the string passed to the factory creation calls in
        /// Clone and To.
        /// </summary>
        protected string m_LogType = "LogicPlayerItem";
        #endregion
        #region Constructors
        /// <summary>
        /// Every wrapper must exist before From, Clone or To runs, because they call CopyFrom on
        /// these instances instead of replacing them. A null wrapper would make those calls throw.
        /// </summary>
        public PlayerItem()
        {
            AsWillRunLog = new DataPrimitif<bool>();
            CanControl = new DataPrimitif<bool>();
            DefaultName = new DataPrimitif<string>();
            // Written as System.Guid because the property named Guid hides the type name inside
            // this class.
            Guid = new DataPrimitif<System.Guid>();
            HasAlreadyBeenOnline = new DataPrimitif<bool>();
            IndexChannel = new DataPrimitif<byte>();
            LockUserID = new DataPrimitif<int>();
            LsmSerialNum = new DataPrimitif<uint>();
            Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
            Name = new DataPrimitif<string>();
            Num = new DataPrimitif<byte>();
            Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
            PgmPrvMode = new DataPrimitif<byte>();
            IsMix = new DataPrimitif<bool>();
            PlayerID = new DataPrimitif<int>();
            PlayerLiveTrainCamera = new DataPrimitif<string>();
            PlayerLiveTrainLsmSN = new DataPrimitif<uint>();
            Role = new DataEnum<CIPRemoteConstants.Role, byte>();
            RollGroupID = new DataPrimitif<byte>();
        }

        /// <summary>
        /// The chained this() call runs first, so the wrappers exist when From copies into them.
        /// </summary>
        public PlayerItem(IDAPlayerItem _da)
            : this()
        {
            // Any failure inside From is logged there, so construction still completes, possibly
            // with only some fields filled.
            From(_da);
        }
        #endregion
        #region ILogicPlayerItem Membres

        /// <summary>
        /// Returns a new logic item holding copies of every wrapper. If the factory throws, the
        /// result is null. If a later CopyFrom throws, the item is returned with only the fields
        /// before that point copied.
        /// </summary>
        public object Clone()
        {
            ILogicPlayerItem item = null;
            try
            {
                item = Logic.LogicFactory.Instance.CreateILogicPlayerItem(m_LogType);
                item.AsWillRunLog.CopyFrom(AsWillRunLog);
                item.CanControl.CopyFrom(CanControl);
                item.DefaultName.CopyFrom(DefaultName);
                item.Guid.CopyFrom(Guid);
                item.HasAlreadyBeenOnline.CopyFrom(HasAlreadyBeenOnline);
                item.IndexChannel.CopyFrom(IndexChannel);
                item.LockUserID.CopyFrom(LockUserID);
                item.LsmSerialNum.CopyFrom(LsmSerialNum);
                // The enum wrappers are cast to their DataPrimitif<EnumWrapper<...>> form because
                // CopyFrom is called with that type. The same cast is used for Online and Role.
                item.Mode.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Mode>>)Mode);
                item.Name.CopyFrom(Name);
                item.Num.CopyFrom(Num);
                item.Online.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.OnlineStatus>>)Online);
                item.PgmPrvMode.CopyFrom(PgmPrvMode);
                item.IsMix.CopyFrom(IsMix);
                item.PlayerID.CopyFrom(PlayerID);
                item.PlayerLiveTrainCamera.CopyFrom(PlayerLiveTrainCamera);
                item.PlayerLiveTrainLsmSN.CopyFrom(PlayerLiveTrainLsmSN);
                item.Role.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Role>>)Role);
                item.RollGroupID.CopyFrom(RollGroupID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return item;

        }

        /// <summary>
        /// Overwrites this instance in place from the data-access item. If one CopyFrom throws, the
        /// earlier fields already hold the new values and the later ones keep their old values.
        /// </summary>
        public void From(IDAPlayerItem _da)
        {
            try
            {
                // The copy order matches Clone and To. Keep it in step when adding or removing a
                // field so all three stay symmetrical.
                AsWillRunLog.CopyFrom(_da.AsWillRunLog);
                CanControl.CopyFrom(_da.CanControl);
                DefaultName.CopyFrom(_da.DefaultName);
                Guid.CopyFrom(_da.Guid);
                HasAlreadyBeenOnline.CopyFrom(_da.HasAlreadyBeenOnline);
                IndexChannel.CopyFrom(_da.IndexChannel);
                LockUserID.CopyFrom(_da.LockUserID);
                LsmSerialNum.CopyFrom(_da.LsmSerialNum);
                Mode.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Mode>>)_da.Mode);
                Name.CopyFrom(_da.Name);
                Num.CopyFrom(_da.Num);
                Online.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.OnlineStatus>>)_da.Online);
                PgmPrvMode.CopyFrom(_da.PgmPrvMode);
                IsMix.CopyFrom(_da.IsMix);
                PlayerID.CopyFrom(_da.PlayerID);
                PlayerLiveTrainCamera.CopyFrom(_da.PlayerLiveTrainCamera);
                PlayerLiveTrainLsmSN.CopyFrom(_da.PlayerLiveTrainLsmSN);
                Role.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Role>>)_da.Role);
                RollGroupID.CopyFrom(_da.RollGroupID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of Clone that targets the data-access type. It returns null if the data-access
        /// factory throws, or a partly copied item if a later step throws.
        /// </summary>
        public IDAPlayerItem To()
        {
            IDAPlayerItem item = null;
            try
            {
                item = DataAccess.DAFactory.Instance.CreateIDAPlayerItem(m_LogType);
                item.AsWillRunLog.CopyFrom(AsWillRunLog);
                item.CanControl.CopyFrom(CanControl);
                item.DefaultName.CopyFrom(DefaultName);
                item.Guid.CopyFrom(Guid);
                item.HasAlreadyBeenOnline.CopyFrom(HasAlreadyBeenOnline);
                item.IndexChannel.CopyFrom(IndexChannel);
                item.LockUserID.CopyFrom(LockUserID);
                item.LsmSerialNum.CopyFrom(LsmSerialNum);
                item.Mode.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Mode>>)Mode);
                item.Name.CopyFrom(Name);
                item.Num.CopyFrom(Num);
                item.Online.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.OnlineStatus>>)Online);
                item.PgmPrvMode.CopyFrom(PgmPrvMode);
                item.IsMix.CopyFrom(IsMix);
                item.PlayerID.CopyFrom(PlayerID);
                item.PlayerLiveTrainCamera.CopyFrom(PlayerLiveTrainCamera);
                item.PlayerLiveTrainLsmSN.CopyFrom(PlayerLiveTrainLsmSN);
                item.Role.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.Role>>)Role);
                item.RollGroupID.CopyFrom(RollGroupID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return item;
        }

        #endregion
        #region IEquatable<ILogicPlayerItem> Membres

        /// <summary>
        /// Two players are equal when both LsmSerialNum and Num match. For example, serial 5 with
        /// number 2 equals serial 5 with number 2 even if Name or Online differ. The method reads
        /// other's members directly with no null check, so a null argument throws outside any
        /// catch.
        /// </summary>
        public bool Equals(ILogicPlayerItem other)
        {
            if (other.LsmSerialNum.Value == LsmSerialNum.Value && other.Num.Value == Num.Value)
                return true;
            else
                return false;
        }
        #endregion
    }
}
