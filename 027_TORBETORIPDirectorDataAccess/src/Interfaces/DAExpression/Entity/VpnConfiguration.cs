/*
 * Maps a VpnConfiguration entity for Entity Framework change tracking. Type, From and Comment
 * together form the key, and To is an optional non-key column. Each setter reports to the tracker
 * before and after storing its value through StructuralObject.SetValidValue. The key setters skip
 * reporting when the value is unchanged, while To reports on every assignment.
 * CreateVpnConfiguration fills the three key values through those setters and leaves To null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VpnConfiguration")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VpnConfiguration : EntityObject
    {
        public static VpnConfiguration CreateVpnConfiguration(global::System.Byte type, global::System.String from, global::System.String comment)
        {
            // The initializer runs the setters, so SetValidValue rejects a null from or comment
            // here. On a fresh object _Type is 0, so a type of 0 leaves the field as it is and
            // raises no notifications.
            return new VpnConfiguration {Type = type, From = from, Comment = comment};
        }
        private Byte _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                if (_Type != value)
                {
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                }
            }
        }
        private String _From;
        /// <summary>
        /// From and Comment are both part of the key, so two rows may share Type and From as long
        /// as their Comment differs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public String From
        {
            get
            {
                return _From;
            }
            set
            {
                if (_From != value)
                {
                    ReportPropertyChanging("From");
                    _From = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("From");
                }
            }
        }
        private String _To;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String To
        {
            get
            {
                return _To;
            }
            set
            {
                ReportPropertyChanging("To");
                // Passing true lets SetValidValue accept null, which matches IsNullable = true on
                // To. An empty string is stored as given.
                _To = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("To");
            }
        }
        private String _Comment;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                if (_Comment != value)
                {
                    ReportPropertyChanging("Comment");
                    _Comment = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Comment");
                }
            }
        }
    }
}
