/*
 * Holds one row of the UFAsset_4 entity type for the Entity Framework ObjectContext layer: an
 * integer key AssetID, many nullable string, Int32, Int64 and DateTime columns, and a link to an
 * Asset. Every scalar setter follows the same steps. It announces the change by name, passes the
 * value through the StructuralObject.SetValidValue helper, stores it, then confirms the change.
 * This lets the inherited change tracker and any PropertyChanging or PropertyChanged listeners see
 * each write. Only the key setter skips the steps when the value is unchanged. The Asset and
 * AssetReference properties share one relationship end, reached through the RelationshipManager
 * with the same relationship name and role strings. The static factory builds a detached instance
 * with only the key filled in.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFAsset_4")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFAsset_4 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFAsset_4 object.
        /// </summary>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        public static UFAsset_4 CreateUFAsset_4(global::System.Int32 assetID)
        {
            // The constructor leaves every scalar field at its type default: null for strings and
            // Nullable values, 0 for the key. The new object belongs to no context, so nothing
            // about it is tracked or saved until a caller attaches or adds it.
            UFAsset_4 uFAsset_4 = new UFAsset_4();
            // Setting the key through the property rather than the field sends it through the
            // equality guard. CreateUFAsset_4(42) moves _AssetID from 0 to 42 and raises the
            // change pair. CreateUFAsset_4(0) finds the values equal and raises nothing, which
            // gives the same end state.
            uFAsset_4.AssetID = assetID;
            // Only the key is filled in. The Asset link and every UF column remain unset, so
            // callers assign them afterwards through the properties, which report each change in
            // the usual way.
            return uFAsset_4;
        }

        #endregion

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AssetID
        {
            // Reading the key has no side effects: the getter hands back the backing field without
            // notifying the change tracker or raising any event.
            get
            {
                return _AssetID;
            }
            set
            {
                // This guard sets the key apart from every other scalar in the class. With
                // _AssetID at 7, assigning 7 returns at once with no events. Assigning 8 runs the
                // full sequence of changing notice, store and changed notice.
                if (_AssetID != value)
                {
                    // Announcing before the store lets the change tracker see the old key while it
                    // is still in the field. The literal "AssetID" must match the property name,
                    // because it is the member name the tracker and the PropertyChanged listeners
                    // receive.
                    ReportPropertyChanging("AssetID");
                    // The Int32 overload of SetValidValue takes no nullability flag, because an
                    // int cannot be null; IsNullable=false on the attribute states the same for
                    // the mapped column.
                    _AssetID = StructuralObject.SetValidValue(value);
                    // The changed notice comes last, so a PropertyChanged handler that reads
                    // AssetID already sees the new key.
                    ReportPropertyChanged("AssetID");
                }
            }
        }
        /// <summary>
        /// This is the backing store for the key. A fresh instance holds 0 here, which is why the
        /// factory's call with key 0 passes the guard without reporting anything.
        /// </summary>
        private global::System.Int32 _AssetID;
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1950
        {
            get
            {
                return _UF1950;
            }
            set
            {
                // Like every non-key setter below, this one has no equality guard. The reporting
                // pair runs on each assignment, so setting UF1950 to the text it already holds
                // still raises PropertyChanging and PropertyChanged.
                ReportPropertyChanging("UF1950");
                // Passing true lets null through, in line with IsNullable=true on the attribute;
                // with false, a null would raise a ConstraintException. An empty string passes
                // through unchanged, and so does a string of any length, since the helper only
                // checks for null.
                _UF1950 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1950");
            }
        }
        /// <summary>
        /// Holds null until something assigns UF1950, so any code reading the property must be
        /// ready for null before calling string members on it.
        /// </summary>
        private global::System.String _UF1950;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1957
        {
            get
            {
                return _UF1957;
            }
            // Assigning null to UF1957 is allowed and still produces both notifications, which is
            // how a caller clears this column. Assigning "x" twice produces two pairs of events,
            // not one.
            set
            {
                ReportPropertyChanging("UF1957");
                _UF1957 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1957");
            }
        }
        private global::System.String _UF1957;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1972
        {
            get
            {
                return _UF1972;
            }
            set
            {
                ReportPropertyChanging("UF1972");
                // The member name "UF1972" appears in both reporting calls. Renaming the property
                // without updating both literals to match would have the tracker and listeners
                // told about a member name that no longer exists.
                _UF1972 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1972");
            }
        }
        private global::System.String _UF1972;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1973
        {
            // The getter returns the stored string exactly as held. It does no trimming and no
            // null-to-empty conversion, and it makes no call to the tracker, so reading UF1973
            // never marks the entity changed.
            get
            {
                return _UF1973;
            }
            set
            {
                ReportPropertyChanging("UF1973");
                _UF1973 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1973");
            }
        }
        private global::System.String _UF1973;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1974
        {
            get
            {
                return _UF1974;
            }
            set
            {
                // ReportPropertyChanging runs while the old UF1974 text is still in the field, so
                // the tracker can record the original value before the assignment on the next line
                // overwrites it.
                ReportPropertyChanging("UF1974");
                _UF1974 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1974");
            }
        }
        private global::System.String _UF1974;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1975
        {
            get
            {
                return _UF1975;
            }
            set
            {
                ReportPropertyChanging("UF1975");
                _UF1975 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1975");
            }
        }
        /// <summary>
        /// The serializer follows the DataMember on the UF1975 property, not this private field, so
        /// renaming the field leaves the serialized member name unchanged; renaming the property
        /// would change it.
        /// </summary>
        private global::System.String _UF1975;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1976
        {
            get
            {
                return _UF1976;
            }
            set
            {
                ReportPropertyChanging("UF1976");
                // This setter performs no length or content check on UF1976. Whitespace-only or
                // very long text is stored just as given, and the only rule the helper applies is
                // the nullability flag.
                _UF1976 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1976");
            }
        }
        private global::System.String _UF1976;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1977
        {
            get
            {
                return _UF1977;
            }
            // Two assignments in a row, first "a" and then "b", produce two separate
            // changing/changed pairs. A PropertyChanged listener on UF1977 therefore sees "a"
            // first and "b" second.
            set
            {
                ReportPropertyChanging("UF1977");
                _UF1977 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1977");
            }
        }
        private global::System.String _UF1977;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1978
        {
            get
            {
                return _UF1978;
            }
            set
            {
                ReportPropertyChanging("UF1978");
                _UF1978 = StructuralObject.SetValidValue(value, true);
                // PropertyChanged for UF1978 is raised only after the field has been written. A
                // handler that reads the property inside that event gets the new text, never the
                // old one.
                ReportPropertyChanged("UF1978");
            }
        }
        private global::System.String _UF1978;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1979
        {
            get
            {
                return _UF1979;
            }
            set
            {
                ReportPropertyChanging("UF1979");
                _UF1979 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1979");
            }
        }
        /// <summary>
        /// The field is not readonly because the setter writes it on every assignment. A new
        /// instance starts with null in UF1979.
        /// </summary>
        private global::System.String _UF1979;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1980
        {
            // Reading UF1980 raises no event and does not mark the entity modified. Only the
            // setter path reaches the tracker, so a loop that only reads these properties leaves
            // the entity's state alone.
            get
            {
                return _UF1980;
            }
            set
            {
                ReportPropertyChanging("UF1980");
                _UF1980 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1980");
            }
        }
        private global::System.String _UF1980;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1981
        {
            get
            {
                return _UF1981;
            }
            set
            {
                // The reporting pair uses the exact text "UF1981", and that same literal is the
                // PropertyName carried by the event PropertyChanged subscribers receive.
                ReportPropertyChanging("UF1981");
                _UF1981 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1981");
            }
        }
        private global::System.String _UF1981;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1984
        {
            get
            {
                return _UF1984;
            }
            set
            {
                ReportPropertyChanging("UF1984");
                // With the true flag, the helper can return null for UF1984. Code that later reads
                // UF1984.Length without checking for null would throw a NullReferenceException.
                _UF1984 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1984");
            }
        }
        private global::System.String _UF1984;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1985
        {
            get
            {
                return _UF1985;
            }
            // The setter accepts any string it is given. A binding that pushes the same text back
            // on every keystroke still raises a change notification for UF1985 each time.
            set
            {
                ReportPropertyChanging("UF1985");
                _UF1985 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1985");
            }
        }
        private global::System.String _UF1985;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1986
        {
            get
            {
                return _UF1986;
            }
            set
            {
                // Changing is announced under "UF1986" before the store. If a PropertyChanging
                // handler throws, the exception leaves this setter before the field is touched, so
                // the old text stays.
                ReportPropertyChanging("UF1986");
                _UF1986 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1986");
            }
        }
        private global::System.String _UF1986;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1987
        {
            get
            {
                return _UF1987;
            }
            set
            {
                ReportPropertyChanging("UF1987");
                _UF1987 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1987");
            }
        }
        /// <summary>
        /// This per-instance string backs UF1987; nothing else in the class reads or writes it
        /// apart from this property's accessors.
        /// </summary>
        private global::System.String _UF1987;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1988
        {
            get
            {
                return _UF1988;
            }
            set
            {
                ReportPropertyChanging("UF1988");
                // The helper's second argument is the nullability flag. Here it is true, matching
                // the IsNullable=true column, so UF1988 may be cleared to null without an
                // exception.
                _UF1988 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1988");
            }
        }
        private global::System.String _UF1988;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1992
        {
            // Like the other scalar accessors, UF1992 reads and writes its field without any lock,
            // so this class does not coordinate writes made from several threads.
            get
            {
                return _UF1992;
            }
            set
            {
                ReportPropertyChanging("UF1992");
                _UF1992 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1992");
            }
        }
        private global::System.String _UF1992;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1993
        {
            get
            {
                return _UF1993;
            }
            set
            {
                // The changing notice for UF1993 is sent even when no context tracks the entity.
                // On a detached instance it reaches only the PropertyChanging subscribers, if
                // there are any.
                ReportPropertyChanging("UF1993");
                _UF1993 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1993");
            }
        }
        private global::System.String _UF1993;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1994
        {
            get
            {
                return _UF1994;
            }
            set
            {
                ReportPropertyChanging("UF1994");
                _UF1994 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1994");
            }
        }
        /// <summary>
        /// Null by default, and null again whenever a caller assigns null to UF1994, because the
        /// true flag lets null pass unchanged.
        /// </summary>
        private global::System.String _UF1994;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1998
        {
            get
            {
                return _UF1998;
            }
            // For UF1998 the store sits between the two reports. No PropertyChanged handler can be
            // told of a change while the field still holds the old value.
            set
            {
                ReportPropertyChanging("UF1998");
                _UF1998 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1998");
            }
        }
        private global::System.String _UF1998;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1999
        {
            get
            {
                return _UF1999;
            }
            set
            {
                ReportPropertyChanging("UF1999");
                _UF1999 = StructuralObject.SetValidValue(value, true);
                // The changed notice for UF1999 uses the same literal as the changing notice. If
                // the two strings ever differed, listeners would hear that one member was about to
                // change and a different one had changed.
                ReportPropertyChanged("UF1999");
            }
        }
        private global::System.String _UF1999;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2000
        {
            get
            {
                // Returns whatever the last assignment stored, or null if UF2000 has never been
                // set on this instance.
                return _UF2000;
            }
            set
            {
                ReportPropertyChanging("UF2000");
                _UF2000 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2000");
            }
        }
        private global::System.String _UF2000;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2001
        {
            get
            {
                return _UF2001;
            }
            set
            {
                ReportPropertyChanging("UF2001");
                // A null assignment passes the helper because of the true flag, so writing UF2001
                // = null simply clears the stored text and still raises both events.
                _UF2001 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2001");
            }
        }
        private global::System.String _UF2001;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2003
        {
            get
            {
                return _UF2003;
            }
            set
            {
                ReportPropertyChanging("UF2003");
                // For Nullable<DateTime> the one-argument helper is used with no flag, because
                // null is already a normal state of the type. UF2003 = null clears the date and is
                // reported like any other assignment.
                _UF2003 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2003");
            }
        }
        /// <summary>
        /// HasValue is false on a new instance. default(DateTime), which is DateTime.MinValue, is a
        /// real value distinct from null, so assigning it gives UF2003 a date rather than clearing
        /// it.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2003;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2005
        {
            get
            {
                return _UF2005;
            }
            // UF2005 goes back to the string pattern after the date column. The property type is
            // string, so the two-argument helper with the true flag applies again.
            set
            {
                ReportPropertyChanging("UF2005");
                _UF2005 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2005");
            }
        }
        private global::System.String _UF2005;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2006
        {
            get
            {
                return _UF2006;
            }
            set
            {
                ReportPropertyChanging("UF2006");
                _UF2006 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2006");
            }
        }
        /// <summary>
        /// Field for UF2006. An empty string and null stay distinct here, since nothing in the
        /// setter turns one into the other.
        /// </summary>
        private global::System.String _UF2006;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2007
        {
            get
            {
                return _UF2007;
            }
            set
            {
                ReportPropertyChanging("UF2007");
                // Nullable<int> uses the one-argument overload. UF2007 = 0 stores a value with
                // HasValue true, while UF2007 = null stores no value, and both assignments raise
                // the reporting pair.
                _UF2007 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2007");
            }
        }
        private Nullable<global::System.Int32> _UF2007;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2008
        {
            get
            {
                return _UF2008;
            }
            // A plain int assigned to UF2008 converts implicitly to Nullable<int>, so callers need
            // no cast. Assigning 5 and then 5 again still reports twice.
            set
            {
                ReportPropertyChanging("UF2008");
                _UF2008 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2008");
            }
        }
        private Nullable<global::System.Int32> _UF2008;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2009
        {
            get
            {
                return _UF2009;
            }
            set
            {
                ReportPropertyChanging("UF2009");
                // This is a string column again after integer ones, so the helper call takes the
                // true flag once more and UF2009 may be set to null.
                _UF2009 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2009");
            }
        }
        private global::System.String _UF2009;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2010
        {
            // The UF2010 getter is a bare field read, so bindings or loops that read it repeatedly
            // do no tracker work and raise no events.
            get
            {
                return _UF2010;
            }
            set
            {
                ReportPropertyChanging("UF2010");
                _UF2010 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2010");
            }
        }
        private global::System.String _UF2010;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2011
        {
            get
            {
                return _UF2011;
            }
            set
            {
                // Because the announcement comes before the store, a PropertyChanging handler for
                // UF2011 can still read the outgoing text through the getter.
                ReportPropertyChanging("UF2011");
                _UF2011 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2011");
            }
        }
        private global::System.String _UF2011;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2012
        {
            get
            {
                return _UF2012;
            }
            set
            {
                ReportPropertyChanging("UF2012");
                // This is an Int64 column. Values beyond the Int32 range fit, so 3000000000 is
                // stored as given, and an int argument widens implicitly. Null is accepted through
                // the one-argument helper.
                _UF2012 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2012");
            }
        }
        private Nullable<global::System.Int64> _UF2012;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2013
        {
            get
            {
                return _UF2013;
            }
            set
            {
                ReportPropertyChanging("UF2013");
                _UF2013 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2013");
            }
        }
        /// <summary>
        /// This nullable date field for UF2013 holds null as its only "no date" marker; the class
        /// applies no sentinel date of its own.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2013;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2014
        {
            get
            {
                return _UF2014;
            }
            // There is no range check, so UF2014 accepts negative numbers and int.MaxValue alike
            // and reports every assignment, including one that repeats the current number.
            set
            {
                ReportPropertyChanging("UF2014");
                _UF2014 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2014");
            }
        }
        private Nullable<global::System.Int32> _UF2014;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2015
        {
            get
            {
                return _UF2015;
            }
            set
            {
                // The UF2015 setter sends the changing notice first, stores second and sends the
                // changed notice last, the same string path as UF1950. Reordering these lines
                // would break what the tracker and listeners expect.
                ReportPropertyChanging("UF2015");
                _UF2015 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2015");
            }
        }
        private global::System.String _UF2015;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2016
        {
            get
            {
                return _UF2016;
            }
            set
            {
                ReportPropertyChanging("UF2016");
                _UF2016 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2016");
            }
        }
        /// <summary>
        /// The field is private, so code outside the class can change UF2016 only through the
        /// setter, and every such write is seen by the tracker.
        /// </summary>
        private global::System.String _UF2016;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2017
        {
            get
            {
                return _UF2017;
            }
            set
            {
                ReportPropertyChanging("UF2017");
                // The true flag on this call keeps UF2017 nullable. Setting it to false would make
                // a null assignment throw, even though the attribute would still declare the
                // column nullable.
                _UF2017 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2017");
            }
        }
        private global::System.String _UF2017;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2018
        {
            // UF2018 is a Nullable<long>. Callers that want a number must check HasValue or use
            // GetValueOrDefault, which turns null into 0.
            get
            {
                return _UF2018;
            }
            set
            {
                ReportPropertyChanging("UF2018");
                _UF2018 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2018");
            }
        }
        private Nullable<global::System.Int64> _UF2018;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2019
        {
            get
            {
                return _UF2019;
            }
            set
            {
                ReportPropertyChanging("UF2019");
                // Dates pass through the Nullable<DateTime> overload of the helper. Assigning the
                // same date to UF2019 twice still produces two change reports, because there is no
                // equality guard.
                _UF2019 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2019");
            }
        }
        private Nullable<global::System.DateTime> _UF2019;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2020
        {
            get
            {
                return _UF2020;
            }
            set
            {
                ReportPropertyChanging("UF2020");
                _UF2020 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2020");
            }
        }
        /// <summary>
        /// UF2020 is null by default. A caller that reads .Value before any assignment gets an
        /// InvalidOperationException from Nullable&lt;int&gt;.
        /// </summary>
        private Nullable<global::System.Int32> _UF2020;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2021
        {
            get
            {
                return _UF2021;
            }
            // This is the string setter for UF2021. The code here applies no change of case or
            // whitespace; the only rule applied is the nullability flag passed to the helper.
            set
            {
                ReportPropertyChanging("UF2021");
                _UF2021 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2021");
            }
        }
        private global::System.String _UF2021;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2022
        {
            get
            {
                return _UF2022;
            }
            set
            {
                // PropertyChanging fires with the name "UF2022" while the old text is still in the
                // field, giving handlers a last look at the previous value.
                ReportPropertyChanging("UF2022");
                _UF2022 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2022");
            }
        }
        private global::System.String _UF2022;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2023
        {
            get
            {
                return _UF2023;
            }
            set
            {
                ReportPropertyChanging("UF2023");
                _UF2023 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2023");
            }
        }
        /// <summary>
        /// The text field for UF2023 stays null until assigned, and only the UF2023 setter writes
        /// to it.
        /// </summary>
        private global::System.String _UF2023;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2024
        {
            get
            {
                return _UF2024;
            }
            set
            {
                ReportPropertyChanging("UF2024");
                // This is the one-argument overload for Nullable<long>. UF2024 = null and UF2024 =
                // 0L are different states: the first has HasValue false and the second has
                // HasValue true.
                _UF2024 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2024");
            }
        }
        private Nullable<global::System.Int64> _UF2024;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2025
        {
            // Returns the Nullable<int> held for UF2025. Because Nullable is a struct, the caller
            // receives its own copy and cannot change the field through it.
            get
            {
                return _UF2025;
            }
            set
            {
                ReportPropertyChanging("UF2025");
                _UF2025 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2025");
            }
        }
        private Nullable<global::System.Int32> _UF2025;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2026
        {
            get
            {
                return _UF2026;
            }
            set
            {
                // The change to UF2026 is announced before the field is touched; this order is the
                // same for every column in this class and is what lets the tracker keep the prior
                // text.
                ReportPropertyChanging("UF2026");
                _UF2026 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2026");
            }
        }
        private global::System.String _UF2026;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2027
        {
            get
            {
                return _UF2027;
            }
            set
            {
                ReportPropertyChanging("UF2027");
                _UF2027 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2027");
            }
        }
        /// <summary>
        /// This backing string for UF2027 is written only by its setter, so every change to it goes
        /// through the reporting pair.
        /// </summary>
        private global::System.String _UF2027;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2028
        {
            get
            {
                return _UF2028;
            }
            set
            {
                ReportPropertyChanging("UF2028");
                // This is the two-argument helper with true, so UF2028 accepts null as well as any
                // text, and the value returned is the one stored.
                _UF2028 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2028");
            }
        }
        private global::System.String _UF2028;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2029
        {
            get
            {
                return _UF2029;
            }
            // The setter accepts any Int64 for UF2029, negative values included, and reports each
            // assignment regardless of whether the number changed.
            set
            {
                ReportPropertyChanging("UF2029");
                _UF2029 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2029");
            }
        }
        private Nullable<global::System.Int64> _UF2029;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2030
        {
            get
            {
                return _UF2030;
            }
            set
            {
                ReportPropertyChanging("UF2030");
                // UF2030 goes through the Nullable<DateTime> helper. A date and a null both pass,
                // and each assignment is reported to the tracker and listeners.
                _UF2030 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2030");
            }
        }
        private Nullable<global::System.DateTime> _UF2030;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2031
        {
            get
            {
                return _UF2031;
            }
            set
            {
                ReportPropertyChanging("UF2031");
                _UF2031 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2031");
            }
        }
        /// <summary>
        /// This Nullable&lt;int&gt; field backs UF2031; a new entity holds null, so code reading
        /// .Value before assignment throws.
        /// </summary>
        private Nullable<global::System.Int32> _UF2031;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2032
        {
            // UF2032 returns its date as stored, and this getter does no time-zone or Kind
            // conversion.
            get
            {
                return _UF2032;
            }
            set
            {
                ReportPropertyChanging("UF2032");
                _UF2032 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2032");
            }
        }
        private Nullable<global::System.DateTime> _UF2032;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2033
        {
            get
            {
                return _UF2033;
            }
            set
            {
                // The changing notice names UF2033, so a PropertyChanging subscriber handling many
                // columns can tell which one is about to change.
                ReportPropertyChanging("UF2033");
                _UF2033 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2033");
            }
        }
        private global::System.String _UF2033;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2034
        {
            get
            {
                return _UF2034;
            }
            set
            {
                ReportPropertyChanging("UF2034");
                // With the true flag the helper returns a null UF2034 as null rather than
                // replacing it with an empty string, so null and "" stay distinct.
                _UF2034 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2034");
            }
        }
        private global::System.String _UF2034;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2035
        {
            get
            {
                return _UF2035;
            }
            // Each assignment to UF2035 runs its three steps in a fixed order, and none of them is
            // skipped when the new text equals the stored one.
            set
            {
                ReportPropertyChanging("UF2035");
                _UF2035 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2035");
            }
        }
        private global::System.String _UF2035;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2036
        {
            get
            {
                return _UF2036;
            }
            set
            {
                ReportPropertyChanging("UF2036");
                _UF2036 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2036");
            }
        }
        /// <summary>
        /// Holds the UF2036 text; a default-constructed entity leaves it null until the setter
        /// runs.
        /// </summary>
        private global::System.String _UF2036;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2037
        {
            get
            {
                return _UF2037;
            }
            set
            {
                ReportPropertyChanging("UF2037");
                // This is the Nullable<long> overload with no flag. 9223372036854775807, which is
                // long.MaxValue, is a valid UF2037, and so is null.
                _UF2037 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2037");
            }
        }
        private Nullable<global::System.Int64> _UF2037;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2038
        {
            get
            {
                return _UF2038;
            }
            set
            {
                ReportPropertyChanging("UF2038");
                _UF2038 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2038");
            }
        }
        /// <summary>
        /// This Nullable&lt;DateTime&gt; backs UF2038. Comparisons against it must allow for null,
        /// since a null compared with any date using &lt; or &gt; gives false.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2038;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2039
        {
            get
            {
                return _UF2039;
            }
            set
            {
                // The change is announced for UF2039 before its integer is replaced, so the
                // tracker can still read the prior number.
                ReportPropertyChanging("UF2039");
                _UF2039 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2039");
            }
        }
        private Nullable<global::System.Int32> _UF2039;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2040
        {
            // Plain read of UF2040 with no tracker or event activity, so reading it in a display
            // loop leaves the entity unmodified.
            get
            {
                return _UF2040;
            }
            set
            {
                ReportPropertyChanging("UF2040");
                _UF2040 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2040");
            }
        }
        private global::System.String _UF2040;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2041
        {
            get
            {
                return _UF2041;
            }
            set
            {
                ReportPropertyChanging("UF2041");
                // The true flag keeps UF2041 able to hold null; any other text, including the
                // empty string, goes through unchanged.
                _UF2041 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2041");
            }
        }
        private global::System.String _UF2041;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2042
        {
            get
            {
                return _UF2042;
            }
            set
            {
                ReportPropertyChanging("UF2042");
                _UF2042 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2042");
            }
        }
        /// <summary>
        /// This string field backs UF2042. It is private, so outside code can write it only through
        /// the setter and its reporting pair.
        /// </summary>
        private global::System.String _UF2042;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2043
        {
            get
            {
                return _UF2043;
            }
            // Assigning to UF2043 always raises PropertyChanged, even when the text is unchanged,
            // so a listener cannot take the event to mean the value differs.
            set
            {
                ReportPropertyChanging("UF2043");
                _UF2043 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2043");
            }
        }
        private global::System.String _UF2043;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2044
        {
            get
            {
                return _UF2044;
            }
            set
            {
                ReportPropertyChanging("UF2044");
                _UF2044 = StructuralObject.SetValidValue(value, true);
                // Changed is raised for UF2044 after the write. Swapping this line with the store
                // above would let listeners read stale text inside the event.
                ReportPropertyChanged("UF2044");
            }
        }
        private global::System.String _UF2044;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2045
        {
            get
            {
                return _UF2045;
            }
            set
            {
                ReportPropertyChanging("UF2045");
                // This follows the same nullable Int64 path as UF2012. For UF2045, an assignment
                // of null is reported exactly like a number.
                _UF2045 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2045");
            }
        }
        private Nullable<global::System.Int64> _UF2045;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2046
        {
            get
            {
                return _UF2046;
            }
            set
            {
                ReportPropertyChanging("UF2046");
                _UF2046 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2046");
            }
        }
        /// <summary>
        /// This Nullable&lt;int&gt; backs UF2046 and is null until set, so HasValue is false on a
        /// freshly created entity.
        /// </summary>
        private Nullable<global::System.Int32> _UF2046;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2047
        {
            get
            {
                return _UF2047;
            }
            set
            {
                // UF2047 is announced by name before its string is replaced, letting the tracker
                // capture the previous text.
                ReportPropertyChanging("UF2047");
                _UF2047 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2047");
            }
        }
        private global::System.String _UF2047;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2048
        {
            // The read accessor for UF2048 returns the stored string or null and never touches the
            // change tracker.
            get
            {
                return _UF2048;
            }
            set
            {
                ReportPropertyChanging("UF2048");
                _UF2048 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2048");
            }
        }
        private global::System.String _UF2048;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2049
        {
            get
            {
                return _UF2049;
            }
            set
            {
                ReportPropertyChanging("UF2049");
                // The true flag means UF2049 may be null. A false flag here would turn a null
                // assignment into a ConstraintException.
                _UF2049 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2049");
            }
        }
        private global::System.String _UF2049;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2050
        {
            get
            {
                return _UF2050;
            }
            set
            {
                ReportPropertyChanging("UF2050");
                _UF2050 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2050");
            }
        }
        /// <summary>
        /// The text field for UF2050 is written only by its setter, so every change to it is
        /// visible to the tracker and listeners.
        /// </summary>
        private global::System.String _UF2050;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2051
        {
            get
            {
                return _UF2051;
            }
            // The Nullable<long> setter for UF2051 applies no range or sign check; 0, negative
            // values and null are all accepted and reported.
            set
            {
                ReportPropertyChanging("UF2051");
                _UF2051 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2051");
            }
        }
        private Nullable<global::System.Int64> _UF2051;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2052
        {
            get
            {
                return _UF2052;
            }
            set
            {
                ReportPropertyChanging("UF2052");
                // This is the date helper call for UF2052. Null means no date and is stored as
                // null; any DateTime passed in is stored as the new value.
                _UF2052 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2052");
            }
        }
        private Nullable<global::System.DateTime> _UF2052;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2053
        {
            get
            {
                return _UF2053;
            }
            set
            {
                // The changing notice for UF2053 fires first, so a handler that reads UF2053 at
                // that moment sees the old number.
                ReportPropertyChanging("UF2053");
                _UF2053 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2053");
            }
        }
        private Nullable<global::System.Int32> _UF2053;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2054
        {
            get
            {
                return _UF2054;
            }
            set
            {
                ReportPropertyChanging("UF2054");
                _UF2054 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2054");
            }
        }
        /// <summary>
        /// Holds the string for UF2054, null by default; readers must check for null before using
        /// string members.
        /// </summary>
        private global::System.String _UF2054;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2055
        {
            get
            {
                return _UF2055;
            }
            set
            {
                ReportPropertyChanging("UF2055");
                // This is the nullable string path for UF2055. Empty text is kept as empty and not
                // turned into null, because the helper only checks nullability.
                _UF2055 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2055");
            }
        }
        private global::System.String _UF2055;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2056
        {
            get
            {
                return _UF2056;
            }
            // Every call to the UF2056 setter reaches the tracker, so bulk assignments with
            // unchanged values still generate change traffic.
            set
            {
                ReportPropertyChanging("UF2056");
                _UF2056 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2056");
            }
        }
        private global::System.String _UF2056;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2057
        {
            // Returns the nullable Int64 of UF2057. Callers that need an int must narrow it
            // explicitly, because the stored values may exceed the Int32 range.
            get
            {
                return _UF2057;
            }
            set
            {
                ReportPropertyChanging("UF2057");
                _UF2057 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2057");
            }
        }
        private Nullable<global::System.Int64> _UF2057;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2058
        {
            get
            {
                return _UF2058;
            }
            set
            {
                ReportPropertyChanging("UF2058");
                _UF2058 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2058");
            }
        }
        /// <summary>
        /// The backing date for UF2058 is null on a new instance, and HasValue stays false until a
        /// date is assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2058;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2059
        {
            get
            {
                return _UF2059;
            }
            set
            {
                ReportPropertyChanging("UF2059");
                // The Nullable<int> helper overload handles UF2059. Null passes, and so does any
                // Int32 value.
                _UF2059 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2059");
            }
        }
        private Nullable<global::System.Int32> _UF2059;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2060
        {
            get
            {
                return _UF2060;
            }
            set
            {
                // UF2060 is announced by name before its text is written, keeping the same
                // changing-store-changed order as the other columns.
                ReportPropertyChanging("UF2060");
                _UF2060 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2060");
            }
        }
        private global::System.String _UF2060;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2061
        {
            get
            {
                return _UF2061;
            }
            set
            {
                ReportPropertyChanging("UF2061");
                _UF2061 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2061");
            }
        }
        /// <summary>
        /// The string field of UF2061 holds null until set, and it can be set back to null through
        /// the setter.
        /// </summary>
        private global::System.String _UF2061;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2062
        {
            get
            {
                return _UF2062;
            }
            set
            {
                ReportPropertyChanging("UF2062");
                // UF2062 keeps the true flag, so clearing it with null is allowed and raises both
                // notifications.
                _UF2062 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2062");
            }
        }
        private global::System.String _UF2062;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2063
        {
            get
            {
                return _UF2063;
            }
            // This is the string setter for UF2063. Two identical assignments produce two
            // notifications, because no comparison is made first.
            set
            {
                ReportPropertyChanging("UF2063");
                _UF2063 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2063");
            }
        }
        private global::System.String _UF2063;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2064
        {
            get
            {
                return _UF2064;
            }
            set
            {
                ReportPropertyChanging("UF2064");
                _UF2064 = StructuralObject.SetValidValue(value, true);
                // PropertyChanged for UF2064 comes after the store, so a handler sees the new text
                // when it reads the property.
                ReportPropertyChanged("UF2064");
            }
        }
        private global::System.String _UF2064;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2065
        {
            // Returns UF2065 exactly as last stored, or null if it has never been assigned.
            get
            {
                return _UF2065;
            }
            set
            {
                ReportPropertyChanging("UF2065");
                _UF2065 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2065");
            }
        }
        private global::System.String _UF2065;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2066
        {
            get
            {
                return _UF2066;
            }
            set
            {
                ReportPropertyChanging("UF2066");
                _UF2066 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2066");
            }
        }
        /// <summary>
        /// The text backing UF2066 is null until assigned, and only its setter writes to it.
        /// </summary>
        private global::System.String _UF2066;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2068
        {
            get
            {
                return _UF2068;
            }
            set
            {
                ReportPropertyChanging("UF2068");
                // This is a Nullable<long> column. An int literal such as 5 widens to 5L
                // automatically, and null stays null.
                _UF2068 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2068");
            }
        }
        private Nullable<global::System.Int64> _UF2068;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2069
        {
            get
            {
                return _UF2069;
            }
            set
            {
                ReportPropertyChanging("UF2069");
                _UF2069 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2069");
            }
        }
        /// <summary>
        /// This Nullable&lt;DateTime&gt; backs UF2069. A new entity holds null, which differs from
        /// DateTime.MinValue.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2069;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2070
        {
            get
            {
                return _UF2070;
            }
            // UF2070 accepts any Int32 or null and reports the assignment even when the number is
            // unchanged.
            set
            {
                ReportPropertyChanging("UF2070");
                _UF2070 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2070");
            }
        }
        private Nullable<global::System.Int32> _UF2070;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2071
        {
            get
            {
                return _UF2071;
            }
            set
            {
                ReportPropertyChanging("UF2071");
                // The true flag is passed again, so UF2071 takes null without error, along with
                // any other text.
                _UF2071 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2071");
            }
        }
        private global::System.String _UF2071;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2073
        {
            get
            {
                return _UF2073;
            }
            set
            {
                ReportPropertyChanging("UF2073");
                // This is the date helper for UF2073. The one-argument call has no nullability
                // flag because the Nullable type already allows null.
                _UF2073 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2073");
            }
        }
        private Nullable<global::System.DateTime> _UF2073;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2074
        {
            get
            {
                return _UF2074;
            }
            set
            {
                ReportPropertyChanging("UF2074");
                _UF2074 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2074");
            }
        }
        /// <summary>
        /// The string of UF2074 is private, so it changes only through the setter and its
        /// notifications.
        /// </summary>
        private global::System.String _UF2074;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2075
        {
            get
            {
                return _UF2075;
            }
            set
            {
                // UF2075 is announced by name before the store, so the tracker records the text it
                // had beforehand.
                ReportPropertyChanging("UF2075");
                _UF2075 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2075");
            }
        }
        private global::System.String _UF2075;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2076
        {
            // Returns the text of UF2076 without side effects, so reading it never marks the
            // entity modified.
            get
            {
                return _UF2076;
            }
            set
            {
                ReportPropertyChanging("UF2076");
                _UF2076 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2076");
            }
        }
        private global::System.String _UF2076;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2077
        {
            get
            {
                return _UF2077;
            }
            set
            {
                ReportPropertyChanging("UF2077");
                _UF2077 = StructuralObject.SetValidValue(value, true);
                // UF2077's changed notice closes the assignment, once the field already holds the
                // new text.
                ReportPropertyChanged("UF2077");
            }
        }
        private global::System.String _UF2077;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2079
        {
            get
            {
                return _UF2079;
            }
            set
            {
                ReportPropertyChanging("UF2079");
                _UF2079 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2079");
            }
        }
        /// <summary>
        /// This Nullable Int64 backs UF2079 and defaults to null; GetValueOrDefault on it yields 0
        /// until a number is stored.
        /// </summary>
        private Nullable<global::System.Int64> _UF2079;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2080
        {
            get
            {
                return _UF2080;
            }
            // The date setter of UF2080 clears the date when given null and sets it when given any
            // DateTime, reporting either way.
            set
            {
                ReportPropertyChanging("UF2080");
                _UF2080 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2080");
            }
        }
        private Nullable<global::System.DateTime> _UF2080;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2081
        {
            get
            {
                return _UF2081;
            }
            set
            {
                ReportPropertyChanging("UF2081");
                // The helper call for UF2081's integer accepts null, matching IsNullable=true on
                // the attribute.
                _UF2081 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2081");
            }
        }
        private Nullable<global::System.Int32> _UF2081;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2082
        {
            get
            {
                return _UF2082;
            }
            set
            {
                ReportPropertyChanging("UF2082");
                _UF2082 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2082");
            }
        }
        /// <summary>
        /// The text field for UF2082 is null on a new instance, and an empty string stored here
        /// stays empty.
        /// </summary>
        private global::System.String _UF2082;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2084
        {
            get
            {
                return _UF2084;
            }
            set
            {
                ReportPropertyChanging("UF2084");
                // UF2084 stores null or text through the nullable string helper, with the true
                // flag permitting null.
                _UF2084 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2084");
            }
        }
        private global::System.String _UF2084;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2085
        {
            get
            {
                return _UF2085;
            }
            set
            {
                ReportPropertyChanging("UF2085");
                _UF2085 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2085");
            }
        }
        private Nullable<global::System.DateTime> _UF2085;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2086
        {
            get
            {
                return _UF2086;
            }
            set
            {
                // UF2086 is announced before its integer changes, so listeners to PropertyChanging
                // see the old number.
                ReportPropertyChanging("UF2086");
                _UF2086 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2086");
            }
        }
        private Nullable<global::System.Int32> _UF2086;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2087
        {
            get
            {
                return _UF2087;
            }
            set
            {
                ReportPropertyChanging("UF2087");
                _UF2087 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2087");
            }
        }
        /// <summary>
        /// This string backs UF2087 and is written only by the setter, keeping every change visible
        /// to the tracker.
        /// </summary>
        private global::System.String _UF2087;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2088
        {
            get
            {
                return _UF2088;
            }
            set
            {
                ReportPropertyChanging("UF2088");
                // The true flag lets UF2088 be null, so null assignments clear the column instead
                // of throwing.
                _UF2088 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2088");
            }
        }
        private global::System.String _UF2088;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2090
        {
            get
            {
                return _UF2090;
            }
            // The Nullable<long> setter of UF2090 has no guard. Assigning 10 and then 10 again
            // reports twice.
            set
            {
                ReportPropertyChanging("UF2090");
                _UF2090 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2090");
            }
        }
        private Nullable<global::System.Int64> _UF2090;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2091
        {
            get
            {
                return _UF2091;
            }
            set
            {
                ReportPropertyChanging("UF2091");
                _UF2091 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2091");
            }
        }
        /// <summary>
        /// This Nullable&lt;DateTime&gt; field of UF2091 is null by default, and HasValue tells
        /// whether a date has been stored.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2091;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2092
        {
            get
            {
                return _UF2092;
            }
            set
            {
                ReportPropertyChanging("UF2092");
                // This is the integer helper call for UF2092. Null and any Int32 pass, and each
                // call falls between the two reports.
                _UF2092 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2092");
            }
        }
        private Nullable<global::System.Int32> _UF2092;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2093
        {
            get
            {
                return _UF2093;
            }
            set
            {
                // The changing notice for UF2093 goes out while the old text is still stored, so
                // handlers can read the previous value.
                ReportPropertyChanging("UF2093");
                _UF2093 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2093");
            }
        }
        private global::System.String _UF2093;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2095
        {
            get
            {
                return _UF2095;
            }
            set
            {
                ReportPropertyChanging("UF2095");
                _UF2095 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2095");
            }
        }
        /// <summary>
        /// The string field for UF2095 holds null until assigned and can be reset to null later.
        /// </summary>
        private global::System.String _UF2095;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2096
        {
            get
            {
                return _UF2096;
            }
            set
            {
                ReportPropertyChanging("UF2096");
                // This is the date helper call for UF2096. Assigning null removes the date, and
                // assigning a DateTime stores it.
                _UF2096 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2096");
            }
        }
        private Nullable<global::System.DateTime> _UF2096;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2097
        {
            // Returns UF2097's nullable integer as a copy, so changing the returned value does not
            // alter the entity.
            get
            {
                return _UF2097;
            }
            set
            {
                ReportPropertyChanging("UF2097");
                _UF2097 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2097");
            }
        }
        private Nullable<global::System.Int32> _UF2097;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2098
        {
            get
            {
                return _UF2098;
            }
            set
            {
                ReportPropertyChanging("UF2098");
                // UF2098 may be set to null because of the true flag, and the assignment is
                // reported like any other.
                _UF2098 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2098");
            }
        }
        private global::System.String _UF2098;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2099
        {
            get
            {
                return _UF2099;
            }
            set
            {
                ReportPropertyChanging("UF2099");
                _UF2099 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2099");
            }
        }
        /// <summary>
        /// The text of UF2099 is private state, changed only through the setter with its reporting
        /// pair.
        /// </summary>
        private global::System.String _UF2099;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2100
        {
            get
            {
                return _UF2100;
            }
            // This is the string setter for UF2100. It has no equality guard, so repeating the
            // current text still notifies listeners.
            set
            {
                ReportPropertyChanging("UF2100");
                _UF2100 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2100");
            }
        }
        private global::System.String _UF2100;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2104
        {
            get
            {
                return _UF2104;
            }
            set
            {
                ReportPropertyChanging("UF2104");
                // This is the nullable Int64 path for UF2104. Values like 3000000000 that overflow
                // Int32 are stored without loss.
                _UF2104 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2104");
            }
        }
        private Nullable<global::System.Int64> _UF2104;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2105
        {
            get
            {
                return _UF2105;
            }
            set
            {
                ReportPropertyChanging("UF2105");
                _UF2105 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2105");
            }
        }
        /// <summary>
        /// This date backs UF2105 and is null until a DateTime is assigned through the setter.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2105;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2106
        {
            get
            {
                return _UF2106;
            }
            set
            {
                // The change to UF2106 is announced before the integer is replaced, keeping the
                // prior number readable by the tracker.
                ReportPropertyChanging("UF2106");
                _UF2106 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2106");
            }
        }
        private Nullable<global::System.Int32> _UF2106;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2110
        {
            // Returns UF2110's nullable Int64. Narrowing it to int needs an explicit cast, which
            // can overflow for large values.
            get
            {
                return _UF2110;
            }
            set
            {
                ReportPropertyChanging("UF2110");
                _UF2110 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2110");
            }
        }
        private Nullable<global::System.Int64> _UF2110;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2111
        {
            get
            {
                return _UF2111;
            }
            set
            {
                ReportPropertyChanging("UF2111");
                // UF2111 is the last scalar and follows the date pattern: the one-argument helper,
                // with null allowed and every assignment reported.
                _UF2111 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2111");
            }
        }
        private Nullable<global::System.DateTime> _UF2111;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_4__Asset__1DB2CC54", "Asset")]
        public Asset Asset
        {
            // Asset is looked up through the relationship manager on each read rather than cached
            // in a field. XmlIgnore and SoapIgnore keep the XML and SOAP serializers from
            // following it, while DataMember still lets the data-contract serializer include it.
            get
            {
                // GetRelatedReference takes the fully qualified relationship name and the target
                // role "Asset"; Value is null when the reference holds no Asset. The name must
                // match the model's association exactly and stay identical across every use in
                // this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "Asset").Value;
            }
            // Assigning through Value associates this row with the given Asset, and assigning null
            // removes the current association. Both go through the same relationship name and role
            // as the getter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "Asset").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Asset> AssetReference
        {
            // AssetReference exposes the EntityReference itself, which callers use for what the
            // plain Asset property cannot do, such as Load or reading EntityKey. Browsable(false)
            // hides it from design-time property grids.
            get
            {
                // Returns the same reference whose Value backs the Asset property, so a change
                // made through either property is seen by the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "Asset");
            }
            // The setter lets a deserializer or caller hand back a reference object, which is
            // wired into this entity through InitializeRelatedReference.
            set
            {
                // A null assignment is ignored rather than clearing anything, so AssetReference =
                // null leaves the existing link in place; to remove the Asset, assign null to the
                // Asset property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_4__Asset__1DB2CC54", "Asset", value);
                }
            }
        }

        #endregion

    }
}
