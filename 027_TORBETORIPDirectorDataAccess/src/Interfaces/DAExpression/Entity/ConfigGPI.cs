/*
 * Entity Framework entity for ConfigGPI rows whose identity is the combination of all six integer
 * properties: LsmSerialNum, GPI, Action, Channel, Trigger and UserID are each marked as key
 * members. It also exposes a navigation to a Users entity over the FK_ConfigGPI_Users association,
 * read and written through the entity's RelationshipManager. Because every scalar is a key member,
 * every setter carries an equality guard. Changing any of them on a tracked entity is rejected by
 * the framework.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ConfigGPI")]
    [DataContractAttribute(IsReference=true)]
    [SerializableAttribute()]
    public class ConfigGPI : EntityObject
    {
        private int _LsmSerialNum;
        private int _GPI;
        private int _Action;
        private int _Channel;
        private int _Trigger;
        private int _UserID;
        /// <summary>
        /// The factory needs all six values, since each is a non-nullable key member. A context
        /// will not track two instances with the same six values.
        /// </summary>
        public static ConfigGPI CreateConfigGPI(int lsmSerialNum, int gPI, int action, int channel, int trigger, int userID)
        {
            return new ConfigGPI {LsmSerialNum = lsmSerialNum, GPI = gPI, Action = action, Channel = channel, Trigger = trigger, UserID = userID};
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                // Setting the current value again skips the notifications. A different value on an
                // attached entity throws InvalidOperationException, because key members cannot
                // change once tracking starts.
                if (_LsmSerialNum != value)
                {
                    ReportPropertyChanging("LsmSerialNum");
                    _LsmSerialNum = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LsmSerialNum");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int GPI
        {
            get
            {
                return _GPI;
            }
            set
            {
                if (_GPI != value)
                {
                    ReportPropertyChanging("GPI");
                    _GPI = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GPI");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Action
        {
            get
            {
                return _Action;
            }
            set
            {
                if (_Action != value)
                {
                    ReportPropertyChanging("Action");
                    _Action = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Action");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                if (_Channel != value)
                {
                    ReportPropertyChanging("Channel");
                    _Channel = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Channel");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Trigger
        {
            get
            {
                return _Trigger;
            }
            set
            {
                if (_Trigger != value)
                {
                    ReportPropertyChanging("Trigger");
                    _Trigger = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Trigger");
                }
            }
        }
        /// <summary>
        /// With UserID in the key, the same serial number, GPI, action, channel and trigger
        /// combination can exist once per user.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking into the related
        /// Users entity. DataMember still includes it in DataContract serialization, where
        /// IsReference=true lets shared references be written once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigGPI_Users", "Users")]
        public Users Users
        {
            get
            {
                // Reads and writes go through the same EntityReference that UsersReference
                // returns, found by association name and the Users role. Assigning here changes
                // the relationship, not a scalar column of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// UsersReference exposes the reference object itself so callers can use its loading
        /// members. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "Users");
            }
            set
            {
                // A null value is ignored, which leaves the existing reference in place. A
                // non-null one goes to InitializeRelatedReference, which wires in a reference such
                // as one restored by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "Users", value);
                }
            }
        }
        #endregion
    }
}
