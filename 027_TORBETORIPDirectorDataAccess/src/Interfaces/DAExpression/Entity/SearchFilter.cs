/*
 * Defines a saved search-filter entity keyed by an integer ID. It has a required name, type byte,
 * owner ID and keyword-recursion flag, plus two optional quick-search values. CreateSearchFilter
 * sets the five required members and leaves QuickTextSearch and QuickTCSearch null. Only the ID
 * setter compares before notifying. Every other setter reports changing, validates and reports
 * changed on each assignment, even when the value is the same, so a no-op write can still mark an
 * attached object as modified.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
 
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="SearchFilter")]
    public class SearchFilter : EntityObject
    {
        /// <summary>
        /// The name setter has no equality guard, so a null name always reaches SetValidValue with
        /// nullability false and is rejected.
        /// </summary>
        public static SearchFilter CreateSearchFilter(global::System.Int32 id, global::System.String name, global::System.Byte type, global::System.Int32 owner, global::System.Boolean keywordRecursive)
        {
            SearchFilter searchFilter = new SearchFilter();
            searchFilter.ID = id;
            searchFilter.Name = name;
            searchFilter.Type = type;
            searchFilter.Owner = owner;
            searchFilter.KeywordRecursive = keywordRecursive;
            return searchFilter;
        }
        private Int32 _ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The guard covers the key only, so assigning an ID that is already stored is a
                // silent no-op.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private String _Name;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false flag marks the column as required, so SetValidValue rejects a null
                // name rather than storing it.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Stored as a byte, so the type code ranges from 0 to 255.
        /// </summary>
        private Byte _Type;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        private Int32 _Owner;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                ReportPropertyChanging("Owner");
                _Owner = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Owner");
            }
        }
        private String _QuickTextSearch;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String QuickTextSearch
        {
            get
            {
                return _QuickTextSearch;
            }
            set
            {
                ReportPropertyChanging("QuickTextSearch");
                // Passing true allows null, which the factory relies on by never setting this
                // property.
                _QuickTextSearch = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QuickTextSearch");
            }
        }
        /// <summary>
        /// A nullable 64-bit value, where HasValue false corresponds to a database null. Assigning
        /// null raises the same pair of notifications as any other value.
        /// </summary>
        private Nullable<global::System.Int64> _QuickTCSearch;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> QuickTCSearch
        {
            get
            {
                return _QuickTCSearch;
            }
            set
            {
                ReportPropertyChanging("QuickTCSearch");
                _QuickTCSearch = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuickTCSearch");
            }
        }
        private Boolean _KeywordRecursive;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean KeywordRecursive
        {
            get
            {
                return _KeywordRecursive;
            }
            set
            {
                ReportPropertyChanging("KeywordRecursive");
                // Like the other non-key setters, writing the current value still reports a
                // change.
                _KeywordRecursive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeywordRecursive");
            }
        }
    }
}
