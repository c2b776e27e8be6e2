/*
 * Maps a Ressources row as an Entity Framework entity whose key is the ColumnName string alone,
 * with a required Name and an optional Culture. Name and ColumnName reject null through
 * SetValidValue(value, false); Culture accepts it. Only the ColumnName setter compares before
 * reporting, since it is the only key member.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Ressources")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Ressources : EntityObject
    {
        /// <summary>
        /// Both arguments must be non-null, or the matching setter throws a ConstraintException and
        /// no entity is returned.
        /// </summary>
        public static Ressources CreateRessources(string name, string columnName)
        {
            Ressources ressources = new Ressources();
            ressources.Name = name;
            ressources.ColumnName = columnName;
            return ressources;
        }
        /// <summary>
        /// Not part of the key, so it can change on a tracked entity; it reports even when
        /// unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// The string key is compared with !=, which tests value equality. Assigning an equal but
        /// separate string instance therefore causes no notification.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                if (_ColumnName != value)
                {
                    ReportPropertyChanging("ColumnName");
                    _ColumnName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ColumnName");
                }
            }
        }
        private string _ColumnName;
    
        /// <summary>
        /// Optional; assigning null clears it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Culture
        {
            get
            {
                return _Culture;
            }
            set
            {
                ReportPropertyChanging("Culture");
                _Culture = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Culture");
            }
        }
        private string _Culture;
    }
}
#pragma warning restore 1591
