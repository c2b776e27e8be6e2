/*
 * Maps one Entity Framework entity, keyed by an Int32 EditID, to a row of nullable string, Int64,
 * Int32 and DateTime columns, and links it to one related Edit entity. Every scalar setter wraps
 * its field write between ReportPropertyChanging and ReportPropertyChanged. Code inherited from
 * EntityObject uses that pair to note the outgoing value, mark the property modified and raise the
 * change events listeners subscribe to. The key setter is the only one that skips the pair when
 * the value is unchanged. Edit and EditReference both reach the related entity through one
 * EntityReference, looked up in the relationship manager by a fixed association name.
 * CreateUFEdit_3 is the shortcut for a new instance with only its required key filled in.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Entity Framework pairs this CLR class with the conceptual entity type named UFEdit_3 in the
    /// given model namespace, matching on these two strings when it loads metadata, so they must
    /// stay equal to the entity declared in the model. Serializable allows binary serialization.
    /// DataContract with IsReference=true writes each instance once and refers back to it
    /// afterwards, so a graph in which this object and its Edit point at each other serializes
    /// without looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_3")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFEdit_3 : EntityObject
    {
        /// <summary>
        /// Create a new UFEdit_3 object.
        /// </summary>
        /// <param name="editID">Initial value of the EditID property.</param>
        public static UFEdit_3 CreateUFEdit_3(global::System.Int32 editID)
        {
            // The object comes from the parameterless constructor and only its key is then
            // assigned, so every other property is left null. For example, CreateUFEdit_3(42)
            // yields an object whose EditID is 42 and whose UF1833 through UF2139 all read null.
            // Nothing here adds it to a context, so the caller must still add or attach it before
            // it can be saved.
            UFEdit_3 uFEdit_3 = new UFEdit_3();
            // The key is set through the property rather than the field, so the change
            // notifications fire. That setter only reports a change when the value differs, so
            // CreateUFEdit_3(0) raises no notifications at all: the field already holds the Int32
            // default of 0.
            uFEdit_3.EditID = editID;
            return uFEdit_3;
        }
        /// <summary>
        /// EntityKeyProperty=true makes EditID the whole entity key, so it decides identity inside
        /// a context, and one context cannot track two UFEdit_3 objects with the same EditID.
        /// IsNullable=false agrees with the non-nullable Int32 type, so there is no null key state
        /// to handle.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            get
            {
                // A plain field read with no lookup. Before any assignment it returns 0.
                return _EditID;
            }
            set
            {
                // This is the only equality check in the class. Assigning the current key again
                // does nothing, so rewriting the same key on a tracked object never reaches the
                // change tracker's key handling. Any differing value, for example 7 replacing 5,
                // goes through all three steps below.
                if (_EditID != value)
                {
                    // This must run before the field changes. The change tracker takes the
                    // still-current value here as the old one, and PropertyChanging listeners see
                    // the object before the update. Moving this call after the assignment would
                    // report the new value as the old one.
                    ReportPropertyChanging("EditID");
                    // For an Int32 the call hands back the same number, so 5 stores 5. It keeps
                    // this setter in the same shape as the nullable ones further down.
                    _EditID = StructuralObject.SetValidValue(value);
                    // Runs after the field holds the new value, so listeners that read EditID in
                    // response see the update. The literal must equal the property name. If the
                    // property is renamed and this literal is not, the notification names a member
                    // that does not exist.
                    ReportPropertyChanged("EditID");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It starts at 0, and in this class only the EditID setter
        /// writes it.
        /// </summary>
        private global::System.Int32 _EditID;
        #region Primitive Properties
    
        /// <summary>
        /// First of the string columns. IsNullable=true here is model metadata and agrees with the
        /// true argument passed to SetValidValue in the setter, so both must change together if the
        /// column becomes required. DataMember puts the value into data-contract serialization
        /// under the name UF1833.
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
                // Unlike the EditID setter there is no equality check. Assigning the current
                // string again, for example "a" over "a", still sends one Changing/Changed pair to
                // the change tracker and to every listener.
                ReportPropertyChanging("UF1833");
                // The second argument true accepts null as a legal value. The value comes back as
                // given, so setting null makes the getter return null, not some substitute string.
                _UF1833 = StructuralObject.SetValidValue(value, true);
                // Reported after the field write, under the same literal as the Changing call. The
                // two literals must match each other and the property, or the pair no longer
                // refers to one member.
                ReportPropertyChanged("UF1833");
            }
        }
        /// <summary>
        /// Holds null until first set, which is also the state CreateUFEdit_3 leaves behind.
        /// </summary>
        private global::System.String _UF1833;
    
        /// <summary>
        /// Entity Framework maps the property name, not the field name, to the model, and the data
        /// contract writes the property name too. Renaming UF1862 changes both the mapping and the
        /// serialized name, while renaming _UF1862 affects neither.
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
                // Because this setter notifies on every assignment, code that copies values across
                // in a loop raises one Changing/Changed pair per property even when nothing
                // differs.
                ReportPropertyChanging("UF1862");
                _UF1862 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1862");
            }
        }
        private global::System.String _UF1862;
    
        /// <summary>
        /// The numeric suffixes skip values, for example UF1863 is followed by UF1868. Nothing in
        /// this class reads or computes these numbers, so neither the gaps nor the order mean
        /// anything to the code here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1863
        {
            get
            {
                return _UF1863;
            }
            set
            {
                ReportPropertyChanging("UF1863");
                // This is the string overload. The class itself sets no length or format limit, so
                // a string of any length is held as passed.
                _UF1863 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1863");
            }
        }
        private global::System.String _UF1863;
    
        /// <summary>
        /// Each property stands alone. Setting UF1868 touches no other field, and its notifications
        /// carry only the name UF1868, so listeners can filter on that string.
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
                // PropertyChanging carries no values. A listener that wants the old text has to
                // read UF1868 during this call, because by the time Changed fires the field has
                // been overwritten.
                ReportPropertyChanging("UF1868");
                _UF1868 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
            }
        }
        private global::System.String _UF1868;
    
        /// <summary>
        /// The getter only returns the field. It does no conversion and runs no query.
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
                ReportPropertyChanging("UF1869");
                _UF1869 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
            }
        }
        private global::System.String _UF1869;
    
        /// <summary>
        /// DataMember has no Name here, so the serialized member name stays UF1870, the same name
        /// the model uses.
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
                // Same order as every other setter in the class: notify, store, notify. Reordering
                // only this one would make its notifications behave differently from its
                // neighbours'.
                ReportPropertyChanging("UF1870");
                _UF1870 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
            }
        }
        private global::System.String _UF1870;
    
        /// <summary>
        /// EntityKeyProperty=false leaves UF1871 out of the key. Changing it on a tracked object
        /// marks a plain column as modified and does not change which row the object stands for.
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
                ReportPropertyChanging("UF1871");
                _UF1871 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1871");
            }
        }
        private global::System.String _UF1871;
    
        /// <summary>
        /// Notifications are raised synchronously inside the setter. A PropertyChanged handler that
        /// assigns UF1872 again re-enters this setter and fires another pair before the first
        /// assignment returns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1872
        {
            get
            {
                return _UF1872;
            }
            set
            {
                ReportPropertyChanging("UF1872");
                _UF1872 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1872");
            }
        }
        private global::System.String _UF1872;
    
        /// <summary>
        /// Nothing here trims or checks UF1873. Whatever string the caller passes is exactly what
        /// the object holds.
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
                ReportPropertyChanging("UF1873");
                _UF1873 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
            }
        }
        private global::System.String _UF1873;
    
        /// <summary>
        /// A UF1874 set to null and a UF1874 never set look the same on this object: both read
        /// null.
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
                ReportPropertyChanging("UF1874");
                _UF1874 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1874");
            }
        }
        private global::System.String _UF1874;
    
        /// <summary>
        /// ReportPropertyChanging and ReportPropertyChanged come from EntityObject. The setter runs
        /// the same whether or not the object is attached, but only an attached object has a state
        /// entry that records the modification.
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
                ReportPropertyChanging("UF1875");
                _UF1875 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
            }
        }
        private global::System.String _UF1875;
    
        /// <summary>
        /// The string passed to ReportPropertyChanging is also the name the change tracker uses to
        /// find the model member. A typo in it cannot be caught at compile time and only shows up
        /// when the setter runs.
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
                // The Changing call comes first so the tracker can keep the outgoing UF1876 value
                // as the original.
                ReportPropertyChanging("UF1876");
                _UF1876 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1876");
            }
        }
        private global::System.String _UF1876;
    
        /// <summary>
        /// Another gap in the suffixes, from UF1876 to UF1878. As noted at UF1863, the code
        /// attaches no meaning to it.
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
                ReportPropertyChanging("UF1878");
                _UF1878 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
            }
        }
        private global::System.String _UF1878;
    
        /// <summary>
        /// When UF1879 is set to the value it already holds, the pair is still reported, so the
        /// property is still recorded as changed and can be included in the next save.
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
                ReportPropertyChanging("UF1879");
                _UF1879 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
            }
        }
        private global::System.String _UF1879;
    
        /// <summary>
        /// The getter returns the same string reference that was stored. Strings are immutable, so
        /// handing it out lets no caller alter the stored value.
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
                ReportPropertyChanging("UF1880");
                _UF1880 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
            }
        }
        private global::System.String _UF1880;
    
        /// <summary>
        /// Member order in this class does not affect mapping. Entity Framework matches properties
        /// to the model by name.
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
                ReportPropertyChanging("UF1881");
                _UF1881 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1881");
            }
        }
        private global::System.String _UF1881;
    
        /// <summary>
        /// Clearing UF1882 with null is reported exactly like any other assignment: Changing, store
        /// null, Changed.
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
                ReportPropertyChanging("UF1882");
                _UF1882 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1882");
            }
        }
        private global::System.String _UF1882;
    
        /// <summary>
        /// DataMember on this and every other scalar means all column values travel when the object
        /// crosses a data-contract channel, null ones included.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1883
        {
            get
            {
                return _UF1883;
            }
            set
            {
                ReportPropertyChanging("UF1883");
                _UF1883 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
            }
        }
        private global::System.String _UF1883;
    
        /// <summary>
        /// PropertyChanged listeners receive the name UF1884, the literal used in this setter, so a
        /// binding to this property refreshes after each assignment.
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
                ReportPropertyChanging("UF1884");
                _UF1884 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1884");
            }
        }
        private global::System.String _UF1884;
    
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
                ReportPropertyChanging("UF1885");
                _UF1885 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
            }
        }
        private global::System.String _UF1885;
    
        /// <summary>
        /// A string is a reference type, so this field can hold null without a Nullable wrapper.
        /// The number and date columns further down need Nullable&lt;T&gt; to express the same
        /// absent state.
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
                ReportPropertyChanging("UF1886");
                _UF1886 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1886");
            }
        }
        private global::System.String _UF1886;
    
        /// <summary>
        /// Each property of this kind is a getter, a three-step setter and a private field. Adding
        /// a column means repeating all three with the new name used consistently in the
        /// attributes, both literals and the field.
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
                ReportPropertyChanging("UF1887");
                _UF1887 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1887");
            }
        }
        private global::System.String _UF1887;
    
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
                ReportPropertyChanging("UF1888");
                _UF1888 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1888");
            }
        }
        private global::System.String _UF1888;
    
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
                ReportPropertyChanging("UF1889");
                // Code that writes _UF1889 directly instead of going through this setter skips
                // both notifications, and the change tracker never learns of the new value.
                _UF1889 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1889");
            }
        }
        private global::System.String _UF1889;
    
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
                ReportPropertyChanging("UF1890");
                _UF1890 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1890");
            }
        }
        private global::System.String _UF1890;
    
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
                ReportPropertyChanging("UF1891");
                _UF1891 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1891");
            }
        }
        private global::System.String _UF1891;
    
        /// <summary>
        /// Like every scalar here, UF1892 has no default beyond null and no computed value. It
        /// changes only when assigned.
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
                ReportPropertyChanging("UF1892");
                _UF1892 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1892");
            }
        }
        private global::System.String _UF1892;
    
        /// <summary>
        /// Suffix 1893 is skipped, one more gap in the numbering with no effect on the code.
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
                ReportPropertyChanging("UF1894");
                _UF1894 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1894");
            }
        }
        private global::System.String _UF1894;
    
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
                ReportPropertyChanging("UF1895");
                _UF1895 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1895");
            }
        }
        private global::System.String _UF1895;
    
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
                ReportPropertyChanging("UF1896");
                _UF1896 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1896");
            }
        }
        private global::System.String _UF1896;
    
        /// <summary>
        /// The getter and setter do no caching or lazy work, so reading UF1897 right after setting
        /// it always returns what was just assigned.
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
                ReportPropertyChanging("UF1897");
                _UF1897 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1897");
            }
        }
        private global::System.String _UF1897;
    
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
                ReportPropertyChanging("UF1898");
                _UF1898 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1898");
            }
        }
        private global::System.String _UF1898;
    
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
                ReportPropertyChanging("UF1899");
                _UF1899 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1899");
            }
        }
        private global::System.String _UF1899;
    
        /// <summary>
        /// The class is [Serializable], and binary serialization stores fields rather than
        /// properties. Renaming _UF1900 changes that format, while renaming UF1900 changes the
        /// model mapping and the data-contract name instead.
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
                ReportPropertyChanging("UF1900");
                _UF1900 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1900");
            }
        }
        private global::System.String _UF1900;
    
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
                ReportPropertyChanging("UF1901");
                _UF1901 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
            }
        }
        private global::System.String _UF1901;
    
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
                ReportPropertyChanging("UF1902");
                _UF1902 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1902");
            }
        }
        private global::System.String _UF1902;
    
        /// <summary>
        /// Because there is no equality guard, UF1903 and its neighbours differ from EditID.
        /// Redundant writes here are visible to listeners, and redundant writes to EditID are not.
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
                ReportPropertyChanging("UF1903");
                _UF1903 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1903");
            }
        }
        private global::System.String _UF1903;
    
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
                ReportPropertyChanging("UF1904");
                _UF1904 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1904");
            }
        }
        private global::System.String _UF1904;
    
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
                ReportPropertyChanging("UF1905");
                _UF1905 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1905");
            }
        }
        private global::System.String _UF1905;
    
        /// <summary>
        /// UF1905 is followed by UF1907. Suffix 1906 is absent and nothing depends on it.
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
                ReportPropertyChanging("UF1907");
                _UF1907 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1907");
            }
        }
        private global::System.String _UF1907;
    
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
                ReportPropertyChanging("UF1908");
                _UF1908 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
            }
        }
        private global::System.String _UF1908;
    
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
                ReportPropertyChanging("UF1909");
                _UF1909 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1909");
            }
        }
        private global::System.String _UF1909;
    
        /// <summary>
        /// Notifications from UF1910 reach the same PropertyChanging and PropertyChanged events as
        /// every other property, so one handler sees changes to all columns and tells them apart by
        /// name.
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
                ReportPropertyChanging("UF1910");
                _UF1910 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1910");
            }
        }
        private global::System.String _UF1910;
    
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
                ReportPropertyChanging("UF1911");
                _UF1911 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1911");
            }
        }
        private global::System.String _UF1911;
    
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
                ReportPropertyChanging("UF1912");
                _UF1912 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1912");
            }
        }
        private global::System.String _UF1912;
    
        /// <summary>
        /// Suffixes 1913 to 1915 are absent between UF1912 and UF1916.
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
                ReportPropertyChanging("UF1916");
                _UF1916 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1916");
            }
        }
        private global::System.String _UF1916;
    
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
                ReportPropertyChanging("UF1917");
                _UF1917 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1917");
            }
        }
        private global::System.String _UF1917;
    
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
                ReportPropertyChanging("UF1918");
                _UF1918 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1918");
            }
        }
        private global::System.String _UF1918;
    
        /// <summary>
        /// If UF1920 is set several times before a save, the tracker keeps the value from before
        /// the first change as the original, and the field holds the last one.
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
                ReportPropertyChanging("UF1920");
                _UF1920 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1920");
            }
        }
        private global::System.String _UF1920;
    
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
                ReportPropertyChanging("UF1921");
                _UF1921 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1921");
            }
        }
        private global::System.String _UF1921;
    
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
                ReportPropertyChanging("UF1922");
                _UF1922 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1922");
            }
        }
        private global::System.String _UF1922;
    
        /// <summary>
        /// Suffixes 1923 to 1925 are absent. UF1926 behaves like every other string column.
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
                ReportPropertyChanging("UF1926");
                _UF1926 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1926");
            }
        }
        private global::System.String _UF1926;
    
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
                ReportPropertyChanging("UF1927");
                _UF1927 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1927");
            }
        }
        private global::System.String _UF1927;
    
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
                ReportPropertyChanging("UF1928");
                _UF1928 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1928");
            }
        }
        private global::System.String _UF1928;
    
        /// <summary>
        /// The IsNullable flag in the attribute describes the model column. The true argument to
        /// SetValidValue is what actually lets the setter accept null at run time.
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
                ReportPropertyChanging("UF1930");
                _UF1930 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1930");
            }
        }
        private global::System.String _UF1930;
    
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
                ReportPropertyChanging("UF1931");
                _UF1931 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1931");
            }
        }
        private global::System.String _UF1931;
    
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
                ReportPropertyChanging("UF1932");
                _UF1932 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1932");
            }
        }
        private global::System.String _UF1932;
    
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
                ReportPropertyChanging("UF1933");
                _UF1933 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1933");
            }
        }
        private global::System.String _UF1933;
    
        /// <summary>
        /// Suffixes 1934 to 1936 are absent between UF1933 and UF1937.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1937
        {
            get
            {
                return _UF1937;
            }
            set
            {
                ReportPropertyChanging("UF1937");
                _UF1937 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1937");
            }
        }
        private global::System.String _UF1937;
    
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
                ReportPropertyChanging("UF1938");
                _UF1938 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1938");
            }
        }
        private global::System.String _UF1938;
    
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
                ReportPropertyChanging("UF1939");
                _UF1939 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1939");
            }
        }
        private global::System.String _UF1939;
    
        /// <summary>
        /// Reading UF1940 never raises an event. Only assignments are reported.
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
                ReportPropertyChanging("UF1940");
                _UF1940 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1940");
            }
        }
        private global::System.String _UF1940;
    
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
                ReportPropertyChanging("UF1941");
                _UF1941 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1941");
            }
        }
        private global::System.String _UF1941;
    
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
                ReportPropertyChanging("UF1942");
                _UF1942 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1942");
            }
        }
        private global::System.String _UF1942;
    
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
                ReportPropertyChanging("UF1943");
                _UF1943 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
            }
        }
        private global::System.String _UF1943;
    
        /// <summary>
        /// PropertyChanging for UF1944 fires before the write, so a handler that throws there
        /// leaves _UF1944 unchanged.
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
                ReportPropertyChanging("UF1944");
                _UF1944 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1944");
            }
        }
        private global::System.String _UF1944;
    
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
                ReportPropertyChanging("UF1945");
                _UF1945 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1945");
            }
        }
        private global::System.String _UF1945;
    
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
                ReportPropertyChanging("UF1946");
                _UF1946 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1946");
            }
        }
        private global::System.String _UF1946;
    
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
                ReportPropertyChanging("UF1947");
                _UF1947 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1947");
            }
        }
        private global::System.String _UF1947;
    
        /// <summary>
        /// Every string column from UF1833 through UF1971 uses this same pattern and differs only
        /// in its name.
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
                ReportPropertyChanging("UF1948");
                _UF1948 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1948");
            }
        }
        private global::System.String _UF1948;
    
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
                ReportPropertyChanging("UF1949");
                _UF1949 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1949");
            }
        }
        private global::System.String _UF1949;
    
        /// <summary>
        /// Suffixes 1950 to 1953 are absent between UF1949 and UF1954.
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
                ReportPropertyChanging("UF1954");
                _UF1954 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1954");
            }
        }
        private global::System.String _UF1954;
    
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
                ReportPropertyChanging("UF1955");
                _UF1955 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1955");
            }
        }
        private global::System.String _UF1955;
    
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
                ReportPropertyChanging("UF1956");
                _UF1956 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1956");
            }
        }
        private global::System.String _UF1956;
    
        /// <summary>
        /// Suffixes 1957 to 1960 are absent between UF1956 and UF1961.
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
                ReportPropertyChanging("UF1961");
                _UF1961 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1961");
            }
        }
        private global::System.String _UF1961;
    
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
                ReportPropertyChanging("UF1962");
                _UF1962 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1962");
            }
        }
        private global::System.String _UF1962;
    
        /// <summary>
        /// Suffixes 1963 and 1964 are absent between UF1962 and UF1965.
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
                ReportPropertyChanging("UF1965");
                _UF1965 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1965");
            }
        }
        private global::System.String _UF1965;
    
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
                ReportPropertyChanging("UF1966");
                _UF1966 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
            }
        }
        private global::System.String _UF1966;
    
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
                ReportPropertyChanging("UF1967");
                _UF1967 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1967");
            }
        }
        private global::System.String _UF1967;
    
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
                ReportPropertyChanging("UF1968");
                _UF1968 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1968");
            }
        }
        private global::System.String _UF1968;
    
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
                ReportPropertyChanging("UF1969");
                _UF1969 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1969");
            }
        }
        private global::System.String _UF1969;
    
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
                ReportPropertyChanging("UF1970");
                _UF1970 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1970");
            }
        }
        private global::System.String _UF1970;
    
        /// <summary>
        /// Last string column. The properties after it hold 64-bit and 32-bit integers and dates.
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
                ReportPropertyChanging("UF1971");
                _UF1971 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
            }
        }
        private global::System.String _UF1971;
    
        /// <summary>
        /// First non-string column. Nullable&lt;Int64&gt; lets null stand for no value, so this
        /// setter uses the SetValidValue overload without a nullability flag: the type already
        /// admits null.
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
                ReportPropertyChanging("UF1989");
                // The Int64? comes back unchanged, so 9000000000 stores 9000000000 and null stores
                // null. Values beyond the Int32 range fit because the type is 64-bit.
                _UF1989 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
            }
        }
        private Nullable<global::System.Int64> _UF1989;
    
        /// <summary>
        /// A nullable DateTime. HasValue on the returned value tells a stored date from an absent
        /// one, and reading Value while it is null throws InvalidOperationException.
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
                ReportPropertyChanging("UF1990");
                _UF1990 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
            }
        }
        private Nullable<global::System.DateTime> _UF1990;
    
        /// <summary>
        /// default(Int64?) is null, so a fresh object reads null here, not 0.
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
                ReportPropertyChanging("UF1995");
                _UF1995 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
            }
        }
        private Nullable<global::System.Int64> _UF1995;
    
        /// <summary>
        /// Same store-and-notify steps as UF1990. A date and null are both passed through
        /// SetValidValue and stored as given.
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
                ReportPropertyChanging("UF1996");
                _UF1996 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
            }
        }
        private Nullable<global::System.DateTime> _UF1996;
    
        /// <summary>
        /// Nullable&lt;Int32&gt;: UF1997 = 5 stores 5 and UF1997 = null stores null. Callers
        /// reading the number must check HasValue first, because .Value throws on null.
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
                ReportPropertyChanging("UF1997");
                _UF1997 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
            }
        }
        private Nullable<global::System.Int32> _UF1997;
    
        /// <summary>
        /// Another nullable 64-bit column. It notifies on every assignment just like the string
        /// columns above.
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
                ReportPropertyChanging("UF2002");
                _UF2002 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
            }
        }
        private Nullable<global::System.Int64> _UF2002;
    
        /// <summary>
        /// Nullable&lt;Int32&gt; again. A long assigned to it needs an explicit cast, unlike the
        /// Int64? columns.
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
                ReportPropertyChanging("UF2004");
                _UF2004 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
            }
        }
        private Nullable<global::System.Int32> _UF2004;
    
        /// <summary>
        /// Last scalar column. It keeps the same Changing, store, Changed order as all the others.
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
                ReportPropertyChanging("UF2139");
                _UF2139 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
            }
        }
        private Nullable<global::System.DateTime> _UF2139;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Edit out of XML and SOAP serialization, while
        /// DataMember still includes it in data-contract serialization, where IsReference on the
        /// class handles the back-pointer. The relationship attribute names the association and the
        /// target role Edit. The getter and setter below pass the same association name prefixed
        /// with the model namespace, and both strings must stay in step with the model.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_3__EditID__1611AA8C", "Edit")]
        public Edit Edit
        {
            get
            {
                // Gets the EntityReference for this association from the relationship manager and
                // returns its Value, which is null when no Edit is related or none has been loaded
                // into the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "Edit").Value;
            }
            // Assigning Value replaces the related Edit, and assigning null removes the
            // relationship. This is the same reference object EditReference exposes, so a change
            // made through either member shows in the other.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "Edit").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this member from designers and property grids. DataMember keeps
        /// it in data-contract serialization, so the reference itself travels with the object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference
        {
            get
            {
                // Returns the reference object rather than its Value. That gives access to its
                // EntityKey and Load without reading the related Edit through the Edit property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "Edit");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the reference. A
                // non-null reference is passed to InitializeRelatedReference, which wires it into
                // this object's relationship manager under the same association name and role.
                // Data-contract deserialization takes this path when it sets the property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_3__EditID__1611AA8C", "Edit", value);
                }
            }
        }

        #endregion
    
    }
}
