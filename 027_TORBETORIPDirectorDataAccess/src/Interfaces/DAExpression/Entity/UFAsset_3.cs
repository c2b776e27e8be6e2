/*
 * Defines an Entity Framework entity for the conceptual type UFAsset_3: an integer key AssetID,
 * many optional string columns, a few nullable number and date columns, and a link to one Asset.
 * Every scalar setter follows the same order: the partial Changing hook, ReportPropertyChanging,
 * storing through StructuralObject.SetValidValue, ReportPropertyChanged, then the partial Changed
 * hook. That order lets the change tracker of the context holding the object see the old value
 * before it is replaced. Only AssetID skips all of this when the new value equals the current one.
 * The Asset link is kept by the relationship manager inherited from EntityObject, not in a field
 * of this class, and the object can be serialized both by DataContract (with references preserved)
 * and by binary serialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFAsset_3")]
    [DataContractAttribute(IsReference=true)]
    public partial class UFAsset_3 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFAsset_3 object.
        /// </summary>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        public static UFAsset_3 CreateUFAsset_3(global::System.Int32 assetID)
        {        
            // Builds a detached entity with only the key filled; every string and nullable column
            // starts as null, and the Asset link stays empty until it is set or loaded through a
            // context.
            UFAsset_3 uFAsset_3 = new UFAsset_3();
            // Goes through the AssetID setter rather than the field, so hooks and notifications
            // run. The field starts at 0, so CreateUFAsset_3(42) runs the full sequence (42 != 0),
            // while CreateUFAsset_3(0) skips it and leaves the default 0, which gives the same
            // result.
            uFAsset_3.AssetID = assetID;
            // The returned object is attached to no context; adding it to one is up to the caller.
            return uFAsset_3;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AssetID
        {
            // Reads the backing field directly; reading triggers no query, hook or validation.
            get
            {
                return _AssetID;
            }
            set
            {
                // Equality guard: assigning the current key (for example 7 over 7) does nothing,
                // so no hook runs and the change tracker is never told. Any different value runs
                // the five steps below. None of the other setters in this class has such a guard.
                if (_AssetID != value)
                {
                    // Runs before anything changes, so an implementation of this hook sees the old
                    // key in _AssetID and the proposed key in value. If it throws, the entity is
                    // left exactly as it was.
                    OnAssetIDChanging(value);
                    // Tells the change tracker the key is about to change. Entity Framework
                    // refuses key changes on an entity it tracks in any state other than Added,
                    // and this call is where such a change is rejected, before the field is
                    // written.
                    ReportPropertyChanging("AssetID");
                    // The int overload of SetValidValue returns its argument unchanged; it keeps
                    // the key on the same validate-then-store path as every other property.
                    _AssetID = StructuralObject.SetValidValue(value);
                    // Must come after the write and pair with the Changing report above. Entity
                    // Framework raises an error for a Changed report with no matching Changing
                    // report, and this call is where the member is recorded as modified.
                    ReportPropertyChanged("AssetID");
                    // Last step, with the new key already stored, so a hook implementation here
                    // can read it back from the property.
                    OnAssetIDChanged();
                }
            }
        }
        /// <summary>
        /// Holds the entity key. An int defaults to 0, which is what a newly constructed object
        /// reports until CreateUFAsset_3 or the setter assigns a value.
        /// </summary>
        private global::System.Int32 _AssetID;
        /// <summary>
        /// Partial hook declarations have no body here. If no other part of this partial class
        /// implements them, C# drops each call and the evaluation of its argument, so the setters
        /// cost nothing extra.
        /// </summary>
        partial void OnAssetIDChanging(global::System.Int32 value);
        partial void OnAssetIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1833
        {
            get
            {
                return _UF1833;
            }
            set
            {
                // Unlike AssetID, there is no equality check, so assigning the value the field
                // already holds still runs the hook and both change reports.
                OnUF1833Changing(value);
                ReportPropertyChanging("UF1833");
                // Passing true tells SetValidValue that null is allowed, which matches
                // IsNullable=true in the attribute; with false, a null would raise a
                // ConstraintException and the field would keep its old value.
                _UF1833 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1833");
                OnUF1833Changed();
            }
        }
        /// <summary>
        /// Null on a new object; it stays null until the setter or the context supplies a value.
        /// </summary>
        private global::System.String _UF1833;
        partial void OnUF1833Changing(global::System.String value);
        partial void OnUF1833Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1862
        {
            get
            {
                return _UF1862;
            }
            set
            {
                // The hook receives the proposed value while _UF1862 still holds the old one, so
                // an implementation can compare the two; throwing here aborts the assignment
                // before any notification is sent.
                OnUF1862Changing(value);
                ReportPropertyChanging("UF1862");
                // Stores the reference that SetValidValue returns; with the nullable flag set to
                // true, both null and any string pass.
                _UF1862 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1863
        {
            get
            {
                // Returns whatever was last stored, null included; reading never contacts the
                // database.
                return _UF1863;
            }
            set
            {
                OnUF1863Changing(value);
                // Announces the change to the tracker and to PropertyChanging subscribers while
                // the old value is still in place, which is why it must stay ahead of the field
                // write.
                ReportPropertyChanging("UF1863");
                _UF1863 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1868
        {
            get
            {
                return _UF1868;
            }
            set
            {
                OnUF1868Changing(value);
                // The quoted name must equal the property name, because the tracker finds the
                // member by this string; renaming the property means renaming both strings in this
                // setter as well.
                ReportPropertyChanging("UF1868");
                _UF1868 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
                // Runs after the Changed report, so the field already holds the new value when an
                // implementation executes.
                OnUF1868Changed();
            }
        }
        private global::System.String _UF1868;
        partial void OnUF1868Changing(global::System.String value);
        partial void OnUF1868Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1869
        {
            get
            {
                return _UF1869;
            }
            set
            {
                // Worked case: if the entity holds "A" and "B" is assigned, OnUF1869Changing("B")
                // runs while the field is still "A", the field then becomes "B", and
                // OnUF1869Changed sees "B".
                OnUF1869Changing(value);
                ReportPropertyChanging("UF1869");
                _UF1869 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
                OnUF1869Changed();
            }
        }
        /// <summary>
        /// Binary serialization under the Serializable attribute copies fields such as this one.
        /// DataContract serialization goes through the property instead, because the DataMember
        /// attribute sits there.
        /// </summary>
        private global::System.String _UF1869;
        partial void OnUF1869Changing(global::System.String value);
        partial void OnUF1869Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1870
        {
            get
            {
                return _UF1870;
            }
            set
            {
                // Assigning null is accepted: the hook sees null, SetValidValue lets it through,
                // and the tracker records a change to null.
                OnUF1870Changing(value);
                ReportPropertyChanging("UF1870");
                _UF1870 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
                OnUF1870Changed();
            }
        }
        private global::System.String _UF1870;
        /// <summary>
        /// The Changing hook takes the proposed value as an argument; the Changed hook takes none
        /// and has to read the property to see the result.
        /// </summary>
        partial void OnUF1870Changing(global::System.String value);
        partial void OnUF1870Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1871
        {
            get
            {
                return _UF1871;
            }
            set
            {
                // If any step from here on throws, the steps after it never run; for example, a
                // failure in ReportPropertyChanging leaves the field at its old value.
                OnUF1871Changing(value);
                ReportPropertyChanging("UF1871");
                // Reached only after both the hook and the Changing report have returned normally,
                // so the field is never written without the tracker having been told first.
                _UF1871 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1872
        {
            get
            {
                // A plain field read; no state or tracker interaction.
                return _UF1872;
            }
            set
            {
                OnUF1872Changing(value);
                ReportPropertyChanging("UF1872");
                // Checks only for null, which is allowed here, so the string is stored without any
                // length or format check at this point.
                _UF1872 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1873
        {
            get
            {
                return _UF1873;
            }
            set
            {
                // Same hook, report, store, report, hook order as every scalar setter in this
                // class; moving the field write outside the two reports would break the pairing
                // the tracker relies on.
                OnUF1873Changing(value);
                ReportPropertyChanging("UF1873");
                _UF1873 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
                OnUF1873Changed();
            }
        }
        /// <summary>
        /// Reference-typed, so null is both its default and an accepted assigned value.
        /// </summary>
        private global::System.String _UF1873;
        partial void OnUF1873Changing(global::System.String value);
        partial void OnUF1873Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1874
        {
            get
            {
                return _UF1874;
            }
            set
            {
                // No guard against an unchanged value: writing "X" over "X" still sends both
                // reports, and the property is reported as changed even though nothing differs.
                OnUF1874Changing(value);
                ReportPropertyChanging("UF1874");
                _UF1874 = StructuralObject.SetValidValue(value, true);
                // Raises PropertyChanged for "UF1874" as well as updating the tracker, so bound
                // views refresh after the field is written.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1875
        {
            get
            {
                return _UF1875;
            }
            set
            {
                // The hook runs first and cannot stop the assignment except by throwing; it has no
                // return value through which to substitute a different string.
                OnUF1875Changing(value);
                ReportPropertyChanging("UF1875");
                _UF1875 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
                OnUF1875Changed();
            }
        }
        /// <summary>
        /// Holds the value between sets; the getter above returns it as stored.
        /// </summary>
        private global::System.String _UF1875;
        partial void OnUF1875Changing(global::System.String value);
        partial void OnUF1875Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1876
        {
            get
            {
                return _UF1876;
            }
            set
            {
                // A Changing report must always be followed by its Changed report on the same
                // name; here both use "UF1876".
                OnUF1876Changing(value);
                ReportPropertyChanging("UF1876");
                // With true as the second argument, SetValidValue throws for no input, so this
                // line cannot fail for any string or null.
                _UF1876 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1878
        {
            get
            {
                return _UF1878;
            }
            set
            {
                // Runs with the value the caller passed, before SetValidValue has seen it.
                OnUF1878Changing(value);
                ReportPropertyChanging("UF1878");
                // The result of SetValidValue is assigned, not the raw argument; for strings with
                // nullable set to true the two are the same.
                _UF1878 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
                OnUF1878Changed();
            }
        }
        private global::System.String _UF1878;
        /// <summary>
        /// Declaration only; an implementation would go in another part of this partial class with
        /// the same signature.
        /// </summary>
        partial void OnUF1878Changing(global::System.String value);
        partial void OnUF1878Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1879
        {
            get
            {
                return _UF1879;
            }
            set
            {
                // Worked case: setting null over "abc" calls the hook with null, reports the
                // change while the field is still "abc", stores null and reports it.
                OnUF1879Changing(value);
                ReportPropertyChanging("UF1879");
                _UF1879 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
                OnUF1879Changed();
            }
        }
        /// <summary>
        /// Shares no state with any other property; each column keeps its own field and its own
        /// pair of hooks.
        /// </summary>
        private global::System.String _UF1879;
        partial void OnUF1879Changing(global::System.String value);
        partial void OnUF1879Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1880
        {
            get
            {
                return _UF1880;
            }
            set
            {
                // The name used in both reports is the literal "UF1880"; a typo here would report
                // a member the tracker does not know.
                OnUF1880Changing(value);
                ReportPropertyChanging("UF1880");
                _UF1880 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
                // Last call in the setter; at this point the tracker and PropertyChanged listeners
                // have already been told of the new value.
                OnUF1880Changed();
            }
        }
        private global::System.String _UF1880;
        partial void OnUF1880Changing(global::System.String value);
        partial void OnUF1880Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1881
        {
            get
            {
                return _UF1881;
            }
            set
            {
                // Setting this property on a detached object still runs both reports; they matter
                // to the tracker once the object belongs to a context.
                OnUF1881Changing(value);
                ReportPropertyChanging("UF1881");
                // Stores the validated reference; null passes because of the true flag.
                _UF1881 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1881");
                OnUF1881Changed();
            }
        }
        /// <summary>
        /// Default null; a freshly created entity reports null here until assigned.
        /// </summary>
        private global::System.String _UF1881;
        partial void OnUF1881Changing(global::System.String value);
        partial void OnUF1881Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1882
        {
            get
            {
                return _UF1882;
            }
            set
            {
                // The proposed value is handed to the hook unchanged; validation happens only
                // afterwards in SetValidValue.
                OnUF1882Changing(value);
                ReportPropertyChanging("UF1882");
                // Placed between the two reports so that the tracker sees the old value before and
                // the new value after.
                _UF1882 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1883
        {
            get
            {
                // Returns the field without copying or converting it.
                return _UF1883;
            }
            set
            {
                // A throw from this hook leaves the field, the tracker and any listeners
                // untouched.
                OnUF1883Changing(value);
                ReportPropertyChanging("UF1883");
                _UF1883 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
                OnUF1883Changed();
            }
        }
        /// <summary>
        /// Reference field for the nullable string column; its default is null.
        /// </summary>
        private global::System.String _UF1883;
        partial void OnUF1883Changing(global::System.String value);
        partial void OnUF1883Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1884
        {
            get
            {
                return _UF1884;
            }
            set
            {
                // Even assigning the same value twice in a row runs this hook twice, since nothing
                // compares against the stored value.
                OnUF1884Changing(value);
                ReportPropertyChanging("UF1884");
                // Accepts null because the nullable flag is true, matching IsNullable=true on the
                // attribute above the property.
                _UF1884 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1885
        {
            get
            {
                return _UF1885;
            }
            set
            {
                // Order within the setter is fixed: hook, report, store, report, hook. Changing
                // that order loses the old value the Changing report relies on.
                OnUF1885Changing(value);
                ReportPropertyChanging("UF1885");
                _UF1885 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
                OnUF1885Changed();
            }
        }
        /// <summary>
        /// Holds the last value stored through the setter or supplied when the context loaded the
        /// row.
        /// </summary>
        private global::System.String _UF1885;
        partial void OnUF1885Changing(global::System.String value);
        partial void OnUF1885Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1886
        {
            get
            {
                return _UF1886;
            }
            set
            {
                // Receives the new value while _UF1886 still has the previous one.
                OnUF1886Changing(value);
                ReportPropertyChanging("UF1886");
                _UF1886 = StructuralObject.SetValidValue(value, true);
                // Completes the pair begun by ReportPropertyChanging("UF1886"); omitting either
                // half breaks the tracker's bookkeeping for this member.
                ReportPropertyChanged("UF1886");
                OnUF1886Changed();
            }
        }
        private global::System.String _UF1886;
        partial void OnUF1886Changing(global::System.String value);
        partial void OnUF1886Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1887
        {
            get
            {
                return _UF1887;
            }
            set
            {
                // Worked case: assigning "x" to a freshly created entity runs the hook with "x"
                // while the field is still null, then stores "x".
                OnUF1887Changing(value);
                ReportPropertyChanging("UF1887");
                _UF1887 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1887");
                OnUF1887Changed();
            }
        }
        /// <summary>
        /// Serialized by field under the Serializable attribute and by property under DataMember.
        /// </summary>
        private global::System.String _UF1887;
        partial void OnUF1887Changing(global::System.String value);
        partial void OnUF1887Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1888
        {
            get
            {
                return _UF1888;
            }
            set
            {
                // No equality guard, so every assignment counts as a change for the tracker and
                // for PropertyChanged listeners.
                OnUF1888Changing(value);
                ReportPropertyChanging("UF1888");
                // SetValidValue with true performs only the null check, and null is allowed, so
                // any string reaches the field.
                _UF1888 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1889
        {
            get
            {
                return _UF1889;
            }
            set
            {
                // The hook is the only place in this setter where a partial implementation can act
                // before the tracker is notified.
                OnUF1889Changing(value);
                ReportPropertyChanging("UF1889");
                _UF1889 = StructuralObject.SetValidValue(value, true);
                // Notifies after the write; the getter already returns the new value when
                // listeners run.
                ReportPropertyChanged("UF1889");
                OnUF1889Changed();
            }
        }
        /// <summary>
        /// Null until set; nothing in this class sets it implicitly.
        /// </summary>
        private global::System.String _UF1889;
        partial void OnUF1889Changing(global::System.String value);
        partial void OnUF1889Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1890
        {
            get
            {
                return _UF1890;
            }
            set
            {
                // If this hook is not implemented anywhere, C# drops the call, and the setter
                // starts directly with ReportPropertyChanging.
                OnUF1890Changing(value);
                ReportPropertyChanging("UF1890");
                _UF1890 = StructuralObject.SetValidValue(value, true);
                // Must use the same name string as the Changing report two lines above.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1891
        {
            get
            {
                return _UF1891;
            }
            set
            {
                // Runs before validation; the value it sees is the one later stored, since
                // SetValidValue does not alter strings.
                OnUF1891Changing(value);
                ReportPropertyChanging("UF1891");
                // A null here is stored as null, not replaced with any default.
                _UF1891 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1892
        {
            get
            {
                return _UF1892;
            }
            set
            {
                // Worked case: assigning "q" twice gives two hook calls and two report pairs, and
                // the field ends as "q" either way.
                OnUF1892Changing(value);
                ReportPropertyChanging("UF1892");
                _UF1892 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1892");
                OnUF1892Changed();
            }
        }
        /// <summary>
        /// The field behind the nullable string column; it is written only through the setter's
        /// SetValidValue line.
        /// </summary>
        private global::System.String _UF1892;
        partial void OnUF1892Changing(global::System.String value);
        partial void OnUF1892Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1894
        {
            get
            {
                return _UF1894;
            }
            set
            {
                // Runs first, before the tracker learns of the change, so an exception here leaves
                // the entity untouched.
                OnUF1894Changing(value);
                ReportPropertyChanging("UF1894");
                // Null passes the check because the flag is true.
                _UF1894 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1894");
                OnUF1894Changed();
            }
        }
        private global::System.String _UF1894;
        partial void OnUF1894Changing(global::System.String value);
        partial void OnUF1894Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1895
        {
            get
            {
                return _UF1895;
            }
            set
            {
                // Assignment order is the same here as for every other string column in this
                // class.
                OnUF1895Changing(value);
                ReportPropertyChanging("UF1895");
                // The returned string is stored as is; validation on strings concerns only null.
                _UF1895 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1896
        {
            get
            {
                return _UF1896;
            }
            set
            {
                // Receives the caller's value, which may be null.
                OnUF1896Changing(value);
                ReportPropertyChanging("UF1896");
                _UF1896 = StructuralObject.SetValidValue(value, true);
                // After this call the tracker considers the member changed, whether or not the
                // stored text differs from before.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1897
        {
            get
            {
                return _UF1897;
            }
            set
            {
                // Worked case: setting "m" after "n" runs OnUF1897Changing("m") while the field is
                // "n", then the reports, then OnUF1897Changed with the field at "m".
                OnUF1897Changing(value);
                ReportPropertyChanging("UF1897");
                _UF1897 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1897");
                OnUF1897Changed();
            }
        }
        /// <summary>
        /// Starts null; reads return null until assigned.
        /// </summary>
        private global::System.String _UF1897;
        partial void OnUF1897Changing(global::System.String value);
        partial void OnUF1897Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1898
        {
            get
            {
                return _UF1898;
            }
            set
            {
                // The hook can inspect the pending value, but it cannot veto the change except by
                // throwing.
                OnUF1898Changing(value);
                ReportPropertyChanging("UF1898");
                // Between the two reports; moving it after ReportPropertyChanged would let
                // listeners read the old value.
                _UF1898 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1899
        {
            get
            {
                return _UF1899;
            }
            set
            {
                // Every call runs this hook, including assignments of an unchanged value.
                OnUF1899Changing(value);
                ReportPropertyChanging("UF1899");
                // Nullable flag true: null is a valid stored value for this column.
                _UF1899 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1900
        {
            get
            {
                return _UF1900;
            }
            set
            {
                // The hook takes the incoming string; the stored one is still readable through the
                // property at this moment.
                OnUF1900Changing(value);
                ReportPropertyChanging("UF1900");
                _UF1900 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1900");
                // Runs last, so it observes the fully applied change.
                OnUF1900Changed();
            }
        }
        private global::System.String _UF1900;
        partial void OnUF1900Changing(global::System.String value);
        partial void OnUF1900Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1901
        {
            get
            {
                return _UF1901;
            }
            set
            {
                // Worked case: assigning null to an entity that already holds null still runs the
                // hook and both reports.
                OnUF1901Changing(value);
                ReportPropertyChanging("UF1901");
                _UF1901 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
                OnUF1901Changed();
            }
        }
        /// <summary>
        /// Reference field; null is its default and a valid value.
        /// </summary>
        private global::System.String _UF1901;
        partial void OnUF1901Changing(global::System.String value);
        partial void OnUF1901Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1902
        {
            get
            {
                return _UF1902;
            }
            set
            {
                // If an implementation of this hook throws, the assignment stops here with no
                // report sent.
                OnUF1902Changing(value);
                ReportPropertyChanging("UF1902");
                _UF1902 = StructuralObject.SetValidValue(value, true);
                // Matches the Changing report by name, which the tracker requires before it
                // accepts a Changed report.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1903
        {
            get
            {
                return _UF1903;
            }
            set
            {
                // No comparison with the current value precedes this call.
                OnUF1903Changing(value);
                ReportPropertyChanging("UF1903");
                // With true, SetValidValue lets null through; only a false flag would make null an
                // error.
                _UF1903 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1904
        {
            get
            {
                return _UF1904;
            }
            set
            {
                // The hook runs with the raw argument before SetValidValue is called.
                OnUF1904Changing(value);
                ReportPropertyChanging("UF1904");
                // Stored in the field only after the tracker has been told a change is coming.
                _UF1904 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1905
        {
            get
            {
                return _UF1905;
            }
            set
            {
                // Same fixed five-step order as the other columns; each step depends on the one
                // before it for the old and new values it sees.
                OnUF1905Changing(value);
                ReportPropertyChanging("UF1905");
                _UF1905 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1905");
                OnUF1905Changed();
            }
        }
        /// <summary>
        /// Holds the value between assignments; the getter returns it directly.
        /// </summary>
        private global::System.String _UF1905;
        partial void OnUF1905Changing(global::System.String value);
        partial void OnUF1905Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1907
        {
            get
            {
                return _UF1907;
            }
            set
            {
                // Worked case: assigning "" runs exactly like any other string, since only null is
                // checked; the hook sees it and it is stored as given.
                OnUF1907Changing(value);
                ReportPropertyChanging("UF1907");
                // Assigns the validated result; for strings it equals the input.
                _UF1907 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1908
        {
            get
            {
                return _UF1908;
            }
            set
            {
                // The Changing hook receives the pending value; an implementation could log or
                // check it before the tracker is involved.
                OnUF1908Changing(value);
                ReportPropertyChanging("UF1908");
                _UF1908 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
                // Finishes the report pair for "UF1908" after the field write.
                OnUF1908Changed();
            }
        }
        private global::System.String _UF1908;
        partial void OnUF1908Changing(global::System.String value);
        partial void OnUF1908Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1909
        {
            get
            {
                return _UF1909;
            }
            set
            {
                // Runs on every assignment, with no short-circuit for an unchanged value.
                OnUF1909Changing(value);
                ReportPropertyChanging("UF1909");
                // Null check only, and null is allowed here.
                _UF1909 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1909");
                OnUF1909Changed();
            }
        }
        /// <summary>
        /// Default null; nothing else in the class writes it.
        /// </summary>
        private global::System.String _UF1909;
        partial void OnUF1909Changing(global::System.String value);
        partial void OnUF1909Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1910
        {
            get
            {
                return _UF1910;
            }
            set
            {
                // Called before ReportPropertyChanging, so a hook that throws prevents the tracker
                // from ever seeing the change.
                OnUF1910Changing(value);
                ReportPropertyChanging("UF1910");
                _UF1910 = StructuralObject.SetValidValue(value, true);
                // Listeners notified here read the new value through the getter.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1911
        {
            get
            {
                return _UF1911;
            }
            set
            {
                // The argument passed to the hook is the same string that is stored two steps
                // later.
                OnUF1911Changing(value);
                ReportPropertyChanging("UF1911");
                // Stored only after the Changing report has returned without error.
                _UF1911 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1912
        {
            get
            {
                return _UF1912;
            }
            set
            {
                // Worked case: changing "1" to "2" reports "UF1912" twice, once before and once
                // after the field becomes "2".
                OnUF1912Changing(value);
                ReportPropertyChanging("UF1912");
                _UF1912 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1912");
                OnUF1912Changed();
            }
        }
        /// <summary>
        /// Binary serialization copies this field; DataContract serialization reads the property.
        /// </summary>
        private global::System.String _UF1912;
        partial void OnUF1912Changing(global::System.String value);
        partial void OnUF1912Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1916
        {
            get
            {
                return _UF1916;
            }
            set
            {
                // No guard against duplicates: repeated identical assignments each produce a full
                // report pair.
                OnUF1916Changing(value);
                ReportPropertyChanging("UF1916");
                // SetValidValue accepts null because its second argument is true.
                _UF1916 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1917
        {
            get
            {
                return _UF1917;
            }
            set
            {
                // The hook sees the pending value while the field still holds the previous one.
                OnUF1917Changing(value);
                ReportPropertyChanging("UF1917");
                _UF1917 = StructuralObject.SetValidValue(value, true);
                // Must follow the field write so the tracker and listeners see the new value.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1918
        {
            get
            {
                return _UF1918;
            }
            set
            {
                // Throwing here is the only way a hook can stop the assignment; nothing after this
                // line runs in that case.
                OnUF1918Changing(value);
                ReportPropertyChanging("UF1918");
                // Assigns the result of the null check; any string, or null, passes.
                _UF1918 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1918");
                OnUF1918Changed();
            }
        }
        /// <summary>
        /// Null until the setter or the context gives it a value.
        /// </summary>
        private global::System.String _UF1918;
        partial void OnUF1918Changing(global::System.String value);
        partial void OnUF1918Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1920
        {
            get
            {
                return _UF1920;
            }
            set
            {
                // Same order as every scalar setter: hook, Changing report, store, Changed report,
                // hook.
                OnUF1920Changing(value);
                ReportPropertyChanging("UF1920");
                // Passes true, so a null assignment is stored rather than rejected.
                _UF1920 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1921
        {
            get
            {
                return _UF1921;
            }
            set
            {
                // The incoming value goes to the hook first, before the tracker hears of the
                // change.
                OnUF1921Changing(value);
                ReportPropertyChanging("UF1921");
                _UF1921 = StructuralObject.SetValidValue(value, true);
                // Completes the notification pair opened two lines above.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1922
        {
            get
            {
                return _UF1922;
            }
            set
            {
                // Worked case: writing null over "v" calls the hook with null, reports, stores
                // null and reports again.
                OnUF1922Changing(value);
                ReportPropertyChanging("UF1922");
                _UF1922 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1922");
                OnUF1922Changed();
            }
        }
        /// <summary>
        /// Reference field; it defaults to null.
        /// </summary>
        private global::System.String _UF1922;
        partial void OnUF1922Changing(global::System.String value);
        partial void OnUF1922Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1926
        {
            get
            {
                return _UF1926;
            }
            set
            {
                // No check for an unchanged value, unlike the AssetID setter.
                OnUF1926Changing(value);
                ReportPropertyChanging("UF1926");
                // Only null is checked, and null is permitted.
                _UF1926 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1927
        {
            get
            {
                return _UF1927;
            }
            set
            {
                // Runs first; the field still shows the old value here.
                OnUF1927Changing(value);
                ReportPropertyChanging("UF1927");
                _UF1927 = StructuralObject.SetValidValue(value, true);
                // After this report, the tracker counts the member as modified.
                ReportPropertyChanged("UF1927");
                OnUF1927Changed();
            }
        }
        /// <summary>
        /// Holds the stored value; nothing else in the class reads or writes it.
        /// </summary>
        private global::System.String _UF1927;
        partial void OnUF1927Changing(global::System.String value);
        partial void OnUF1927Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1928
        {
            get
            {
                return _UF1928;
            }
            set
            {
                // Throwing here leaves the field and the tracker as they were.
                OnUF1928Changing(value);
                ReportPropertyChanging("UF1928");
                // Written between the two reports, so the tracker sees old then new.
                _UF1928 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1930
        {
            get
            {
                return _UF1930;
            }
            set
            {
                // Worked case: assigning "k" after "k" still runs the hook and both reports,
                // although the field does not change.
                OnUF1930Changing(value);
                ReportPropertyChanging("UF1930");
                // Null is accepted by SetValidValue because the flag is true.
                _UF1930 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1930");
                OnUF1930Changed();
            }
        }
        private global::System.String _UF1930;
        partial void OnUF1930Changing(global::System.String value);
        partial void OnUF1930Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1931
        {
            get
            {
                return _UF1931;
            }
            set
            {
                // The hook gets the value before it is stored.
                OnUF1931Changing(value);
                ReportPropertyChanging("UF1931");
                _UF1931 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1931");
                // Must name the same member as the Changing report, "UF1931".
                OnUF1931Changed();
            }
        }
        /// <summary>
        /// Default null on new instances.
        /// </summary>
        private global::System.String _UF1931;
        partial void OnUF1931Changing(global::System.String value);
        partial void OnUF1931Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1932
        {
            get
            {
                return _UF1932;
            }
            set
            {
                // Each assignment triggers this hook; there is no early return.
                OnUF1932Changing(value);
                ReportPropertyChanging("UF1932");
                // The result of SetValidValue is stored; for strings this is the argument itself.
                _UF1932 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1933
        {
            get
            {
                return _UF1933;
            }
            set
            {
                // Runs before the tracker is told; an exception here cancels the whole assignment.
                OnUF1933Changing(value);
                ReportPropertyChanging("UF1933");
                _UF1933 = StructuralObject.SetValidValue(value, true);
                // Completes the report pair after the write.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1937
        {
            get
            {
                // Returns the field as stored, null included.
                return _UF1937;
            }
            set
            {
                // Worked case: assigning "t" to a new entity calls the hook while the field is
                // null, then stores "t".
                OnUF1937Changing(value);
                ReportPropertyChanging("UF1937");
                // Null is valid for this column because the flag passed is true.
                _UF1937 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1938
        {
            get
            {
                return _UF1938;
            }
            set
            {
                // Gets the pending value; the old one is still in _UF1938.
                OnUF1938Changing(value);
                ReportPropertyChanging("UF1938");
                _UF1938 = StructuralObject.SetValidValue(value, true);
                // Listeners notified here see the value just stored.
                ReportPropertyChanged("UF1938");
                OnUF1938Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF1938;
        partial void OnUF1938Changing(global::System.String value);
        partial void OnUF1938Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1939
        {
            get
            {
                return _UF1939;
            }
            set
            {
                // No equality check, so an unchanged assignment still counts as a change.
                OnUF1939Changing(value);
                ReportPropertyChanging("UF1939");
                // Accepts null; only the nullable flag governs this check.
                _UF1939 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1940
        {
            get
            {
                return _UF1940;
            }
            set
            {
                // The hook precedes both reports and the write.
                OnUF1940Changing(value);
                ReportPropertyChanging("UF1940");
                // Written only after the Changing report succeeds.
                _UF1940 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1940");
                OnUF1940Changed();
            }
        }
        /// <summary>
        /// Reference field defaulting to null.
        /// </summary>
        private global::System.String _UF1940;
        partial void OnUF1940Changing(global::System.String value);
        partial void OnUF1940Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1941
        {
            get
            {
                return _UF1941;
            }
            set
            {
                // A throw from this hook stops the assignment before the tracker is involved.
                OnUF1941Changing(value);
                ReportPropertyChanging("UF1941");
                _UF1941 = StructuralObject.SetValidValue(value, true);
                // Matches the Changing report name exactly, which the tracker requires.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1942
        {
            get
            {
                return _UF1942;
            }
            set
            {
                // Worked case: setting "p" over null runs OnUF1942Changing("p"), reports, stores
                // "p" and reports again.
                OnUF1942Changing(value);
                ReportPropertyChanging("UF1942");
                // Null passes because the flag is true.
                _UF1942 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1943
        {
            get
            {
                return _UF1943;
            }
            set
            {
                // The pending value is passed in; the field still holds the prior one.
                OnUF1943Changing(value);
                ReportPropertyChanging("UF1943");
                _UF1943 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
                // Runs last, with the new value in place.
                OnUF1943Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF1943;
        partial void OnUF1943Changing(global::System.String value);
        partial void OnUF1943Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1944
        {
            get
            {
                return _UF1944;
            }
            set
            {
                // No short-circuit: the same value assigned twice gives two full sequences.
                OnUF1944Changing(value);
                ReportPropertyChanging("UF1944");
                // Stores the checked value; null is allowed.
                _UF1944 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1944");
                OnUF1944Changed();
            }
        }
        private global::System.String _UF1944;
        partial void OnUF1944Changing(global::System.String value);
        partial void OnUF1944Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1945
        {
            get
            {
                return _UF1945;
            }
            set
            {
                // Runs before any report is sent.
                OnUF1945Changing(value);
                ReportPropertyChanging("UF1945");
                _UF1945 = StructuralObject.SetValidValue(value, true);
                // Closes the report pair after the field write.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1946
        {
            get
            {
                return _UF1946;
            }
            set
            {
                // Worked case: assigning null over null still calls the hook and both reports.
                OnUF1946Changing(value);
                ReportPropertyChanging("UF1946");
                // True flag: null is accepted and stored.
                _UF1946 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1946");
                OnUF1946Changed();
            }
        }
        /// <summary>
        /// Default null on a new object.
        /// </summary>
        private global::System.String _UF1946;
        partial void OnUF1946Changing(global::System.String value);
        partial void OnUF1946Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1947
        {
            get
            {
                return _UF1947;
            }
            set
            {
                // The hook sees the proposed value before it is stored.
                OnUF1947Changing(value);
                ReportPropertyChanging("UF1947");
                _UF1947 = StructuralObject.SetValidValue(value, true);
                // Tells the tracker and listeners about the new value now in the field.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1948
        {
            get
            {
                return _UF1948;
            }
            set
            {
                // An exception here cancels the assignment with nothing changed.
                OnUF1948Changing(value);
                ReportPropertyChanging("UF1948");
                // Written between the two reports so that the old and new values are seen in
                // order.
                _UF1948 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1949
        {
            get
            {
                return _UF1949;
            }
            set
            {
                // No check against the stored value precedes this call.
                OnUF1949Changing(value);
                ReportPropertyChanging("UF1949");
                // Null passes because the flag is true.
                _UF1949 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1949");
                OnUF1949Changed();
            }
        }
        /// <summary>
        /// Reference field; null by default.
        /// </summary>
        private global::System.String _UF1949;
        partial void OnUF1949Changing(global::System.String value);
        partial void OnUF1949Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1954
        {
            get
            {
                return _UF1954;
            }
            set
            {
                // Worked case: setting "r" after "s" calls the hook while the field is "s", then
                // stores "r".
                OnUF1954Changing(value);
                ReportPropertyChanging("UF1954");
                _UF1954 = StructuralObject.SetValidValue(value, true);
                // Completes the pair started by the Changing report.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1955
        {
            get
            {
                return _UF1955;
            }
            set
            {
                // Receives the incoming value before validation and storage.
                OnUF1955Changing(value);
                ReportPropertyChanging("UF1955");
                // SetValidValue checks only for null, which is allowed here.
                _UF1955 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1956
        {
            get
            {
                return _UF1956;
            }
            set
            {
                // Runs on every assignment, with no equality test.
                OnUF1956Changing(value);
                ReportPropertyChanging("UF1956");
                _UF1956 = StructuralObject.SetValidValue(value, true);
                // The getter already returns the new value when this report fires.
                ReportPropertyChanged("UF1956");
                OnUF1956Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1956;
        partial void OnUF1956Changing(global::System.String value);
        partial void OnUF1956Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1961
        {
            get
            {
                return _UF1961;
            }
            set
            {
                // A throw here leaves field, tracker and listeners untouched.
                OnUF1961Changing(value);
                ReportPropertyChanging("UF1961");
                // Stores the result of the null check; any string passes.
                _UF1961 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1962
        {
            get
            {
                return _UF1962;
            }
            set
            {
                // Worked case: writing "d" over "d" repeats the hook and both reports without
                // changing the field.
                OnUF1962Changing(value);
                ReportPropertyChanging("UF1962");
                // Null is accepted because the flag is true.
                _UF1962 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1962");
                OnUF1962Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF1962;
        partial void OnUF1962Changing(global::System.String value);
        partial void OnUF1962Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1965
        {
            get
            {
                return _UF1965;
            }
            set
            {
                // The hook sees the pending value; the field still holds the old one.
                OnUF1965Changing(value);
                ReportPropertyChanging("UF1965");
                _UF1965 = StructuralObject.SetValidValue(value, true);
                // Must use the same name string as the Changing report.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1966
        {
            get
            {
                return _UF1966;
            }
            set
            {
                // Runs before the tracker learns of the change.
                OnUF1966Changing(value);
                ReportPropertyChanging("UF1966");
                // Written only after the Changing report has returned normally.
                _UF1966 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
                OnUF1966Changed();
            }
        }
        private global::System.String _UF1966;
        partial void OnUF1966Changing(global::System.String value);
        partial void OnUF1966Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1967
        {
            get
            {
                return _UF1967;
            }
            set
            {
                // No equality check before this hook.
                OnUF1967Changing(value);
                ReportPropertyChanging("UF1967");
                // Null passes the check because the flag is true.
                _UF1967 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1967");
                OnUF1967Changed();
            }
        }
        /// <summary>
        /// Reference field; null by default.
        /// </summary>
        private global::System.String _UF1967;
        partial void OnUF1967Changing(global::System.String value);
        partial void OnUF1967Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1968
        {
            get
            {
                return _UF1968;
            }
            set
            {
                // Worked case: setting "w" on a fresh entity calls the hook with the field still
                // null, then stores "w".
                OnUF1968Changing(value);
                ReportPropertyChanging("UF1968");
                _UF1968 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1968");
                // Last step, with the new value already stored.
                OnUF1968Changed();
            }
        }
        private global::System.String _UF1968;
        partial void OnUF1968Changing(global::System.String value);
        partial void OnUF1968Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1969
        {
            get
            {
                return _UF1969;
            }
            set
            {
                // A throw here aborts the set before any report.
                OnUF1969Changing(value);
                ReportPropertyChanging("UF1969");
                // Stores the checked value; null allowed.
                _UF1969 = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1970
        {
            get
            {
                return _UF1970;
            }
            set
            {
                // Gets the proposed value while the field keeps the previous one.
                OnUF1970Changing(value);
                ReportPropertyChanging("UF1970");
                _UF1970 = StructuralObject.SetValidValue(value, true);
                // Closes the report pair after the write.
                ReportPropertyChanged("UF1970");
                OnUF1970Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1970;
        partial void OnUF1970Changing(global::System.String value);
        partial void OnUF1970Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1971
        {
            get
            {
                return _UF1971;
            }
            set
            {
                // Runs every time, even for an unchanged value.
                OnUF1971Changing(value);
                ReportPropertyChanging("UF1971");
                // Null accepted because the flag is true.
                _UF1971 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
                OnUF1971Changed();
            }
        }
        /// <summary>
        /// Reference field; null until assigned.
        /// </summary>
        private global::System.String _UF1971;
        partial void OnUF1971Changing(global::System.String value);
        partial void OnUF1971Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1989
        {
            get
            {
                return _UF1989;
            }
            set
            {
                // The first of the nullable value-type columns; the hook receives a long? that may
                // be null.
                OnUF1989Changing(value);
                ReportPropertyChanging("UF1989");
                // The Nullable<long> overload of SetValidValue takes no nullability flag, since
                // the type already allows null, and returns the value unchanged: 5000000000,
                // beyond int range, and null are both stored as given.
                _UF1989 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
                OnUF1989Changed();
            }
        }
        /// <summary>
        /// Defaults to null (HasValue false) rather than 0 on a new object.
        /// </summary>
        private Nullable<global::System.Int64> _UF1989;
        partial void OnUF1989Changing(Nullable<global::System.Int64> value);
        partial void OnUF1989Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1990
        {
            get
            {
                return _UF1990;
            }
            set
            {
                // The hook receives a DateTime? that may be null, while the field still holds the
                // old value.
                OnUF1990Changing(value);
                ReportPropertyChanging("UF1990");
                // Stores the value as passed, Kind included; no conversion to local or universal
                // time happens here.
                _UF1990 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
                OnUF1990Changed();
            }
        }
        /// <summary>
        /// Defaults to null, so a new entity has no date until one is set.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1990;
        partial void OnUF1990Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1990Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1995
        {
            get
            {
                return _UF1995;
            }
            set
            {
                // Same sequence as the other nullable columns: hook, Changing report, store,
                // Changed report, hook.
                OnUF1995Changing(value);
                ReportPropertyChanging("UF1995");
                // Returns the long? unchanged; a negative value such as -1 is stored just like any
                // other.
                _UF1995 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
                OnUF1995Changed();
            }
        }
        /// <summary>
        /// Default null; HasValue stays false until assigned.
        /// </summary>
        private Nullable<global::System.Int64> _UF1995;
        partial void OnUF1995Changing(Nullable<global::System.Int64> value);
        partial void OnUF1995Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1996
        {
            get
            {
                return _UF1996;
            }
            set
            {
                // Runs before the tracker is notified; a throw here leaves the stored date
                // untouched.
                OnUF1996Changing(value);
                ReportPropertyChanging("UF1996");
                // Stores the DateTime? as given, null included.
                _UF1996 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
                OnUF1996Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1996;
        partial void OnUF1996Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1996Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1997
        {
            get
            {
                return _UF1997;
            }
            set
            {
                // Worked case: assigning 7 stores 7 (HasValue true); assigning null afterwards
                // runs the sequence again and leaves HasValue false.
                OnUF1997Changing(value);
                ReportPropertyChanging("UF1997");
                // The Nullable<int> overload returns its argument unchanged.
                _UF1997 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
                OnUF1997Changed();
            }
        }
        /// <summary>
        /// Defaults to null rather than 0.
        /// </summary>
        private Nullable<global::System.Int32> _UF1997;
        partial void OnUF1997Changing(Nullable<global::System.Int32> value);
        partial void OnUF1997Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2002
        {
            get
            {
                return _UF2002;
            }
            set
            {
                // The hook sees the pending long? before any report is sent.
                OnUF2002Changing(value);
                ReportPropertyChanging("UF2002");
                // Stored unchanged; null and any long value pass.
                _UF2002 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
                OnUF2002Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int64> _UF2002;
        partial void OnUF2002Changing(Nullable<global::System.Int64> value);
        partial void OnUF2002Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2004
        {
            get
            {
                return _UF2004;
            }
            set
            {
                // No equality check, so assigning 3 over 3 still sends both reports.
                OnUF2004Changing(value);
                ReportPropertyChanging("UF2004");
                // Returns the int? as given.
                _UF2004 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
                OnUF2004Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int32> _UF2004;
        partial void OnUF2004Changing(Nullable<global::System.Int32> value);
        partial void OnUF2004Changed();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2139
        {
            get
            {
                return _UF2139;
            }
            set
            {
                // The hook gets the proposed DateTime? while the field still holds the old one.
                OnUF2139Changing(value);
                ReportPropertyChanging("UF2139");
                // Stores the value without altering it; null is allowed.
                _UF2139 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
                OnUF2139Changed();
            }
        }
        /// <summary>
        /// Null on a new instance.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2139;
        partial void OnUF2139Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2139Changed();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_3__Asset__02FED618", "Asset")]
        public Asset Asset
        {
            // Each access asks the relationship manager inherited from EntityObject for the
            // reference under the relationship name and the role "Asset". The four full
            // relationship strings in this class must stay identical to each other and to the
            // relationship the model defines.
            get
            {
                // Value is the Asset currently linked through the reference, or null when none is
                // related or it has not been loaded; whether it is fetched on access depends on
                // the tracking context's lazy-loading setting.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "Asset").Value;
            }
            // Assigning links this entity to the given Asset, and assigning null removes the link;
            // the relationship manager stores the link, not a field of this class. XmlIgnore and
            // SoapIgnore keep this property out of XML and SOAP serialization, while DataMember
            // keeps it in data contracts.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "Asset").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Asset> AssetReference
        {
            // Exposes the reference object itself, so callers can call Load, check IsLoaded or use
            // its EntityKey, none of which the Asset property offers. Browsable(false) hides it
            // from designer property grids.
            get
            {
                // Returns the same reference the Asset property reads, so a change made through
                // either one is visible through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "Asset");
            }
            // Has a setter so that serializers restoring AssetReference, which carries DataMember,
            // can hand the deserialized reference back to the entity.
            set
            {
                // A null reference is ignored and leaves the current one in place; a non-null
                // reference is passed to InitializeRelatedReference under the same relationship
                // name and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_3__Asset__02FED618", "Asset", value);
                }
            }
        }

        #endregion
    }
}
