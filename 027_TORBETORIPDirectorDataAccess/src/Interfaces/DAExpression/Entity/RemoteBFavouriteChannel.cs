/*
 * Holds one RemoteBFavouriteChannel row as an Entity Framework entity, identified by the pair
 * MachineGuid and FKEY. ChannelType is required; ChannelSN, ChannelNum and ChannelName are
 * optional. Each setter notifies the change tracker before and after storing its value. Only the
 * two key setters compare first and stay silent on an unchanged value. The Nullable<T> columns
 * accept null directly, and ChannelName passes true to SetValidValue so that null is stored rather
 * than rejected.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RemoteBFavouriteChannel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RemoteBFavouriteChannel : EntityObject
    {
        /// <summary>
        /// Sets the three non-nullable columns; ChannelSN, ChannelNum and ChannelName stay null
        /// until assigned. Two instances with the same MachineGuid and FKEY clash as duplicate keys
        /// if both are attached to one context.
        /// </summary>
        public static RemoteBFavouriteChannel CreateRemoteBFavouriteChannel(global::System.Guid machineGuid, byte channelType, byte fKEY)
        {
            RemoteBFavouriteChannel remoteBFavouriteChannel = new RemoteBFavouriteChannel();
            remoteBFavouriteChannel.MachineGuid = machineGuid;
            remoteBFavouriteChannel.ChannelType = channelType;
            remoteBFavouriteChannel.FKEY = fKEY;
            return remoteBFavouriteChannel;
        }
        /// <summary>
        /// First half of the composite key. The guard keeps a same-value assignment away from the
        /// change tracker, where a reported key change on a tracked entity can throw.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MachineGuid
        {
            get
            {
                return _MachineGuid;
            }
            set
            {
                if (_MachineGuid != value)
                {
                    ReportPropertyChanging("MachineGuid");
                    _MachineGuid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MachineGuid");
                }
            }
        }
        private global::System.Guid _MachineGuid;
    
        /// <summary>
        /// Required byte but not a key, so it reports a change even when the new value equals the
        /// old one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ChannelType
        {
            get
            {
                return _ChannelType;
            }
            set
            {
                ReportPropertyChanging("ChannelType");
                _ChannelType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelType");
            }
        }
        private byte _ChannelType;
    
        /// <summary>
        /// Optional: null is a valid stored value, and SetValidValue returns the
        /// Nullable&lt;int&gt; unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ChannelSN
        {
            get
            {
                return _ChannelSN;
            }
            set
            {
                ReportPropertyChanging("ChannelSN");
                _ChannelSN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelSN");
            }
        }
        private Nullable<int> _ChannelSN;
    
        /// <summary>
        /// Nullable byte: null, or a value from 0 through 255, reported on every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> ChannelNum
        {
            get
            {
                return _ChannelNum;
            }
            set
            {
                ReportPropertyChanging("ChannelNum");
                _ChannelNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelNum");
            }
        }
        private Nullable<byte> _ChannelNum;
    
        /// <summary>
        /// Second half of the key, guarded like MachineGuid; as a byte it limits each MachineGuid
        /// to 256 distinct rows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte FKEY
        {
            get
            {
                return _FKEY;
            }
            set
            {
                if (_FKEY != value)
                {
                    ReportPropertyChanging("FKEY");
                    _FKEY = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FKEY");
                }
            }
        }
        private byte _FKEY;
    
        /// <summary>
        /// Passing true lets null through, whereas string setters that pass false throw on null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ChannelName
        {
            get
            {
                return _ChannelName;
            }
            set
            {
                ReportPropertyChanging("ChannelName");
                _ChannelName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChannelName");
            }
        }
        private string _ChannelName;
    }
}
#pragma warning restore 1591
