/*
 * Holds one row of a per-log record as an Entity Framework entity object: an integer key,
 * eighty-three nullable string columns, several nullable numeric and date columns, and a
 * navigation to a related Log entity. Every scalar setter runs the same sequence: a partial
 * "changing" hook, ReportPropertyChanging so an attached change tracker keeps the old value,
 * SetValidValue to apply the nullability rule, the field write, ReportPropertyChanged, and a
 * partial "changed" hook. The key setter runs that sequence only when the value differs. The
 * static factory sets only the key, so every other column starts null. Log and LogReference both
 * reach the association through the RelationshipManager with the same relationship and role names,
 * so they always see one link.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_3")]
    public partial class UFLog_3 : global::System.Data.Objects.DataClasses.EntityObject
    {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        public static UFLog_3 CreateUFLog_3(global::System.Int32 logID)
        {
            // Build the entity with the parameterless constructor so every nullable column keeps
            // its default null, then assign the key through the property rather than the field so
            // LogID's hooks and change notifications run. For CreateUFLog_3(42) the field goes
            // from 0 to 42 and both hooks fire; for CreateUFLog_3(0) the setter sees 0 == 0 and
            // does nothing, which still leaves the key at 0.
            UFLog_3 uFLog_3 = new UFLog_3();
            uFLog_3.LogID = logID;
            // The object is returned unattached; nothing here adds it to a context, so it is not
            // tracked or saved until a caller attaches or adds it.
            return uFLog_3;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LogID
        {
            get
            {
                // Returns the key field directly; an object built with new and never assigned
                // reports zero.
                return _LogID;
            }
            set
            {
                // Only the key setter compares before writing: assigning the current value returns
                // at once, with no hooks, no PropertyChanging or PropertyChanged notifications and
                // nothing marked modified. Example: assigning 7 to a key that is already 7 leaves
                // everything quiet, while 7 to 8 runs the full sequence below.
                if (_LogID != value)
                {
                    // OnLogIDChanging sees the proposed value while _LogID and the getter still
                    // return the old one; a throw here stops the change before any notification or
                    // write.
                    OnLogIDChanging(value);
                    // Reporting the change before the write lets the change tracker capture the
                    // old key; for an entity already tracked in a state other than Added, Entity
                    // Framework rejects key edits at this call, so the new value never reaches the
                    // field.
                    ReportPropertyChanging("LogID");
                    // For a non-nullable Int32, SetValidValue passes the value through unchanged;
                    // the call keeps this setter shaped like the nullable columns.
                    _LogID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // The changed report comes after the write so listeners and the tracker read
                    // the new key; it names the same property as the changing report above, which
                    // the framework pairs with it.
                    ReportPropertyChanged("LogID");
                    // OnLogIDChanged takes no argument; an implementation reads LogID to get the
                    // value just stored.
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; zero until set, and binary serialization through the
        /// Serializable attribute writes it directly without running the setter.
        /// </summary>
        private global::System.Int32 _LogID;
        /// <summary>
        /// Partial hook declarations: unless another part of this partial class supplies a body,
        /// the language drops calls to them along with the evaluation of their arguments, so adding
        /// logic means implementing them in another part rather than editing these lines.
        /// </summary>
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1833
        {
            // Returns the stored field as is, null when the column was never set or holds no
            // value; strings are immutable, so callers cannot alter the entity's state through the
            // returned reference.
            get
            {
                return _UF1833;
            }
            // Unlike LogID, this setter has no equality check: assigning the same string again
            // still runs both hooks, raises both notifications and can leave the property reported
            // as modified.
            set
            {
                // The changing hook sees the new value while the getter still returns the previous
                // one, e.g. old "a" and new "b" when UF1833 changes from "a" to "b".
                OnUF1833Changing(value);
                ReportPropertyChanging("UF1833");
                // SetValidValue with true as its second argument accepts null, matching
                // IsNullable=true on the attribute; the string is stored as given, so an empty
                // string stays distinct from null.
                _UF1833 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1833");
                OnUF1833Changed();
            }
        }
        /// <summary>
        /// Starts null; no column other than LogID is set by the factory.
        /// </summary>
        private global::System.String _UF1833;
        partial void OnUF1833Changing(global::System.String value);
        partial void OnUF1833Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1862
        {
            get
            {
                return _UF1862;
            }
            // DataMember on this property means the data contract serializer assigns through this
            // setter on deserialization, so the hooks and notifications fire then as well.
            set
            {
                OnUF1862Changing(value);
                ReportPropertyChanging("UF1862");
                // The name passed to both Report calls must be exactly "UF1862"; the tracker
                // resolves the column by that string, so renaming the property means changing both
                // strings with it.
                _UF1862 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1862");
                OnUF1862Changed();
            }
        }
        private global::System.String _UF1862;
        partial void OnUF1862Changing(global::System.String value);
        partial void OnUF1862Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1863
        {
            get
            {
                return _UF1863;
            }
            set
            {
                // A throw from OnUF1863Changing leaves _UF1863 untouched and raises no
                // notification; throwing is the only way a hook can refuse an assignment.
                OnUF1863Changing(value);
                ReportPropertyChanging("UF1863");
                _UF1863 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // Changed is reported only after the write, so a PropertyChanged handler reading
                // UF1863 gets the new string.
                ReportPropertyChanged("UF1863");
                OnUF1863Changed();
            }
        }
        private global::System.String _UF1863;
        partial void OnUF1863Changing(global::System.String value);
        partial void OnUF1863Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1868
        {
            get
            {
                return _UF1868;
            }
            // Setting UF1868 to null is allowed and handled like any other value; the setter does
            // no trimming and no length check.
            set
            {
                OnUF1868Changing(value);
                ReportPropertyChanging("UF1868");
                _UF1868 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
                OnUF1868Changed();
            }
        }
        private global::System.String _UF1868;
        partial void OnUF1868Changing(global::System.String value);
        partial void OnUF1868Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1869
        {
            get
            {
                return _UF1869;
            }
            set
            {
                // OnUF1869Changing runs before ReportPropertyChanging, so any side effect of the
                // hook remains even if a later step of this setter throws.
                OnUF1869Changing(value);
                ReportPropertyChanging("UF1869");
                _UF1869 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
                OnUF1869Changed();
            }
        }
        private global::System.String _UF1869;
        partial void OnUF1869Changing(global::System.String value);
        partial void OnUF1869Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1870
        {
            get
            {
                return _UF1870;
            }
            set
            {
                OnUF1870Changing(value);
                ReportPropertyChanging("UF1870");
                // Order matters: writing _UF1870 before ReportPropertyChanging would make a
                // tracker capture the new string as the original value instead of the old one.
                _UF1870 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
                OnUF1870Changed();
            }
        }
        private global::System.String _UF1870;
        partial void OnUF1870Changing(global::System.String value);
        partial void OnUF1870Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1871
        {
            get
            {
                return _UF1871;
            }
            // Each assignment costs two hook calls and two notifications; copying many columns
            // into a tracked entity through these setters pays that cost once per property.
            set
            {
                OnUF1871Changing(value);
                ReportPropertyChanging("UF1871");
                _UF1871 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1871");
                OnUF1871Changed();
            }
        }
        private global::System.String _UF1871;
        partial void OnUF1871Changing(global::System.String value);
        partial void OnUF1871Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1872
        {
            get
            {
                return _UF1872;
            }
            set
            {
                OnUF1872Changing(value);
                ReportPropertyChanging("UF1872");
                _UF1872 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // ReportPropertyChanged names the same property as the preceding
                // ReportPropertyChanging call; the framework pairs the two reports by that name.
                ReportPropertyChanged("UF1872");
                OnUF1872Changed();
            }
        }
        private global::System.String _UF1872;
        partial void OnUF1872Changing(global::System.String value);
        partial void OnUF1872Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1873
        {
            get
            {
                // The getter loads nothing; the value is whatever was last assigned or filled in
                // when the entity was populated.
                return _UF1873;
            }
            set
            {
                OnUF1873Changing(value);
                ReportPropertyChanging("UF1873");
                _UF1873 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
                OnUF1873Changed();
            }
        }
        private global::System.String _UF1873;
        partial void OnUF1873Changing(global::System.String value);
        partial void OnUF1873Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1874
        {
            get
            {
                return _UF1874;
            }
            set
            {
                // The hook receives only the incoming value; code needing the old value reads
                // UF1874 inside this hook, before the field is overwritten.
                OnUF1874Changing(value);
                ReportPropertyChanging("UF1874");
                _UF1874 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1874");
                OnUF1874Changed();
            }
        }
        private global::System.String _UF1874;
        partial void OnUF1874Changing(global::System.String value);
        partial void OnUF1874Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1875
        {
            get
            {
                return _UF1875;
            }
            set
            {
                OnUF1875Changing(value);
                ReportPropertyChanging("UF1875");
                // Storing null clears any earlier text; afterwards the entity reports UF1875 as
                // null, which IsNullable=true on the attribute permits.
                _UF1875 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
                OnUF1875Changed();
            }
        }
        private global::System.String _UF1875;
        partial void OnUF1875Changing(global::System.String value);
        partial void OnUF1875Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1876
        {
            get
            {
                return _UF1876;
            }
            set
            {
                OnUF1876Changing(value);
                ReportPropertyChanging("UF1876");
                // Assigning "" over null stores the empty string; nothing here converts an empty
                // string to null or back.
                _UF1876 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1876");
                OnUF1876Changed();
            }
        }
        private global::System.String _UF1876;
        partial void OnUF1876Changing(global::System.String value);
        partial void OnUF1876Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1878
        {
            get
            {
                return _UF1878;
            }
            set
            {
                OnUF1878Changing(value);
                ReportPropertyChanging("UF1878");
                _UF1878 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
                OnUF1878Changed();
            }
        }
        /// <summary>
        /// Binary serialization of the class copies _UF1878 directly, so that path restores the
        /// value without calling the setter or its hooks.
        /// </summary>
        private global::System.String _UF1878;
        partial void OnUF1878Changing(global::System.String value);
        partial void OnUF1878Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1879
        {
            get
            {
                return _UF1879;
            }
            set
            {
                // A hook implementation must not assign UF1879 itself: that re-enters this setter,
                // which has no equality guard, and would call the hook again without end until the
                // stack runs out.
                OnUF1879Changing(value);
                ReportPropertyChanging("UF1879");
                _UF1879 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
                OnUF1879Changed();
            }
        }
        private global::System.String _UF1879;
        partial void OnUF1879Changing(global::System.String value);
        partial void OnUF1879Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1880
        {
            get
            {
                return _UF1880;
            }
            set
            {
                // ReportPropertyChanging raises the PropertyChanging notification for UF1880 and
                // tells an attached change tracker to keep the current value as the original.
                OnUF1880Changing(value);
                ReportPropertyChanging("UF1880");
                _UF1880 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
                OnUF1880Changed();
            }
        }
        private global::System.String _UF1880;
        partial void OnUF1880Changing(global::System.String value);
        partial void OnUF1880Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1881
        {
            get
            {
                return _UF1881;
            }
            set
            {
                // With no implementing part, the hook calls disappear and only the two Report
                // calls and the write remain, so the setter's tracking behaviour is the same
                // whether or not OnUF1881Changing has a body.
                OnUF1881Changing(value);
                ReportPropertyChanging("UF1881");
                _UF1881 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1881");
                OnUF1881Changed();
            }
        }
        private global::System.String _UF1881;
        partial void OnUF1881Changing(global::System.String value);
        partial void OnUF1881Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1882
        {
            get
            {
                return _UF1882;
            }
            set
            {
                OnUF1882Changing(value);
                ReportPropertyChanging("UF1882");
                // SetValidValue returns the string it was given; the true flag only lifts the null
                // check, so any content and any length reach _UF1882.
                _UF1882 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1882");
                OnUF1882Changed();
            }
        }
        private global::System.String _UF1882;
        partial void OnUF1882Changing(global::System.String value);
        partial void OnUF1882Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1883
        {
            get
            {
                return _UF1883;
            }
            set
            {
                // OnUF1883Changing runs before any PropertyChanging handler sees UF1883, so work
                // done here precedes every outside notification.
                OnUF1883Changing(value);
                ReportPropertyChanging("UF1883");
                _UF1883 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
                OnUF1883Changed();
            }
        }
        private global::System.String _UF1883;
        partial void OnUF1883Changing(global::System.String value);
        partial void OnUF1883Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1884
        {
            get
            {
                return _UF1884;
            }
            set
            {
                OnUF1884Changing(value);
                ReportPropertyChanging("UF1884");
                // Writing the value UF1884 already holds is not skipped: the field keeps equal
                // text, but tracking still treats the property as touched.
                _UF1884 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1884");
                OnUF1884Changed();
            }
        }
        private global::System.String _UF1884;
        partial void OnUF1884Changing(global::System.String value);
        partial void OnUF1884Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1885
        {
            // Reads have no side effects, no hooks and no notifications, so UF1885 can be read
            // freely, including inside its own changing hook to get the old value.
            get
            {
                return _UF1885;
            }
            set
            {
                OnUF1885Changing(value);
                ReportPropertyChanging("UF1885");
                _UF1885 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
                OnUF1885Changed();
            }
        }
        private global::System.String _UF1885;
        partial void OnUF1885Changing(global::System.String value);
        partial void OnUF1885Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1886
        {
            get
            {
                return _UF1886;
            }
            set
            {
                OnUF1886Changing(value);
                ReportPropertyChanging("UF1886");
                _UF1886 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // When PropertyChanged fires for UF1886 the field already holds the new string,
                // and OnUF1886Changed runs only after that notification.
                ReportPropertyChanged("UF1886");
                OnUF1886Changed();
            }
        }
        /// <summary>
        /// Backing field for UF1887; it stays null until assigned, so consumers must handle null
        /// rather than expect an empty string.
        /// </summary>
        private global::System.String _UF1886;
        partial void OnUF1886Changing(global::System.String value);
        partial void OnUF1886Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1887
        {
            get
            {
                return _UF1887;
            }
            set
            {
                OnUF1887Changing(value);
                ReportPropertyChanging("UF1887");
                _UF1887 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1887");
                OnUF1887Changed();
            }
        }
        private global::System.String _UF1887;
        partial void OnUF1887Changing(global::System.String value);
        partial void OnUF1887Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1888
        {
            get
            {
                return _UF1888;
            }
            set
            {
                // OnUF1888Changing can check the incoming string and throw to refuse it; because
                // it runs first, a refused value leaves both the field and the tracker as they
                // were.
                OnUF1888Changing(value);
                ReportPropertyChanging("UF1888");
                _UF1888 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1888");
                OnUF1888Changed();
            }
        }
        private global::System.String _UF1888;
        partial void OnUF1888Changing(global::System.String value);
        partial void OnUF1888Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1889
        {
            get
            {
                return _UF1889;
            }
            set
            {
                OnUF1889Changing(value);
                ReportPropertyChanging("UF1889");
                // The true argument mirrors IsNullable=true on the property's attribute; with it,
                // null passes SetValidValue for UF1889 without an exception.
                _UF1889 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1889");
                OnUF1889Changed();
            }
        }
        private global::System.String _UF1889;
        partial void OnUF1889Changing(global::System.String value);
        partial void OnUF1889Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1890
        {
            get
            {
                // Returns the reference last stored, so two reads with no assignment between them
                // return the same string object.
                return _UF1890;
            }
            set
            {
                OnUF1890Changing(value);
                ReportPropertyChanging("UF1890");
                _UF1890 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1890");
                OnUF1890Changed();
            }
        }
        private global::System.String _UF1890;
        partial void OnUF1890Changing(global::System.String value);
        partial void OnUF1890Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1891
        {
            get
            {
                return _UF1891;
            }
            set
            {
                // The value passed to OnUF1891Changing is exactly the one stored; the hook returns
                // nothing, and the setter writes value, so the hook cannot substitute another
                // string.
                OnUF1891Changing(value);
                ReportPropertyChanging("UF1891");
                _UF1891 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1891");
                OnUF1891Changed();
            }
        }
        private global::System.String _UF1891;
        partial void OnUF1891Changing(global::System.String value);
        partial void OnUF1891Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1892
        {
            get
            {
                return _UF1892;
            }
            set
            {
                OnUF1892Changing(value);
                ReportPropertyChanging("UF1892");
                // The write sits between the two Report calls, the only place in the class that
                // assigns _UF1892.
                _UF1892 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1892");
                OnUF1892Changed();
            }
        }
        private global::System.String _UF1892;
        partial void OnUF1892Changing(global::System.String value);
        partial void OnUF1892Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1894
        {
            get
            {
                return _UF1894;
            }
            set
            {
                OnUF1894Changing(value);
                ReportPropertyChanging("UF1894");
                _UF1894 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1894");
                OnUF1894Changed();
            }
        }
        /// <summary>
        /// Null by default; as a DataMember, the value reaches serialized output through the UF1894
        /// property, null included.
        /// </summary>
        private global::System.String _UF1894;
        partial void OnUF1894Changing(global::System.String value);
        partial void OnUF1894Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1895
        {
            get
            {
                return _UF1895;
            }
            set
            {
                // Called on every set of UF1895, even when the new string equals the current one;
                // an implementation that should react only to real changes has to compare the
                // values itself.
                OnUF1895Changing(value);
                ReportPropertyChanging("UF1895");
                _UF1895 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1895");
                OnUF1895Changed();
            }
        }
        private global::System.String _UF1895;
        partial void OnUF1895Changing(global::System.String value);
        partial void OnUF1895Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1896
        {
            get
            {
                return _UF1896;
            }
            set
            {
                OnUF1896Changing(value);
                ReportPropertyChanging("UF1896");
                // For a detached entity there is no tracker, so the Report calls only raise the
                // property notifications for UF1896; once attached, the same calls also feed
                // change tracking.
                _UF1896 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1896");
                OnUF1896Changed();
            }
        }
        private global::System.String _UF1896;
        partial void OnUF1896Changing(global::System.String value);
        partial void OnUF1896Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1897
        {
            get
            {
                return _UF1897;
            }
            set
            {
                // Example: _UF1897 is "x" and "y" is assigned; OnUF1897Changing("y") runs while
                // the getter returns "x", then the tracker records "x" as the original before the
                // write.
                OnUF1897Changing(value);
                ReportPropertyChanging("UF1897");
                _UF1897 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1897");
                OnUF1897Changed();
            }
        }
        private global::System.String _UF1897;
        partial void OnUF1897Changing(global::System.String value);
        partial void OnUF1897Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1898
        {
            get
            {
                return _UF1898;
            }
            set
            {
                OnUF1898Changing(value);
                ReportPropertyChanging("UF1898");
                // After this line _UF1898 holds the new string; the changed report that follows
                // marks UF1898 modified when the entity is tracked.
                _UF1898 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1898");
                OnUF1898Changed();
            }
        }
        private global::System.String _UF1898;
        partial void OnUF1898Changing(global::System.String value);
        partial void OnUF1898Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1899
        {
            get
            {
                return _UF1899;
            }
            set
            {
                // The setter uses the name UF1899 in the hooks, both Report strings and the field;
                // copying this block for another column means changing every one of those
                // occurrences plus the field and hook declarations.
                OnUF1899Changing(value);
                ReportPropertyChanging("UF1899");
                _UF1899 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1899");
                OnUF1899Changed();
            }
        }
        private global::System.String _UF1899;
        partial void OnUF1899Changing(global::System.String value);
        partial void OnUF1899Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1900
        {
            get
            {
                return _UF1900;
            }
            set
            {
                OnUF1900Changing(value);
                ReportPropertyChanging("UF1900");
                // Null and any string, whitespace-only included, pass unchanged into _UF1900; the
                // setter performs no normalization.
                _UF1900 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1900");
                OnUF1900Changed();
            }
        }
        private global::System.String _UF1900;
        partial void OnUF1900Changing(global::System.String value);
        partial void OnUF1900Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1901
        {
            // Plain field read; for an entity that was never populated or assigned this returns
            // null.
            get
            {
                return _UF1901;
            }
            set
            {
                OnUF1901Changing(value);
                ReportPropertyChanging("UF1901");
                _UF1901 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
                OnUF1901Changed();
            }
        }
        private global::System.String _UF1901;
        partial void OnUF1901Changing(global::System.String value);
        partial void OnUF1901Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1902
        {
            get
            {
                return _UF1902;
            }
            set
            {
                OnUF1902Changing(value);
                ReportPropertyChanging("UF1902");
                // The true argument is what makes null acceptable for this string column; the
                // nullable value-type columns further down use the single-argument overload, where
                // null is part of the type itself.
                _UF1902 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1902");
                OnUF1902Changed();
            }
        }
        private global::System.String _UF1902;
        partial void OnUF1902Changing(global::System.String value);
        partial void OnUF1902Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1903
        {
            get
            {
                return _UF1903;
            }
            set
            {
                // Exceptions thrown by this hook propagate to whoever assigned UF1903, including
                // the serializer during deserialization.
                OnUF1903Changing(value);
                ReportPropertyChanging("UF1903");
                _UF1903 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1903");
                OnUF1903Changed();
            }
        }
        private global::System.String _UF1903;
        partial void OnUF1903Changing(global::System.String value);
        partial void OnUF1903Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1904
        {
            get
            {
                return _UF1904;
            }
            set
            {
                OnUF1904Changing(value);
                ReportPropertyChanging("UF1904");
                // Repeating an assignment of equal text still replaces the reference in _UF1904
                // with the newly passed string object.
                _UF1904 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1904");
                OnUF1904Changed();
            }
        }
        private global::System.String _UF1904;
        partial void OnUF1904Changing(global::System.String value);
        partial void OnUF1904Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1905
        {
            get
            {
                return _UF1905;
            }
            set
            {
                OnUF1905Changing(value);
                ReportPropertyChanging("UF1905");
                _UF1905 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1905");
                // OnUF1905Changed runs last, after the changed report, so it can rely on UF1905
                // already being reported as changed.
                OnUF1905Changed();
            }
        }
        private global::System.String _UF1905;
        partial void OnUF1905Changing(global::System.String value);
        partial void OnUF1905Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1907
        {
            get
            {
                return _UF1907;
            }
            set
            {
                // Each column has its own pair of partial hooks, so logic written for UF1907 does
                // not run when any other column changes.
                OnUF1907Changing(value);
                ReportPropertyChanging("UF1907");
                _UF1907 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1907");
                OnUF1907Changed();
            }
        }
        private global::System.String _UF1907;
        partial void OnUF1907Changing(global::System.String value);
        partial void OnUF1907Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1908
        {
            get
            {
                return _UF1908;
            }
            set
            {
                // The changing report for UF1908 precedes the field write; keep that order when
                // editing, or the original value captured for tracking is lost.
                OnUF1908Changing(value);
                ReportPropertyChanging("UF1908");
                _UF1908 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
                OnUF1908Changed();
            }
        }
        private global::System.String _UF1908;
        partial void OnUF1908Changing(global::System.String value);
        partial void OnUF1908Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1909
        {
            // A read right after an assignment sees the new value at once; nothing is deferred
            // until a save.
            get
            {
                return _UF1909;
            }
            set
            {
                OnUF1909Changing(value);
                ReportPropertyChanging("UF1909");
                _UF1909 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1909");
                OnUF1909Changed();
            }
        }
        private global::System.String _UF1909;
        partial void OnUF1909Changing(global::System.String value);
        partial void OnUF1909Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1910
        {
            get
            {
                return _UF1910;
            }
            set
            {
                OnUF1910Changing(value);
                ReportPropertyChanging("UF1910");
                // Passing null stores null; reading UF1910 afterwards yields null, not an empty
                // string.
                _UF1910 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1910");
                OnUF1910Changed();
            }
        }
        private global::System.String _UF1910;
        partial void OnUF1910Changing(global::System.String value);
        partial void OnUF1910Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1911
        {
            get
            {
                return _UF1911;
            }
            set
            {
                // Whatever this hook sets up stays in place if a later step throws; the setter
                // rolls nothing back.
                OnUF1911Changing(value);
                ReportPropertyChanging("UF1911");
                _UF1911 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1911");
                OnUF1911Changed();
            }
        }
        private global::System.String _UF1911;
        partial void OnUF1911Changing(global::System.String value);
        partial void OnUF1911Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1912
        {
            get
            {
                return _UF1912;
            }
            set
            {
                OnUF1912Changing(value);
                ReportPropertyChanging("UF1912");
                _UF1912 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1912");
                OnUF1912Changed();
            }
        }
        /// <summary>
        /// The field is private, so code outside this class changes the column only through
        /// UF1912's setter, which keeps notifications and tracking in step with the stored value.
        /// </summary>
        private global::System.String _UF1912;
        partial void OnUF1912Changing(global::System.String value);
        partial void OnUF1912Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1916
        {
            get
            {
                return _UF1916;
            }
            set
            {
                OnUF1916Changing(value);
                // "UF1916" here is the mapped property name the tracker looks up, not the field
                // name _UF1916.
                ReportPropertyChanging("UF1916");
                _UF1916 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1916");
                OnUF1916Changed();
            }
        }
        private global::System.String _UF1916;
        partial void OnUF1916Changing(global::System.String value);
        partial void OnUF1916Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1917
        {
            get
            {
                return _UF1917;
            }
            set
            {
                OnUF1917Changing(value);
                ReportPropertyChanging("UF1917");
                // No comparison with the current _UF1917 precedes this write, so the field is
                // reassigned even when the new string is equal.
                _UF1917 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1917");
                OnUF1917Changed();
            }
        }
        private global::System.String _UF1917;
        partial void OnUF1917Changing(global::System.String value);
        partial void OnUF1917Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1918
        {
            get
            {
                return _UF1918;
            }
            set
            {
                OnUF1918Changing(value);
                ReportPropertyChanging("UF1918");
                _UF1918 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1918");
                // OnUF1918Changed runs with the write complete and both notifications raised;
                // reading UF1918 inside it returns the stored value.
                OnUF1918Changed();
            }
        }
        private global::System.String _UF1918;
        partial void OnUF1918Changing(global::System.String value);
        partial void OnUF1918Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1920
        {
            get
            {
                return _UF1920;
            }
            set
            {
                // When the serializer assigns UF1920 during deserialization, this hook runs before
                // the object is fully populated, so it must not depend on other columns already
                // having their final values.
                OnUF1920Changing(value);
                ReportPropertyChanging("UF1920");
                _UF1920 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1920");
                OnUF1920Changed();
            }
        }
        private global::System.String _UF1920;
        partial void OnUF1920Changing(global::System.String value);
        partial void OnUF1920Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1921
        {
            get
            {
                return _UF1921;
            }
            set
            {
                OnUF1921Changing(value);
                ReportPropertyChanging("UF1921");
                // SetValidValue performs only the null check here; the string reaches _UF1921 as
                // the same reference the caller passed.
                _UF1921 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1921");
                OnUF1921Changed();
            }
        }
        private global::System.String _UF1921;
        partial void OnUF1921Changing(global::System.String value);
        partial void OnUF1921Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1922
        {
            // Returns _UF1922 without conversion; null stays null.
            get
            {
                return _UF1922;
            }
            set
            {
                OnUF1922Changing(value);
                ReportPropertyChanging("UF1922");
                _UF1922 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1922");
                OnUF1922Changed();
            }
        }
        private global::System.String _UF1922;
        partial void OnUF1922Changing(global::System.String value);
        partial void OnUF1922Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1926
        {
            get
            {
                return _UF1926;
            }
            set
            {
                OnUF1926Changing(value);
                // At this call a tracked entity records the pre-change UF1926 as its original
                // value.
                ReportPropertyChanging("UF1926");
                _UF1926 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1926");
                OnUF1926Changed();
            }
        }
        private global::System.String _UF1926;
        partial void OnUF1926Changing(global::System.String value);
        partial void OnUF1926Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1927
        {
            get
            {
                return _UF1927;
            }
            set
            {
                // The hook receives the setter's argument as given, null included; an
                // implementation must handle null because the column permits it.
                OnUF1927Changing(value);
                ReportPropertyChanging("UF1927");
                _UF1927 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1927");
                OnUF1927Changed();
            }
        }
        private global::System.String _UF1927;
        partial void OnUF1927Changing(global::System.String value);
        partial void OnUF1927Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1928
        {
            get
            {
                return _UF1928;
            }
            set
            {
                OnUF1928Changing(value);
                ReportPropertyChanging("UF1928");
                _UF1928 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // PropertyChanged for UF1928 fires after the write, so bound consumers that
                // refresh on that notification read the new text.
                ReportPropertyChanged("UF1928");
                OnUF1928Changed();
            }
        }
        private global::System.String _UF1928;
        partial void OnUF1928Changing(global::System.String value);
        partial void OnUF1928Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1930
        {
            get
            {
                return _UF1930;
            }
            set
            {
                OnUF1930Changing(value);
                ReportPropertyChanging("UF1930");
                _UF1930 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1930");
                OnUF1930Changed();
            }
        }
        /// <summary>
        /// Initially null like every string column here; LogID is the only column the factory
        /// fills.
        /// </summary>
        private global::System.String _UF1930;
        partial void OnUF1930Changing(global::System.String value);
        partial void OnUF1930Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1931
        {
            get
            {
                return _UF1931;
            }
            set
            {
                // Assigning UF1931 from inside another column's hook is allowed; it runs this
                // whole sequence nested within that hook.
                OnUF1931Changing(value);
                ReportPropertyChanging("UF1931");
                _UF1931 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1931");
                OnUF1931Changed();
            }
        }
        private global::System.String _UF1931;
        partial void OnUF1931Changing(global::System.String value);
        partial void OnUF1931Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1932
        {
            get
            {
                return _UF1932;
            }
            set
            {
                OnUF1932Changing(value);
                ReportPropertyChanging("UF1932");
                // Getter and setter touch only _UF1932; this column depends on no other property,
                // LogID included.
                _UF1932 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1932");
                OnUF1932Changed();
            }
        }
        private global::System.String _UF1932;
        partial void OnUF1932Changing(global::System.String value);
        partial void OnUF1932Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1933
        {
            get
            {
                return _UF1933;
            }
            set
            {
                OnUF1933Changing(value);
                ReportPropertyChanging("UF1933");
                // Null passes this call because of the true argument; with false, SetValidValue
                // refuses null for string columns by throwing.
                _UF1933 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1933");
                OnUF1933Changed();
            }
        }
        private global::System.String _UF1933;
        partial void OnUF1933Changing(global::System.String value);
        partial void OnUF1933Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1937
        {
            get
            {
                return _UF1937;
            }
            set
            {
                // Like every hook here, OnUF1937Changing returns nothing, so it can only observe
                // the value or throw, never change it.
                OnUF1937Changing(value);
                ReportPropertyChanging("UF1937");
                _UF1937 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1937");
                OnUF1937Changed();
            }
        }
        private global::System.String _UF1937;
        partial void OnUF1937Changing(global::System.String value);
        partial void OnUF1937Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1938
        {
            get
            {
                return _UF1938;
            }
            set
            {
                OnUF1938Changing(value);
                ReportPropertyChanging("UF1938");
                // The field is written once per set call, between the two reports.
                _UF1938 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1938");
                OnUF1938Changed();
            }
        }
        private global::System.String _UF1938;
        partial void OnUF1938Changing(global::System.String value);
        partial void OnUF1938Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1939
        {
            get
            {
                // A read never alters tracking state; only the setter reports UF1939.
                return _UF1939;
            }
            set
            {
                OnUF1939Changing(value);
                ReportPropertyChanging("UF1939");
                _UF1939 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1939");
                OnUF1939Changed();
            }
        }
        private global::System.String _UF1939;
        partial void OnUF1939Changing(global::System.String value);
        partial void OnUF1939Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1940
        {
            get
            {
                return _UF1940;
            }
            set
            {
                OnUF1940Changing(value);
                ReportPropertyChanging("UF1940");
                // No length limit is applied in this setter; SetValidValue checks for null only,
                // and the true argument lets null through.
                _UF1940 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1940");
                OnUF1940Changed();
            }
        }
        private global::System.String _UF1940;
        partial void OnUF1940Changing(global::System.String value);
        partial void OnUF1940Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1941
        {
            get
            {
                return _UF1941;
            }
            set
            {
                // For UF1941 the hook pair brackets the notifications: the changing hook before
                // the first report, the changed hook after the last.
                OnUF1941Changing(value);
                ReportPropertyChanging("UF1941");
                _UF1941 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1941");
                OnUF1941Changed();
            }
        }
        private global::System.String _UF1941;
        partial void OnUF1941Changing(global::System.String value);
        partial void OnUF1941Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1942
        {
            get
            {
                return _UF1942;
            }
            set
            {
                OnUF1942Changing(value);
                ReportPropertyChanging("UF1942");
                // Example: current "abc", assign "abc" again; the tracker records "abc" as
                // original, the field gets "abc", and UF1942 can still be reported as modified
                // although the text did not change.
                _UF1942 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1942");
                OnUF1942Changed();
            }
        }
        private global::System.String _UF1942;
        partial void OnUF1942Changing(global::System.String value);
        partial void OnUF1942Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1943
        {
            get
            {
                return _UF1943;
            }
            set
            {
                // Because the setter always notifies, a PropertyChanged handler for UF1943 can
                // fire with a value equal to the previous one.
                OnUF1943Changing(value);
                ReportPropertyChanging("UF1943");
                _UF1943 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
                OnUF1943Changed();
            }
        }
        private global::System.String _UF1943;
        partial void OnUF1943Changing(global::System.String value);
        partial void OnUF1943Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1944
        {
            get
            {
                return _UF1944;
            }
            set
            {
                OnUF1944Changing(value);
                ReportPropertyChanging("UF1944");
                _UF1944 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1944");
                OnUF1944Changed();
            }
        }
        /// <summary>
        /// Private store for UF1944, read by the getter and written only in the setter.
        /// </summary>
        private global::System.String _UF1944;
        partial void OnUF1944Changing(global::System.String value);
        partial void OnUF1944Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1945
        {
            get
            {
                return _UF1945;
            }
            set
            {
                // A hook that reads other columns sees their current values; columns assigned
                // later in the same operation are not yet set when this runs.
                OnUF1945Changing(value);
                ReportPropertyChanging("UF1945");
                _UF1945 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1945");
                OnUF1945Changed();
            }
        }
        private global::System.String _UF1945;
        partial void OnUF1945Changing(global::System.String value);
        partial void OnUF1945Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1946
        {
            get
            {
                return _UF1946;
            }
            set
            {
                OnUF1946Changing(value);
                ReportPropertyChanging("UF1946");
                // The result of SetValidValue is assigned back, so the field holds exactly the
                // value the check accepted.
                _UF1946 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1946");
                OnUF1946Changed();
            }
        }
        private global::System.String _UF1946;
        partial void OnUF1946Changing(global::System.String value);
        partial void OnUF1946Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1947
        {
            get
            {
                return _UF1947;
            }
            set
            {
                // Changing an unrelated column does not call this hook; OnUF1947Changing runs only
                // for UF1947 assignments.
                OnUF1947Changing(value);
                ReportPropertyChanging("UF1947");
                _UF1947 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1947");
                OnUF1947Changed();
            }
        }
        private global::System.String _UF1947;
        partial void OnUF1947Changing(global::System.String value);
        partial void OnUF1947Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1948
        {
            get
            {
                return _UF1948;
            }
            set
            {
                OnUF1948Changing(value);
                ReportPropertyChanging("UF1948");
                // The stored text is the caller's, unchanged; no trimming or case change happens
                // in this setter.
                _UF1948 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1948");
                OnUF1948Changed();
            }
        }
        private global::System.String _UF1948;
        partial void OnUF1948Changing(global::System.String value);
        partial void OnUF1948Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1949
        {
            // Returns the last value stored in _UF1949, or null if there is none.
            get
            {
                return _UF1949;
            }
            set
            {
                OnUF1949Changing(value);
                ReportPropertyChanging("UF1949");
                _UF1949 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1949");
                OnUF1949Changed();
            }
        }
        private global::System.String _UF1949;
        partial void OnUF1949Changing(global::System.String value);
        partial void OnUF1949Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1954
        {
            get
            {
                return _UF1954;
            }
            set
            {
                OnUF1954Changing(value);
                // Reporting on UF1954 affects only this column's tracking; the other columns keep
                // their own state.
                ReportPropertyChanging("UF1954");
                _UF1954 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1954");
                OnUF1954Changed();
            }
        }
        private global::System.String _UF1954;
        partial void OnUF1954Changing(global::System.String value);
        partial void OnUF1954Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1955
        {
            get
            {
                return _UF1955;
            }
            set
            {
                OnUF1955Changing(value);
                ReportPropertyChanging("UF1955");
                // Null, empty and non-empty strings are all stored verbatim in _UF1955.
                _UF1955 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1955");
                OnUF1955Changed();
            }
        }
        private global::System.String _UF1955;
        partial void OnUF1955Changing(global::System.String value);
        partial void OnUF1955Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1956
        {
            get
            {
                return _UF1956;
            }
            set
            {
                OnUF1956Changing(value);
                ReportPropertyChanging("UF1956");
                _UF1956 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1956");
                // OnUF1956Changed runs after PropertyChanged listeners, so their side effects are
                // already visible to it.
                OnUF1956Changed();
            }
        }
        private global::System.String _UF1956;
        partial void OnUF1956Changing(global::System.String value);
        partial void OnUF1956Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1961
        {
            get
            {
                return _UF1961;
            }
            set
            {
                // OnUF1961Changing has no return value and no ref parameter, so the hook has no
                // way to replace the value.
                OnUF1961Changing(value);
                ReportPropertyChanging("UF1961");
                _UF1961 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1961");
                OnUF1961Changed();
            }
        }
        private global::System.String _UF1961;
        partial void OnUF1961Changing(global::System.String value);
        partial void OnUF1961Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1962
        {
            get
            {
                return _UF1962;
            }
            set
            {
                OnUF1962Changing(value);
                ReportPropertyChanging("UF1962");
                // Assigning null to UF1962 is valid here and clears any previous text.
                _UF1962 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1962");
                OnUF1962Changed();
            }
        }
        private global::System.String _UF1962;
        partial void OnUF1962Changing(global::System.String value);
        partial void OnUF1962Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1965
        {
            get
            {
                return _UF1965;
            }
            set
            {
                OnUF1965Changing(value);
                // The name must stay "UF1965" to match the mapped property; a misspelling would
                // point the tracker at a property that does not exist.
                ReportPropertyChanging("UF1965");
                _UF1965 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1965");
                OnUF1965Changed();
            }
        }
        private global::System.String _UF1965;
        partial void OnUF1965Changing(global::System.String value);
        partial void OnUF1965Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1966
        {
            get
            {
                return _UF1966;
            }
            set
            {
                OnUF1966Changing(value);
                ReportPropertyChanging("UF1966");
                _UF1966 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
                OnUF1966Changed();
            }
        }
        /// <summary>
        /// Null by default; binary serialization through the Serializable attribute saves this
        /// field directly.
        /// </summary>
        private global::System.String _UF1966;
        partial void OnUF1966Changing(global::System.String value);
        partial void OnUF1966Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1967
        {
            get
            {
                return _UF1967;
            }
            set
            {
                // The hook runs on every assignment, including ones that repeat the current value.
                OnUF1967Changing(value);
                ReportPropertyChanging("UF1967");
                _UF1967 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1967");
                OnUF1967Changed();
            }
        }
        private global::System.String _UF1967;
        partial void OnUF1967Changing(global::System.String value);
        partial void OnUF1967Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1968
        {
            get
            {
                return _UF1968;
            }
            set
            {
                OnUF1968Changing(value);
                ReportPropertyChanging("UF1968");
                // The write follows the changing report, so the tracker's snapshot of UF1968 is
                // the old text.
                _UF1968 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1968");
                OnUF1968Changed();
            }
        }
        private global::System.String _UF1968;
        partial void OnUF1968Changing(global::System.String value);
        partial void OnUF1968Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1969
        {
            // Reads _UF1969 without side effects.
            get
            {
                return _UF1969;
            }
            set
            {
                OnUF1969Changing(value);
                ReportPropertyChanging("UF1969");
                _UF1969 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1969");
                OnUF1969Changed();
            }
        }
        private global::System.String _UF1969;
        partial void OnUF1969Changing(global::System.String value);
        partial void OnUF1969Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1970
        {
            get
            {
                return _UF1970;
            }
            set
            {
                OnUF1970Changing(value);
                ReportPropertyChanging("UF1970");
                _UF1970 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // The changed report for UF1970 follows the write; a PropertyChanged handler
                // reading the property sees the new text.
                ReportPropertyChanged("UF1970");
                OnUF1970Changed();
            }
        }
        private global::System.String _UF1970;
        partial void OnUF1970Changing(global::System.String value);
        partial void OnUF1970Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF1971
        {
            get
            {
                return _UF1971;
            }
            set
            {
                OnUF1971Changing(value);
                ReportPropertyChanging("UF1971");
                // Last string column; like the others it accepts null through the true argument
                // and stores any text unchanged.
                _UF1971 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
                OnUF1971Changed();
            }
        }
        private global::System.String _UF1971;
        partial void OnUF1971Changing(global::System.String value);
        partial void OnUF1971Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1989
        {
            get
            {
                return _UF1989;
            }
            // Nullable Int64 column; null needs no extra flag here because long? itself allows it,
            // and a null value has HasValue false.
            set
            {
                OnUF1989Changing(value);
                ReportPropertyChanging("UF1989");
                // The single-argument SetValidValue overload for a nullable value type returns its
                // argument, so null and any long, e.g. 0 or -1, are stored unchanged.
                _UF1989 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
                OnUF1989Changed();
            }
        }
        /// <summary>
        /// Defaults to null, which is distinct from 0; a reader must check HasValue before using
        /// Value, because Value on null throws InvalidOperationException.
        /// </summary>
        private Nullable<global::System.Int64> _UF1989;
        partial void OnUF1989Changing(Nullable<global::System.Int64> value);
        partial void OnUF1989Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1990
        {
            get
            {
                return _UF1990;
            }
            set
            {
                OnUF1990Changing(value);
                ReportPropertyChanging("UF1990");
                // The DateTime, including its Kind, is stored as given; no conversion between
                // local time and UTC happens in this setter.
                _UF1990 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
                OnUF1990Changed();
            }
        }
        /// <summary>
        /// Null until assigned; a null date is distinct from DateTime.MinValue.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1990;
        partial void OnUF1990Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1990Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1995
        {
            get
            {
                return _UF1995;
            }
            set
            {
                // As with the string columns there is no equality guard: assigning the same long
                // again still runs the hooks and reports a change.
                OnUF1995Changing(value);
                ReportPropertyChanging("UF1995");
                _UF1995 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
                OnUF1995Changed();
            }
        }
        /// <summary>
        /// Nullable long backing field, null by default.
        /// </summary>
        private Nullable<global::System.Int64> _UF1995;
        partial void OnUF1995Changing(Nullable<global::System.Int64> value);
        partial void OnUF1995Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1996
        {
            get
            {
                return _UF1996;
            }
            set
            {
                OnUF1996Changing(value);
                ReportPropertyChanging("UF1996");
                // No range check happens here: any DateTime from MinValue through MaxValue reaches
                // the field.
                _UF1996 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
                OnUF1996Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1996;
        partial void OnUF1996Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1996Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1997
        {
            get
            {
                return _UF1997;
            }
            set
            {
                // OnUF1997Changing receives an int?, so an implementation must test HasValue
                // before reading a number.
                OnUF1997Changing(value);
                ReportPropertyChanging("UF1997");
                _UF1997 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
                OnUF1997Changed();
            }
        }
        /// <summary>
        /// Null by default and 32-bit, unlike the Int64 columns UF1989, UF1995 and UF2002, so
        /// values beyond the Int32 range cannot be held here.
        /// </summary>
        private Nullable<global::System.Int32> _UF1997;
        partial void OnUF1997Changing(Nullable<global::System.Int32> value);
        partial void OnUF1997Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2002
        {
            get
            {
                return _UF2002;
            }
            set
            {
                OnUF2002Changing(value);
                ReportPropertyChanging("UF2002");
                // Example: 5000000000L fits this Int64 column, while the same number exceeds the
                // Int32 maximum of 2147483647 and so cannot be stored in UF1997 or UF2004.
                _UF2002 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
                OnUF2002Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2002;
        partial void OnUF2002Changing(Nullable<global::System.Int64> value);
        partial void OnUF2002Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2004
        {
            get
            {
                return _UF2004;
            }
            set
            {
                OnUF2004Changing(value);
                ReportPropertyChanging("UF2004");
                // Stored as given; narrowing a long to fit this Int32 column happens in the
                // caller's cast, which wraps silently in an unchecked context and throws
                // OverflowException in a checked one.
                _UF2004 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
                OnUF2004Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2004;
        partial void OnUF2004Changing(Nullable<global::System.Int32> value);
        partial void OnUF2004Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2139
        {
            get
            {
                return _UF2139;
            }
            set
            {
                OnUF2139Changing(value);
                ReportPropertyChanging("UF2139");
                // Last scalar column; it follows the same hook, report, write, report, hook order
                // as the others, with null accepted by the nullable DateTime type.
                _UF2139 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
                OnUF2139Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2139;
        partial void OnUF2139Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2139Changed();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_3__LogID__06CF66FC", "Log")]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log Log
        {
            // Each read asks the RelationshipManager for the reference named by the relationship
            // and role strings and returns its Value; nothing is cached on this object, so the
            // result is whatever the reference currently holds, null when no Log is attached or
            // loaded. XmlIgnore and SoapIgnore keep the XML and SOAP serializers off this
            // property, while DataMember keeps it in data contract serialization, where
            // IsReference=true on the class lets a cycle between this entity and Log serialize as
            // references.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "Log").Value;
            }
            // Setting Log assigns the reference's Value, which links this entity to the given Log
            // in the relationship manager; assigning null removes the link. The relationship and
            // role strings must match those in the getter and in LogReference exactly, or the
            // members would address different associations.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "Log").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log> LogReference
        {
            // Returns the EntityReference itself instead of its Value, giving access to members
            // such as Load and the reference's state; it uses the same relationship and role names
            // as Log, so both properties see one association.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "Log");
            }
            // Because LogReference is a DataMember, the data contract serializer hands a
            // deserialized reference back through this setter.
            set
            {
                // A null assignment is ignored, so this setter cannot clear the reference; a
                // non-null reference goes to InitializeRelatedReference, which connects it to this
                // entity's relationship manager under the shared relationship and role names.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "Log", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
