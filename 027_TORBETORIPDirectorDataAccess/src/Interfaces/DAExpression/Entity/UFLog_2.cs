/*
 * Maps one row of the UFLog_2 entity in the entity data model to a change-tracked Entity Framework
 * object. The object is keyed by the integer LogID and carries a long run of optional string,
 * 64-bit, 32-bit and date-time columns, plus a reference to a related Log entity. Every scalar
 * setter follows the same sequence: a partial Changing hook receives the incoming value, the base
 * EntityObject gets a changing report, StructuralObject.SetValidValue validates and stores the
 * value, a changed report follows, and a partial Changed hook runs last. Those base-class reports
 * feed the object context's change tracking and the PropertyChanged notifications, so a write made
 * straight to a backing field would go unseen by both. LogID is the only non-nullable member and
 * the only one the factory sets; the Log and LogReference properties resolve the same relationship
 * by name through the entity's RelationshipManager.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_2")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class UFLog_2 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFLog_2 object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        public static UFLog_2 CreateUFLog_2(global::System.Int32 logID)
        {
            // Starts from the parameterless constructor, so every backing field holds its default:
            // null for the strings and for the nullable numbers and dates, and zero for LogID
            // until the next line runs.
            UFLog_2 uFLog_2 = new UFLog_2();
            // Assigning through the property rather than the field runs LogID's hooks and change
            // reports. On a fresh object the equality check passes for any value except zero, so
            // CreateUFLog_2(0) skips the setter body entirely and the field simply keeps its
            // default zero.
            uFLog_2.LogID = logID;
            // The object is returned detached, with every UF property still null. A caller has to
            // add it to an object set on a context before its values can be saved.
            return uFLog_2;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Marks LogID as the entity key and as non-nullable, which is why it is a plain Int32
        /// rather than Nullable&lt;Int32&gt; and why the factory takes it as its only argument. The
        /// object context uses key values to tell tracked UFLog_2 objects apart.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 LogID
        {
            get
            {
                // Returns the stored field with no extra work; reading the key never involves the
                // change tracker.
                return _LogID;
            }
            set
            {
                // Unlike every other setter in this class, LogID compares before doing anything.
                // Assigning the value it already holds, say 7 over 7, runs no hooks and sends no
                // reports to the base class.
                if (_LogID != value)
                {
                    // The Changing hook runs before the base class hears of the change and while
                    // _LogID still holds the old value. An implementation in another part of the
                    // partial class can therefore compare old and new, or throw to cancel the
                    // assignment before anything is recorded.
                    OnLogIDChanging(value);
                    // Reports the pending change by name, so the string has to match the property
                    // name exactly for the base class to find the member. The report must also
                    // come before the field write, so the tracker can capture the original value.
                    ReportPropertyChanging("LogID");
                    // The Int32 overload of SetValidValue returns the value unchanged; an Int32
                    // cannot be null, so there is nothing for it to reject.
                    _LogID = StructuralObject.SetValidValue(value);
                    // Closes the report pair opened two lines up. The Changing and Changed reports
                    // have to stay in this order around the field write for the tracker to pair
                    // them.
                    ReportPropertyChanged("LogID");
                    // The Changed hook runs last, after the new key is stored and after listeners
                    // on the base class have been told, so it sees the final value.
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key, defaulting to zero. Only the LogID setter writes it, which
        /// keeps every change going through the reports.
        /// </summary>
        private global::System.Int32 _LogID;
        /// <summary>
        /// Optional partial hook. If no other part of the class implements it, the call in the
        /// setter and the evaluation of its argument disappear, so the setter costs nothing extra.
        /// </summary>
        partial void OnLogIDChanging(global::System.Int32 value);
        /// <summary>
        /// Companion hook without a parameter; an implementation reads the new value from LogID
        /// itself.
        /// </summary>
        partial void OnLogIDChanged();
        
        /// <summary>
        /// UF1719 maps an optional text column. Like every non-key setter below, it has no equality
        /// check, so assigning the value it already holds still runs both hooks and both reports.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1719
        {
            get
            {
                // A column that came back as null, or an object just built by the factory, reads
                // as null here.
                return _UF1719;
            }
            set
            {
                // The hook receives the incoming text, which may be null, before the field
                // changes. An implementation can inspect it and throw to stop the assignment while
                // nothing has yet been reported.
                OnUF1719Changing(value);
                // Same ordering rule as for LogID: the name string must match the property, and
                // the report must precede the write.
                ReportPropertyChanging("UF1719");
                // Passing true tells SetValidValue that the member is nullable, so a null is
                // stored as null; with false, a null would be rejected with an exception before
                // the field changed. Empty and whitespace strings pass through unchanged.
                _UF1719 = StructuralObject.SetValidValue(value, true);
                // This report fires whether or not the text actually differs, because nothing
                // above compares the old and new values.
                ReportPropertyChanged("UF1719");
                OnUF1719Changed();
            }
        }
        /// <summary>
        /// Starts as null, matching the nullable attribute on the property.
        /// </summary>
        private global::System.String _UF1719;
        partial void OnUF1719Changing(global::System.String value);
        partial void OnUF1719Changed();

        /// <summary>
        /// UF1720 is optional text like UF1719. Assigning "" stores an empty string, which is a
        /// value distinct from null, because the true flag only relaxes the null check and does no
        /// other normalisation.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1720
        {
            get
            {
                return _UF1720;
            }
            set
            {
                OnUF1720Changing(value);
                ReportPropertyChanging("UF1720");
                _UF1720 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1720");
                OnUF1720Changed();
            }
        }
        private global::System.String _UF1720;
        partial void OnUF1720Changing(global::System.String value);
        partial void OnUF1720Changed();
        
        /// <summary>
        /// Nullable string column. The setter performs no trimming, casing or length check, so the
        /// stored text is exactly what the caller assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1721
        {
            get
            {
                return _UF1721;
            }
            set
            {
                OnUF1721Changing(value);
                ReportPropertyChanging("UF1721");
                _UF1721 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1721");
                OnUF1721Changed();
            }
        }
        private global::System.String _UF1721;
        partial void OnUF1721Changing(global::System.String value);
        partial void OnUF1721Changed();
        
        /// <summary>
        /// Null is accepted here because the true flag marks the member nullable, and the Changing
        /// hook then receives null as its argument. A hook implementation that dereferences the
        /// argument has to allow for that case.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1722
        {
            get
            {
                return _UF1722;
            }
            set
            {
                OnUF1722Changing(value);
                ReportPropertyChanging("UF1722");
                _UF1722 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1722");
                OnUF1722Changed();
            }
        }
        private global::System.String _UF1722;
        partial void OnUF1722Changing(global::System.String value);
        partial void OnUF1722Changed();
        
        /// <summary>
        /// Each assignment produces one Changing and one Changed report named "UF1723", even a
        /// repeat of the same string. Two back-to-back assignments of "x" therefore produce two
        /// report pairs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1723
        {
            get
            {
                return _UF1723;
            }
            set
            {
                OnUF1723Changing(value);
                ReportPropertyChanging("UF1723");
                _UF1723 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1723");
                OnUF1723Changed();
            }
        }
        private global::System.String _UF1723;
        partial void OnUF1723Changing(global::System.String value);
        partial void OnUF1723Changed();
        
        /// <summary>
        /// The private field is written only between the two reports in this setter, so every
        /// change made to this column through the class reaches the base class's tracking.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1724
        {
            get
            {
                return _UF1724;
            }
            set
            {
                OnUF1724Changing(value);
                ReportPropertyChanging("UF1724");
                _UF1724 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1724");
                OnUF1724Changed();
            }
        }
        private global::System.String _UF1724;
        partial void OnUF1724Changing(global::System.String value);
        partial void OnUF1724Changed();
        
        /// <summary>
        /// Nullable text. DataMember puts it into the data contract, so a serialized UFLog_2
        /// carries this value across service boundaries, null included.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1725
        {
            get
            {
                return _UF1725;
            }
            set
            {
                OnUF1725Changing(value);
                ReportPropertyChanging("UF1725");
                _UF1725 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1725");
                OnUF1725Changed();
            }
        }
        private global::System.String _UF1725;
        partial void OnUF1725Changing(global::System.String value);
        partial void OnUF1725Changed();
        
        /// <summary>
        /// The EdmScalarProperty attribute binds this property, by its name, to the scalar member
        /// of the same name in the UFLog_2 entity type named at the top of the class. The C# name
        /// and the model name have to stay identical for the mapping to hold.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1726
        {
            get
            {
                return _UF1726;
            }
            set
            {
                OnUF1726Changing(value);
                ReportPropertyChanging("UF1726");
                _UF1726 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1726");
                OnUF1726Changed();
            }
        }
        private global::System.String _UF1726;
        partial void OnUF1726Changing(global::System.String value);
        partial void OnUF1726Changed();
        
        /// <summary>
        /// The Changing hook is handed the new value while _UF1727 still holds the old one. A hook
        /// can therefore record both, for example old "A" and new "B", before the field is
        /// overwritten.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1727
        {
            get
            {
                return _UF1727;
            }
            set
            {
                OnUF1727Changing(value);
                ReportPropertyChanging("UF1727");
                _UF1727 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1727");
                OnUF1727Changed();
            }
        }
        private global::System.String _UF1727;
        partial void OnUF1727Changing(global::System.String value);
        partial void OnUF1727Changed();
        
        /// <summary>
        /// Optional text column. Its setter runs in the order hook, report, write, report, hook,
        /// the same sequence every other non-key property uses, so behaviour is uniform across
        /// columns.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1728
        {
            get
            {
                return _UF1728;
            }
            set
            {
                OnUF1728Changing(value);
                ReportPropertyChanging("UF1728");
                _UF1728 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1728");
                OnUF1728Changed();
            }
        }
        private global::System.String _UF1728;
        partial void OnUF1728Changing(global::System.String value);
        partial void OnUF1728Changed();
        
        /// <summary>
        /// Holds nullable text. Reading it straight after CreateUFLog_2 returns null, since the
        /// factory sets only LogID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1732
        {
            get
            {
                return _UF1732;
            }
            set
            {
                OnUF1732Changing(value);
                ReportPropertyChanging("UF1732");
                _UF1732 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1732");
                OnUF1732Changed();
            }
        }
        private global::System.String _UF1732;
        partial void OnUF1732Changing(global::System.String value);
        partial void OnUF1732Changed();
        
        /// <summary>
        /// Nullable string member. If an implementation of OnUF1733Changing throws, the exception
        /// leaves the setter before ReportPropertyChanging, so neither the field nor the tracker
        /// sees the attempted value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1733
        {
            get
            {
                return _UF1733;
            }
            set
            {
                OnUF1733Changing(value);
                ReportPropertyChanging("UF1733");
                _UF1733 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1733");
                OnUF1733Changed();
            }
        }
        private global::System.String _UF1733;
        partial void OnUF1733Changing(global::System.String value);
        partial void OnUF1733Changed();
        
        /// <summary>
        /// Nullable text, stored by reference as given. Because .NET strings are immutable, the
        /// caller cannot later alter the stored text through its own variable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1734
        {
            get
            {
                return _UF1734;
            }
            set
            {
                OnUF1734Changing(value);
                ReportPropertyChanging("UF1734");
                _UF1734 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1734");
                OnUF1734Changed();
            }
        }
        private global::System.String _UF1734;
        partial void OnUF1734Changing(global::System.String value);
        partial void OnUF1734Changed();
        
        /// <summary>
        /// Optional string. The IsNullable flag in the attribute and the true passed to
        /// SetValidValue agree. Making the column required would need both changed together, and
        /// SetValidValue with false then rejects null with an exception.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1738
        {
            get
            {
                return _UF1738;
            }
            set
            {
                OnUF1738Changing(value);
                ReportPropertyChanging("UF1738");
                _UF1738 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1738");
                OnUF1738Changed();
            }
        }
        private global::System.String _UF1738;
        partial void OnUF1738Changing(global::System.String value);
        partial void OnUF1738Changed();
        
        /// <summary>
        /// Nullable text column. ReportPropertyChanged raises PropertyChanged carrying the name
        /// "UF1739", which data-bound controls use to refresh the matching field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1739
        {
            get
            {
                return _UF1739;
            }
            set
            {
                OnUF1739Changing(value);
                ReportPropertyChanging("UF1739");
                _UF1739 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1739");
                OnUF1739Changed();
            }
        }
        private global::System.String _UF1739;
        partial void OnUF1739Changing(global::System.String value);
        partial void OnUF1739Changed();
        
        /// <summary>
        /// Optional text. Assigning the same string twice still raises PropertyChanged twice, so
        /// listeners cannot take the event to mean that the value differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1740
        {
            get
            {
                return _UF1740;
            }
            set
            {
                OnUF1740Changing(value);
                ReportPropertyChanging("UF1740");
                _UF1740 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1740");
                OnUF1740Changed();
            }
        }
        private global::System.String _UF1740;
        partial void OnUF1740Changing(global::System.String value);
        partial void OnUF1740Changed();
        
        /// <summary>
        /// First 64-bit member. The Nullable&lt;Int64&gt; overload of SetValidValue takes no flag
        /// and lets null through, so null clears the value, and any long, such as 5,000,000,000, is
        /// kept unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1742
        {
            get
            {
                return _UF1742;
            }
            set
            {
                OnUF1742Changing(value);
                ReportPropertyChanging("UF1742");
                _UF1742 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1742");
                OnUF1742Changed();
            }
        }
        /// <summary>
        /// Defaults to null, so HasValue is false until a value is assigned or loaded.
        /// </summary>
        private Nullable<global::System.Int64> _UF1742;
        partial void OnUF1742Changing(Nullable<global::System.Int64> value);
        partial void OnUF1742Changed();
        
        /// <summary>
        /// Optional text. The Changing hook takes a String, and an implementation elsewhere must
        /// declare exactly this parameter type to bind to the call.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1744
        {
            get
            {
                return _UF1744;
            }
            set
            {
                OnUF1744Changing(value);
                ReportPropertyChanging("UF1744");
                _UF1744 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1744");
                OnUF1744Changed();
            }
        }
        private global::System.String _UF1744;
        partial void OnUF1744Changing(global::System.String value);
        partial void OnUF1744Changed();
        
        /// <summary>
        /// Nullable string whose field is private and written only here. A serializer that assigns
        /// the DataMember property therefore goes through this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1745
        {
            get
            {
                return _UF1745;
            }
            set
            {
                OnUF1745Changing(value);
                ReportPropertyChanging("UF1745");
                _UF1745 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1745");
                OnUF1745Changed();
            }
        }
        private global::System.String _UF1745;
        partial void OnUF1745Changing(global::System.String value);
        partial void OnUF1745Changed();
        
        /// <summary>
        /// Nullable string. Like UF1745, it is assigned through this setter during data contract
        /// deserialization, so its reports, and any implemented hooks, run for deserialized objects
        /// as well.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1746
        {
            get
            {
                return _UF1746;
            }
            set
            {
                OnUF1746Changing(value);
                ReportPropertyChanging("UF1746");
                _UF1746 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1746");
                OnUF1746Changed();
            }
        }
        private global::System.String _UF1746;
        partial void OnUF1746Changing(global::System.String value);
        partial void OnUF1746Changed();
        
        /// <summary>
        /// First date-time member. Null means no value, while default(DateTime) is a real value,
        /// stored as such and not as null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1747
        {
            get
            {
                return _UF1747;
            }
            set
            {
                OnUF1747Changing(value);
                ReportPropertyChanging("UF1747");
                _UF1747 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1747");
                OnUF1747Changed();
            }
        }
        /// <summary>
        /// Starts as null rather than default(DateTime), so an unassigned date stays
        /// distinguishable from an assigned one.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1747;
        partial void OnUF1747Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1747Changed();
        
        /// <summary>
        /// Nullable 64-bit integer. Assigning an int such as 42 converts implicitly to
        /// Nullable&lt;Int64&gt; 42, so callers holding 32-bit values need no cast.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1748
        {
            get
            {
                return _UF1748;
            }
            set
            {
                OnUF1748Changing(value);
                ReportPropertyChanging("UF1748");
                _UF1748 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1748");
                OnUF1748Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1748;
        partial void OnUF1748Changing(Nullable<global::System.Int64> value);
        partial void OnUF1748Changed();
        
        /// <summary>
        /// Nullable 32-bit integer with range -2,147,483,648 to 2,147,483,647. Assigning a long
        /// needs an explicit cast, and in an unchecked context (int)2147483648L wraps to
        /// -2147483648 before the setter ever sees it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1749
        {
            get
            {
                return _UF1749;
            }
            set
            {
                OnUF1749Changing(value);
                ReportPropertyChanging("UF1749");
                _UF1749 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1749");
                OnUF1749Changed();
            }
        }
        /// <summary>
        /// Null until set. Comparing it with an int, as in UF1749 == 0, yields false while it is
        /// null, rather than throwing.
        /// </summary>
        private Nullable<global::System.Int32> _UF1749;
        partial void OnUF1749Changing(Nullable<global::System.Int32> value);
        partial void OnUF1749Changed();
        
        /// <summary>
        /// Optional text. Setting it to the string it already has still runs OnUF1750Changing and
        /// OnUF1750Changed, so a hook that counts or logs changes would record that no-op too.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1750
        {
            get
            {
                return _UF1750;
            }
            set
            {
                OnUF1750Changing(value);
                ReportPropertyChanging("UF1750");
                _UF1750 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1750");
                OnUF1750Changed();
            }
        }
        private global::System.String _UF1750;
        partial void OnUF1750Changing(global::System.String value);
        partial void OnUF1750Changed();
        
        /// <summary>
        /// Nullable string. The report name "UF1751" is a literal, so renaming the property would
        /// also require renaming the literal in both report calls, or the reports would name a
        /// member that no longer exists.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1751
        {
            get
            {
                return _UF1751;
            }
            set
            {
                OnUF1751Changing(value);
                ReportPropertyChanging("UF1751");
                _UF1751 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1751");
                OnUF1751Changed();
            }
        }
        private global::System.String _UF1751;
        partial void OnUF1751Changing(global::System.String value);
        partial void OnUF1751Changed();
        
        /// <summary>
        /// Nullable text column. Reads return the stored reference directly, so reading twice
        /// without an assignment in between yields the same string instance.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1752
        {
            get
            {
                return _UF1752;
            }
            set
            {
                OnUF1752Changing(value);
                ReportPropertyChanging("UF1752");
                _UF1752 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1752");
                OnUF1752Changed();
            }
        }
        private global::System.String _UF1752;
        partial void OnUF1752Changing(global::System.String value);
        partial void OnUF1752Changed();
        
        /// <summary>
        /// Nullable Int64. SetValidValue returns the value it was given, so for example -1 and
        /// long.MaxValue are both stored without adjustment; any range rule would have to live in a
        /// hook.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1753
        {
            get
            {
                return _UF1753;
            }
            set
            {
                OnUF1753Changing(value);
                ReportPropertyChanging("UF1753");
                _UF1753 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1753");
                OnUF1753Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1753;
        partial void OnUF1753Changing(Nullable<global::System.Int64> value);
        partial void OnUF1753Changed();
        
        /// <summary>
        /// Nullable date and time. The setter applies no time-zone or Kind conversion of its own,
        /// so a value passes through exactly as the caller built it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1754
        {
            get
            {
                return _UF1754;
            }
            set
            {
                OnUF1754Changing(value);
                ReportPropertyChanging("UF1754");
                _UF1754 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1754");
                OnUF1754Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1754;
        partial void OnUF1754Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1754Changed();
        
        /// <summary>
        /// Nullable Int32. Null and zero are different states here: null has HasValue false, while
        /// 0 is a stored value that reports and serializes as 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1755
        {
            get
            {
                return _UF1755;
            }
            set
            {
                OnUF1755Changing(value);
                ReportPropertyChanging("UF1755");
                _UF1755 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1755");
                OnUF1755Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1755;
        partial void OnUF1755Changing(Nullable<global::System.Int32> value);
        partial void OnUF1755Changed();
        
        /// <summary>
        /// Optional text. A Changing hook that throws for null would make this nullable column
        /// effectively required for callers using the property, while the attribute still declares
        /// it nullable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1756
        {
            get
            {
                return _UF1756;
            }
            set
            {
                OnUF1756Changing(value);
                ReportPropertyChanging("UF1756");
                _UF1756 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1756");
                OnUF1756Changed();
            }
        }
        private global::System.String _UF1756;
        partial void OnUF1756Changing(global::System.String value);
        partial void OnUF1756Changed();
        
        /// <summary>
        /// Nullable DateTime. The Changing hook receives Nullable&lt;DateTime&gt;, so an
        /// implementation has to check HasValue before reading Value; reading Value on null throws
        /// InvalidOperationException.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1757
        {
            get
            {
                return _UF1757;
            }
            set
            {
                OnUF1757Changing(value);
                ReportPropertyChanging("UF1757");
                _UF1757 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1757");
                OnUF1757Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1757;
        partial void OnUF1757Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1757Changed();
        
        /// <summary>
        /// Nullable Int32. Because no comparison precedes the reports, assigning null to an
        /// already-null UF1758 still produces a full report pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1758
        {
            get
            {
                return _UF1758;
            }
            set
            {
                OnUF1758Changing(value);
                ReportPropertyChanging("UF1758");
                _UF1758 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1758");
                OnUF1758Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1758;
        partial void OnUF1758Changing(Nullable<global::System.Int32> value);
        partial void OnUF1758Changed();
        
        /// <summary>
        /// Nullable 64-bit value. The setter body is identical in shape to the Int32 and DateTime
        /// ones; only the SetValidValue overload chosen by the argument type differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1759
        {
            get
            {
                return _UF1759;
            }
            set
            {
                OnUF1759Changing(value);
                ReportPropertyChanging("UF1759");
                _UF1759 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1759");
                OnUF1759Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1759;
        partial void OnUF1759Changing(Nullable<global::System.Int64> value);
        partial void OnUF1759Changed();
        
        /// <summary>
        /// Nullable string. Unlike LogID, this member is not part of the key, so changing it on a
        /// tracked object leaves the object's identity unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1760
        {
            get
            {
                return _UF1760;
            }
            set
            {
                OnUF1760Changing(value);
                ReportPropertyChanging("UF1760");
                _UF1760 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1760");
                OnUF1760Changed();
            }
        }
        private global::System.String _UF1760;
        partial void OnUF1760Changing(global::System.String value);
        partial void OnUF1760Changed();
        
        /// <summary>
        /// Optional text column. Its backing field is serialized only through the DataMember
        /// property, since the field itself carries no serialization attribute.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1761
        {
            get
            {
                return _UF1761;
            }
            set
            {
                OnUF1761Changing(value);
                ReportPropertyChanging("UF1761");
                _UF1761 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1761");
                OnUF1761Changed();
            }
        }
        private global::System.String _UF1761;
        partial void OnUF1761Changing(global::System.String value);
        partial void OnUF1761Changed();
        
        /// <summary>
        /// Nullable text. The hook call comes before ReportPropertyChanging, so a hook that reads
        /// other properties sees the object exactly as it was before this assignment began.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1762
        {
            get
            {
                return _UF1762;
            }
            set
            {
                OnUF1762Changing(value);
                ReportPropertyChanging("UF1762");
                _UF1762 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1762");
                OnUF1762Changed();
            }
        }
        private global::System.String _UF1762;
        partial void OnUF1762Changing(global::System.String value);
        partial void OnUF1762Changed();
        
        /// <summary>
        /// Optional string. After the Changed report, OnUF1763Changed runs with no argument, so it
        /// can read UF1763 to see the value that was just stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1763
        {
            get
            {
                return _UF1763;
            }
            set
            {
                OnUF1763Changing(value);
                ReportPropertyChanging("UF1763");
                _UF1763 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1763");
                OnUF1763Changed();
            }
        }
        private global::System.String _UF1763;
        partial void OnUF1763Changing(global::System.String value);
        partial void OnUF1763Changed();
        
        /// <summary>
        /// Nullable DateTime. The value is stored whole, date and time of day together; a caller
        /// that wants only the date has to strip the time before assigning.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1764
        {
            get
            {
                return _UF1764;
            }
            set
            {
                OnUF1764Changing(value);
                ReportPropertyChanging("UF1764");
                _UF1764 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1764");
                OnUF1764Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1764;
        partial void OnUF1764Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1764Changed();
        
        /// <summary>
        /// Nullable Int64. A boxed or object-typed long must be unboxed or cast to long or long?
        /// before assignment, because the property type admits no other numeric type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1765
        {
            get
            {
                return _UF1765;
            }
            set
            {
                OnUF1765Changing(value);
                ReportPropertyChanging("UF1765");
                _UF1765 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1765");
                OnUF1765Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1765;
        partial void OnUF1765Changing(Nullable<global::System.Int64> value);
        partial void OnUF1765Changed();
        
        /// <summary>
        /// Nullable Int32. The Int32? overload of SetValidValue accepts null and any in-range int,
        /// so the only range limit here is the one the type itself imposes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1766
        {
            get
            {
                return _UF1766;
            }
            set
            {
                OnUF1766Changing(value);
                ReportPropertyChanging("UF1766");
                _UF1766 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1766");
                OnUF1766Changed();
            }
        }
        /// <summary>
        /// Backing field for UF1766. It is null for new objects and for rows where the column held
        /// no value.
        /// </summary>
        private Nullable<global::System.Int32> _UF1766;
        partial void OnUF1766Changing(Nullable<global::System.Int32> value);
        partial void OnUF1766Changed();
        
        /// <summary>
        /// Optional text. The DataMember attribute has no explicit name, so the contract uses the
        /// property name UF1767 as the element name.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1767
        {
            get
            {
                return _UF1767;
            }
            set
            {
                OnUF1767Changing(value);
                ReportPropertyChanging("UF1767");
                _UF1767 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1767");
                OnUF1767Changed();
            }
        }
        private global::System.String _UF1767;
        partial void OnUF1767Changing(global::System.String value);
        partial void OnUF1767Changed();
        
        /// <summary>
        /// Nullable string. The base class reports run inside the setter, so any PropertyChanging
        /// or PropertyChanged handler runs synchronously during the assignment, before the setter
        /// returns.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1768
        {
            get
            {
                return _UF1768;
            }
            set
            {
                OnUF1768Changing(value);
                ReportPropertyChanging("UF1768");
                _UF1768 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1768");
                OnUF1768Changed();
            }
        }
        private global::System.String _UF1768;
        partial void OnUF1768Changing(global::System.String value);
        partial void OnUF1768Changed();
        
        /// <summary>
        /// Optional text column. If the Changed hook throws, the new value is already stored and
        /// reported, so the exception does not roll back the assignment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1769
        {
            get
            {
                return _UF1769;
            }
            set
            {
                OnUF1769Changing(value);
                ReportPropertyChanging("UF1769");
                _UF1769 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1769");
                OnUF1769Changed();
            }
        }
        private global::System.String _UF1769;
        partial void OnUF1769Changing(global::System.String value);
        partial void OnUF1769Changed();
        
        /// <summary>
        /// Nullable Int64. Like the other numeric members, it has no default other than null, so
        /// arithmetic on it yields null until a value is set; UF1770 + 1 stays null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1770
        {
            get
            {
                return _UF1770;
            }
            set
            {
                OnUF1770Changing(value);
                ReportPropertyChanging("UF1770");
                _UF1770 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1770");
                OnUF1770Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1770;
        partial void OnUF1770Changing(Nullable<global::System.Int64> value);
        partial void OnUF1770Changed();
        
        /// <summary>
        /// Nullable DateTime. Comparisons such as UF1771 &lt; someDate are false while the property
        /// is null, which matters to code that filters objects in memory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1771
        {
            get
            {
                return _UF1771;
            }
            set
            {
                OnUF1771Changing(value);
                ReportPropertyChanging("UF1771");
                _UF1771 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1771");
                OnUF1771Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1771;
        partial void OnUF1771Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1771Changed();
        
        /// <summary>
        /// Nullable Int32. Assigning a short or byte converts implicitly, so a value such as
        /// (byte)200 arrives as 200.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1772
        {
            get
            {
                return _UF1772;
            }
            set
            {
                OnUF1772Changing(value);
                ReportPropertyChanging("UF1772");
                _UF1772 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1772");
                OnUF1772Changed();
            }
        }
        /// <summary>
        /// Holds null until assigned. The field is private, so the setter is the only way other
        /// classes can change it.
        /// </summary>
        private Nullable<global::System.Int32> _UF1772;
        partial void OnUF1772Changing(Nullable<global::System.Int32> value);
        partial void OnUF1772Changed();
        
        /// <summary>
        /// Optional text. Every setter in the class reports its own property name, so the pair here
        /// always names "UF1773" and never another column.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1773
        {
            get
            {
                return _UF1773;
            }
            set
            {
                OnUF1773Changing(value);
                ReportPropertyChanging("UF1773");
                _UF1773 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1773");
                OnUF1773Changed();
            }
        }
        private global::System.String _UF1773;
        partial void OnUF1773Changing(global::System.String value);
        partial void OnUF1773Changed();
        
        /// <summary>
        /// Nullable string member. The object accepts any text; whether the store can hold it is
        /// only checked when the change is saved, outside this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1774
        {
            get
            {
                return _UF1774;
            }
            set
            {
                OnUF1774Changing(value);
                ReportPropertyChanging("UF1774");
                _UF1774 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1774");
                OnUF1774Changed();
            }
        }
        private global::System.String _UF1774;
        partial void OnUF1774Changing(global::System.String value);
        partial void OnUF1774Changed();
        
        /// <summary>
        /// Optional text column, following the same hook-report-write-report-hook order; an
        /// exception from the write step itself is not expected, since SetValidValue with true
        /// accepts every string, null included.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1775
        {
            get
            {
                return _UF1775;
            }
            set
            {
                OnUF1775Changing(value);
                ReportPropertyChanging("UF1775");
                _UF1775 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1775");
                OnUF1775Changed();
            }
        }
        private global::System.String _UF1775;
        partial void OnUF1775Changing(global::System.String value);
        partial void OnUF1775Changed();
        
        /// <summary>
        /// Nullable date-time. Null passes through SetValidValue unchanged, so clearing the date is
        /// just an assignment of null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1776
        {
            get
            {
                return _UF1776;
            }
            set
            {
                OnUF1776Changing(value);
                ReportPropertyChanging("UF1776");
                _UF1776 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1776");
                OnUF1776Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1776;
        partial void OnUF1776Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1776Changed();
        
        /// <summary>
        /// Nullable Int64. The Changing hook signature uses Nullable&lt;Int64&gt;, which is the
        /// same type as long?, so an implementation may be written with either spelling.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1777
        {
            get
            {
                return _UF1777;
            }
            set
            {
                OnUF1777Changing(value);
                ReportPropertyChanging("UF1777");
                _UF1777 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1777");
                OnUF1777Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1777;
        partial void OnUF1777Changing(Nullable<global::System.Int64> value);
        partial void OnUF1777Changed();
        
        /// <summary>
        /// Nullable Int32. int.MaxValue, 2,147,483,647, is accepted, while adding 1 to it in an
        /// unchecked context wraps to int.MinValue before assignment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1778
        {
            get
            {
                return _UF1778;
            }
            set
            {
                OnUF1778Changing(value);
                ReportPropertyChanging("UF1778");
                _UF1778 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1778");
                OnUF1778Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1778;
        partial void OnUF1778Changing(Nullable<global::System.Int32> value);
        partial void OnUF1778Changed();
        
        /// <summary>
        /// Optional text. A getter read inside OnUF1779Changing still returns the old text, because
        /// the field is written only after the hook and the first report.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1779
        {
            get
            {
                return _UF1779;
            }
            set
            {
                OnUF1779Changing(value);
                ReportPropertyChanging("UF1779");
                _UF1779 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1779");
                OnUF1779Changed();
            }
        }
        private global::System.String _UF1779;
        partial void OnUF1779Changing(global::System.String value);
        partial void OnUF1779Changed();
        
        /// <summary>
        /// Nullable string column. Setting it on a detached object, such as one just returned by
        /// the factory, still calls the base reports; there is simply no tracker yet to record
        /// them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1780
        {
            get
            {
                return _UF1780;
            }
            set
            {
                OnUF1780Changing(value);
                ReportPropertyChanging("UF1780");
                _UF1780 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1780");
                OnUF1780Changed();
            }
        }
        private global::System.String _UF1780;
        partial void OnUF1780Changing(global::System.String value);
        partial void OnUF1780Changed();
        
        /// <summary>
        /// Optional text. The field write happens between the two reports, which keeps the
        /// tracker's view of old and new values aligned with the actual field contents.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1781
        {
            get
            {
                return _UF1781;
            }
            set
            {
                OnUF1781Changing(value);
                ReportPropertyChanging("UF1781");
                _UF1781 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1781");
                OnUF1781Changed();
            }
        }
        private global::System.String _UF1781;
        partial void OnUF1781Changing(global::System.String value);
        partial void OnUF1781Changed();
        
        /// <summary>
        /// Nullable Int64. Values come back from reads exactly as stored, so a value of 0 is
        /// returned as 0 and not as null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1782
        {
            get
            {
                return _UF1782;
            }
            set
            {
                OnUF1782Changing(value);
                ReportPropertyChanging("UF1782");
                _UF1782 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1782");
                OnUF1782Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1782;
        partial void OnUF1782Changing(Nullable<global::System.Int64> value);
        partial void OnUF1782Changed();
        
        /// <summary>
        /// Nullable DateTime. The struct value is copied on assignment, so later changes to the
        /// caller's variable do not affect the stored date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1783
        {
            get
            {
                return _UF1783;
            }
            set
            {
                OnUF1783Changing(value);
                ReportPropertyChanging("UF1783");
                _UF1783 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1783");
                OnUF1783Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1783;
        partial void OnUF1783Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1783Changed();
        
        /// <summary>
        /// Nullable Int32. A hook could clamp or reject values, but as shown the setter stores
        /// whatever int or null it receives.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1784
        {
            get
            {
                return _UF1784;
            }
            set
            {
                OnUF1784Changing(value);
                ReportPropertyChanging("UF1784");
                _UF1784 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1784");
                OnUF1784Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1784;
        partial void OnUF1784Changing(Nullable<global::System.Int32> value);
        partial void OnUF1784Changed();
        
        /// <summary>
        /// Optional text. Property changes on this object do not touch the related Log; each scalar
        /// belongs to this entity alone.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1785
        {
            get
            {
                return _UF1785;
            }
            set
            {
                OnUF1785Changing(value);
                ReportPropertyChanging("UF1785");
                _UF1785 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1785");
                OnUF1785Changed();
            }
        }
        private global::System.String _UF1785;
        partial void OnUF1785Changing(global::System.String value);
        partial void OnUF1785Changed();
        
        /// <summary>
        /// Nullable string. Because the setter never compares, the order of assignments matters
        /// only for the final value: assigning "a" then "b" leaves "b", with two report pairs sent.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1786
        {
            get
            {
                return _UF1786;
            }
            set
            {
                OnUF1786Changing(value);
                ReportPropertyChanging("UF1786");
                _UF1786 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1786");
                OnUF1786Changed();
            }
        }
        private global::System.String _UF1786;
        partial void OnUF1786Changing(global::System.String value);
        partial void OnUF1786Changed();
        
        /// <summary>
        /// Optional text column. The attributes put it both in the entity model and in the data
        /// contract, so it is tracked and serialized alike.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1787
        {
            get
            {
                return _UF1787;
            }
            set
            {
                OnUF1787Changing(value);
                ReportPropertyChanging("UF1787");
                _UF1787 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1787");
                OnUF1787Changed();
            }
        }
        private global::System.String _UF1787;
        partial void OnUF1787Changing(global::System.String value);
        partial void OnUF1787Changed();
        
        /// <summary>
        /// Nullable date-time. Like every DateTime? here, it uses the one-argument SetValidValue
        /// overload, which has no nullable flag because the Nullable type already allows null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1788
        {
            get
            {
                return _UF1788;
            }
            set
            {
                OnUF1788Changing(value);
                ReportPropertyChanging("UF1788");
                _UF1788 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1788");
                OnUF1788Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1788;
        partial void OnUF1788Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1788Changed();
        
        /// <summary>
        /// Nullable Int64. Assigning long.MinValue, -9,223,372,036,854,775,808, is accepted as is;
        /// nothing in the setter forbids negative values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1789
        {
            get
            {
                return _UF1789;
            }
            set
            {
                OnUF1789Changing(value);
                ReportPropertyChanging("UF1789");
                _UF1789 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1789");
                OnUF1789Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1789;
        partial void OnUF1789Changing(Nullable<global::System.Int64> value);
        partial void OnUF1789Changed();
        
        /// <summary>
        /// Nullable Int32. The value and null are both valid, so the only way to tell a never-set
        /// value from one cleared with null is through the tracker, not through the property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1790
        {
            get
            {
                return _UF1790;
            }
            set
            {
                OnUF1790Changing(value);
                ReportPropertyChanging("UF1790");
                _UF1790 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1790");
                OnUF1790Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1790;
        partial void OnUF1790Changing(Nullable<global::System.Int32> value);
        partial void OnUF1790Changed();
        
        /// <summary>
        /// Optional text. The getter has no side effects, so reading this property any number of
        /// times never raises reports or hooks.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1791
        {
            get
            {
                return _UF1791;
            }
            set
            {
                OnUF1791Changing(value);
                ReportPropertyChanging("UF1791");
                _UF1791 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1791");
                OnUF1791Changed();
            }
        }
        private global::System.String _UF1791;
        partial void OnUF1791Changing(global::System.String value);
        partial void OnUF1791Changed();
        
        /// <summary>
        /// Nullable string. The PropertyChanging event raised through ReportPropertyChanging fires
        /// before the field write, so a handler reading UF1792 then still sees the old text.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1792
        {
            get
            {
                return _UF1792;
            }
            set
            {
                OnUF1792Changing(value);
                ReportPropertyChanging("UF1792");
                _UF1792 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1792");
                OnUF1792Changed();
            }
        }
        private global::System.String _UF1792;
        partial void OnUF1792Changing(global::System.String value);
        partial void OnUF1792Changed();
        
        /// <summary>
        /// Optional text column. A Changed hook that assigns UF1793 again would re-enter this
        /// setter, running a second full pass of hooks and reports inside the first.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1793
        {
            get
            {
                return _UF1793;
            }
            set
            {
                OnUF1793Changing(value);
                ReportPropertyChanging("UF1793");
                _UF1793 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1793");
                OnUF1793Changed();
            }
        }
        private global::System.String _UF1793;
        partial void OnUF1793Changing(global::System.String value);
        partial void OnUF1793Changed();
        
        /// <summary>
        /// Nullable DateTime. The Changing hook gets the new value as its parameter and can compare
        /// it with _UF1794, which still holds the old date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1794
        {
            get
            {
                return _UF1794;
            }
            set
            {
                OnUF1794Changing(value);
                ReportPropertyChanging("UF1794");
                _UF1794 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1794");
                OnUF1794Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1794;
        partial void OnUF1794Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1794Changed();
        
        /// <summary>
        /// Nullable Int64. Implicit conversion from int means UF1795 = 7 stores 7L, while UF1795 =
        /// null clears it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1795
        {
            get
            {
                return _UF1795;
            }
            set
            {
                OnUF1795Changing(value);
                ReportPropertyChanging("UF1795");
                _UF1795 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1795");
                OnUF1795Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1795;
        partial void OnUF1795Changing(Nullable<global::System.Int64> value);
        partial void OnUF1795Changed();
        
        /// <summary>
        /// Nullable Int32. Reading UF1796.GetValueOrDefault() returns 0 when the value is null,
        /// which callers should not confuse with a stored zero.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1796
        {
            get
            {
                return _UF1796;
            }
            set
            {
                OnUF1796Changing(value);
                ReportPropertyChanging("UF1796");
                _UF1796 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1796");
                OnUF1796Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1796;
        partial void OnUF1796Changing(Nullable<global::System.Int32> value);
        partial void OnUF1796Changed();
        
        /// <summary>
        /// Optional text. Null in, null stored: SetValidValue with true leaves the reference
        /// untouched.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1797
        {
            get
            {
                return _UF1797;
            }
            set
            {
                OnUF1797Changing(value);
                ReportPropertyChanging("UF1797");
                _UF1797 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1797");
                OnUF1797Changed();
            }
        }
        private global::System.String _UF1797;
        partial void OnUF1797Changing(global::System.String value);
        partial void OnUF1797Changed();
        
        /// <summary>
        /// Nullable string. Serialization through DataMember includes this property even when it
        /// holds null, since the attribute sets no option to omit defaults.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1798
        {
            get
            {
                return _UF1798;
            }
            set
            {
                OnUF1798Changing(value);
                ReportPropertyChanging("UF1798");
                _UF1798 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1798");
                OnUF1798Changed();
            }
        }
        private global::System.String _UF1798;
        partial void OnUF1798Changing(global::System.String value);
        partial void OnUF1798Changed();
        
        /// <summary>
        /// Optional text column. Any hook implementation lives in another part of this partial
        /// class; the declarations further down fix the signature it must use.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1799
        {
            get
            {
                return _UF1799;
            }
            set
            {
                OnUF1799Changing(value);
                ReportPropertyChanging("UF1799");
                _UF1799 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1799");
                OnUF1799Changed();
            }
        }
        private global::System.String _UF1799;
        partial void OnUF1799Changing(global::System.String value);
        partial void OnUF1799Changed();
        
        /// <summary>
        /// Nullable Int32. The Int32 overload used by LogID and this Int32? overload differ only in
        /// accepting null; both store the number unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1800
        {
            get
            {
                return _UF1800;
            }
            set
            {
                OnUF1800Changing(value);
                ReportPropertyChanging("UF1800");
                _UF1800 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1800");
                OnUF1800Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1800;
        partial void OnUF1800Changing(Nullable<global::System.Int32> value);
        partial void OnUF1800Changed();
        
        /// <summary>
        /// Optional text. Assigning a string built at run time, such as from string.Concat, stores
        /// that instance; no copy is made by this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1801
        {
            get
            {
                return _UF1801;
            }
            set
            {
                OnUF1801Changing(value);
                ReportPropertyChanging("UF1801");
                _UF1801 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1801");
                OnUF1801Changed();
            }
        }
        private global::System.String _UF1801;
        partial void OnUF1801Changing(global::System.String value);
        partial void OnUF1801Changed();
        
        /// <summary>
        /// Nullable date-time. No validation of range or Kind happens here, so whatever the caller
        /// assigns is what the hooks and tracker see.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1802
        {
            get
            {
                return _UF1802;
            }
            set
            {
                OnUF1802Changing(value);
                ReportPropertyChanging("UF1802");
                _UF1802 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1802");
                OnUF1802Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1802;
        partial void OnUF1802Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1802Changed();
        
        /// <summary>
        /// Nullable string. The Changed hook runs even when the new text equals the old, so it
        /// cannot be used on its own to detect a real difference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1803
        {
            get
            {
                return _UF1803;
            }
            set
            {
                OnUF1803Changing(value);
                ReportPropertyChanging("UF1803");
                _UF1803 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1803");
                OnUF1803Changed();
            }
        }
        private global::System.String _UF1803;
        partial void OnUF1803Changing(global::System.String value);
        partial void OnUF1803Changed();
        
        /// <summary>
        /// Optional text column, with the shared setter order; swapping the two report calls would
        /// break the pairing the base class relies on.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1804
        {
            get
            {
                return _UF1804;
            }
            set
            {
                OnUF1804Changing(value);
                ReportPropertyChanging("UF1804");
                _UF1804 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1804");
                OnUF1804Changed();
            }
        }
        private global::System.String _UF1804;
        partial void OnUF1804Changing(global::System.String value);
        partial void OnUF1804Changed();
        
        /// <summary>
        /// Nullable string. Because the field is written only between the reports, reflection or
        /// other writes straight to _UF1805 would bypass both the hooks and the tracker.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1805
        {
            get
            {
                return _UF1805;
            }
            set
            {
                OnUF1805Changing(value);
                ReportPropertyChanging("UF1805");
                _UF1805 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1805");
                OnUF1805Changed();
            }
        }
        private global::System.String _UF1805;
        partial void OnUF1805Changing(global::System.String value);
        partial void OnUF1805Changed();
        
        /// <summary>
        /// Optional text. Clearing it with null sends the same report pair as assigning text, so
        /// the tracker records the cleared state.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1806
        {
            get
            {
                return _UF1806;
            }
            set
            {
                OnUF1806Changing(value);
                ReportPropertyChanging("UF1806");
                _UF1806 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1806");
                OnUF1806Changed();
            }
        }
        private global::System.String _UF1806;
        partial void OnUF1806Changing(global::System.String value);
        partial void OnUF1806Changed();
        
        /// <summary>
        /// Nullable string. The property type is System.String written with global::, which keeps
        /// the reference unambiguous even if another type named System appears in an enclosing
        /// namespace.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1807
        {
            get
            {
                return _UF1807;
            }
            set
            {
                OnUF1807Changing(value);
                ReportPropertyChanging("UF1807");
                _UF1807 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1807");
                OnUF1807Changed();
            }
        }
        private global::System.String _UF1807;
        partial void OnUF1807Changing(global::System.String value);
        partial void OnUF1807Changed();
        
        /// <summary>
        /// Optional text column; like the neighbouring strings, it defaults to null and accepts any
        /// string through the true flag.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1808
        {
            get
            {
                return _UF1808;
            }
            set
            {
                OnUF1808Changing(value);
                ReportPropertyChanging("UF1808");
                _UF1808 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1808");
                OnUF1808Changed();
            }
        }
        private global::System.String _UF1808;
        partial void OnUF1808Changing(global::System.String value);
        partial void OnUF1808Changed();
        
        /// <summary>
        /// Nullable string. Both hooks are parameterised per property, so a hook for UF1809 never
        /// runs when another column changes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1809
        {
            get
            {
                return _UF1809;
            }
            set
            {
                OnUF1809Changing(value);
                ReportPropertyChanging("UF1809");
                _UF1809 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1809");
                OnUF1809Changed();
            }
        }
        private global::System.String _UF1809;
        partial void OnUF1809Changing(global::System.String value);
        partial void OnUF1809Changed();
        
        /// <summary>
        /// Nullable Int64. Handlers that format the value should allow for null, since nothing
        /// ensures a value after construction.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1810
        {
            get
            {
                return _UF1810;
            }
            set
            {
                OnUF1810Changing(value);
                ReportPropertyChanging("UF1810");
                _UF1810 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1810");
                OnUF1810Changed();
            }
        }
        /// <summary>
        /// Backing field for UF1810; null by default and changed only by the setter above.
        /// </summary>
        private Nullable<global::System.Int64> _UF1810;
        partial void OnUF1810Changing(Nullable<global::System.Int64> value);
        partial void OnUF1810Changed();
        
        /// <summary>
        /// Optional text. Its name string appears in both report calls, so any change to the
        /// property name must update both literals together.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1811
        {
            get
            {
                return _UF1811;
            }
            set
            {
                OnUF1811Changing(value);
                ReportPropertyChanging("UF1811");
                _UF1811 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1811");
                OnUF1811Changed();
            }
        }
        private global::System.String _UF1811;
        partial void OnUF1811Changing(global::System.String value);
        partial void OnUF1811Changed();
        
        /// <summary>
        /// Nullable string column. An exception from a PropertyChanging handler escapes before the
        /// field write, leaving the old text in place.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1812
        {
            get
            {
                return _UF1812;
            }
            set
            {
                OnUF1812Changing(value);
                ReportPropertyChanging("UF1812");
                _UF1812 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1812");
                OnUF1812Changed();
            }
        }
        private global::System.String _UF1812;
        partial void OnUF1812Changing(global::System.String value);
        partial void OnUF1812Changed();
        
        /// <summary>
        /// Optional text. PropertyChanged handlers run after the write, so an exception there
        /// leaves the new text stored but skips OnUF1813Changed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1813
        {
            get
            {
                return _UF1813;
            }
            set
            {
                OnUF1813Changing(value);
                ReportPropertyChanging("UF1813");
                _UF1813 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1813");
                OnUF1813Changed();
            }
        }
        private global::System.String _UF1813;
        partial void OnUF1813Changing(global::System.String value);
        partial void OnUF1813Changed();
        
        /// <summary>
        /// Nullable string. Null and empty are stored as given; code that treats both as no value
        /// has to test with string.IsNullOrEmpty itself.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1814
        {
            get
            {
                return _UF1814;
            }
            set
            {
                OnUF1814Changing(value);
                ReportPropertyChanging("UF1814");
                _UF1814 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1814");
                OnUF1814Changed();
            }
        }
        private global::System.String _UF1814;
        partial void OnUF1814Changing(global::System.String value);
        partial void OnUF1814Changed();
        
        /// <summary>
        /// Optional text column. Each set call is independent, so setting UF1815 inside another
        /// property's hook simply runs this setter fully, nested in the outer one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1815
        {
            get
            {
                return _UF1815;
            }
            set
            {
                OnUF1815Changing(value);
                ReportPropertyChanging("UF1815");
                _UF1815 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1815");
                OnUF1815Changed();
            }
        }
        private global::System.String _UF1815;
        partial void OnUF1815Changing(global::System.String value);
        partial void OnUF1815Changed();
        
        /// <summary>
        /// Nullable string. As with every scalar here, the EdmScalarProperty attribute keeps
        /// EntityKeyProperty false, so this value takes no part in the entity's identity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1816
        {
            get
            {
                return _UF1816;
            }
            set
            {
                OnUF1816Changing(value);
                ReportPropertyChanging("UF1816");
                _UF1816 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1816");
                OnUF1816Changed();
            }
        }
        private global::System.String _UF1816;
        partial void OnUF1816Changing(global::System.String value);
        partial void OnUF1816Changed();
        
        /// <summary>
        /// Optional text. The setter returns no indication of change; callers that need one must
        /// compare before assigning.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1817
        {
            get
            {
                return _UF1817;
            }
            set
            {
                OnUF1817Changing(value);
                ReportPropertyChanging("UF1817");
                _UF1817 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1817");
                OnUF1817Changed();
            }
        }
        private global::System.String _UF1817;
        partial void OnUF1817Changing(global::System.String value);
        partial void OnUF1817Changed();
        
        /// <summary>
        /// Nullable date-time. A date assigned twice with the same value still yields two report
        /// pairs, matching the other non-key setters.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1818
        {
            get
            {
                return _UF1818;
            }
            set
            {
                OnUF1818Changing(value);
                ReportPropertyChanging("UF1818");
                _UF1818 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1818");
                OnUF1818Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1818;
        partial void OnUF1818Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1818Changed();
        
        /// <summary>
        /// Nullable string. SetValidValue returns the reference it was given, which is then stored,
        /// so the stored string and the argument are the same instance.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1819
        {
            get
            {
                return _UF1819;
            }
            set
            {
                OnUF1819Changing(value);
                ReportPropertyChanging("UF1819");
                _UF1819 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1819");
                OnUF1819Changed();
            }
        }
        private global::System.String _UF1819;
        partial void OnUF1819Changing(global::System.String value);
        partial void OnUF1819Changed();
        
        /// <summary>
        /// Optional text column; reads before any assignment return null for objects created
        /// through the factory or the constructor.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1820
        {
            get
            {
                return _UF1820;
            }
            set
            {
                OnUF1820Changing(value);
                ReportPropertyChanging("UF1820");
                _UF1820 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1820");
                OnUF1820Changed();
            }
        }
        private global::System.String _UF1820;
        partial void OnUF1820Changing(global::System.String value);
        partial void OnUF1820Changed();
        
        /// <summary>
        /// Nullable DateTime. Arithmetic such as UF1821 + TimeSpan yields null while the property
        /// is null, so code chaining date math has to handle that.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1821
        {
            get
            {
                return _UF1821;
            }
            set
            {
                OnUF1821Changing(value);
                ReportPropertyChanging("UF1821");
                _UF1821 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1821");
                OnUF1821Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1821;
        partial void OnUF1821Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1821Changed();
        
        /// <summary>
        /// Optional text. Hook declarations with no implementation mean the setter's only side
        /// effects are the two base-class reports and the field write.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1822
        {
            get
            {
                return _UF1822;
            }
            set
            {
                OnUF1822Changing(value);
                ReportPropertyChanging("UF1822");
                _UF1822 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1822");
                OnUF1822Changed();
            }
        }
        private global::System.String _UF1822;
        partial void OnUF1822Changing(global::System.String value);
        partial void OnUF1822Changed();
        
        /// <summary>
        /// Nullable string. Assigning from another UFLog_2's UF1823 copies only the reference;
        /// since strings are immutable, the two objects stay independent.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1823
        {
            get
            {
                return _UF1823;
            }
            set
            {
                OnUF1823Changing(value);
                ReportPropertyChanging("UF1823");
                _UF1823 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1823");
                OnUF1823Changed();
            }
        }
        private global::System.String _UF1823;
        partial void OnUF1823Changing(global::System.String value);
        partial void OnUF1823Changed();
        
        /// <summary>
        /// Optional text column. Both reports use the same literal, so the tracker sees one
        /// property changing, never a mismatch between start and end.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1824
        {
            get
            {
                return _UF1824;
            }
            set
            {
                OnUF1824Changing(value);
                ReportPropertyChanging("UF1824");
                _UF1824 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1824");
                OnUF1824Changed();
            }
        }
        private global::System.String _UF1824;
        partial void OnUF1824Changing(global::System.String value);
        partial void OnUF1824Changed();
        
        /// <summary>
        /// Nullable string. The order of statements means the Changing hook can veto, while the
        /// Changed hook can only react after the fact.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1825
        {
            get
            {
                return _UF1825;
            }
            set
            {
                OnUF1825Changing(value);
                ReportPropertyChanging("UF1825");
                _UF1825 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1825");
                OnUF1825Changed();
            }
        }
        private global::System.String _UF1825;
        partial void OnUF1825Changing(global::System.String value);
        partial void OnUF1825Changed();
        
        /// <summary>
        /// Nullable Int64. Values beyond Int32 range, like 10,000,000,000, fit here without
        /// overflow, unlike in the Int32? members of this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1826
        {
            get
            {
                return _UF1826;
            }
            set
            {
                OnUF1826Changing(value);
                ReportPropertyChanging("UF1826");
                _UF1826 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1826");
                OnUF1826Changed();
            }
        }
        /// <summary>
        /// Starts as null; an explicit assignment of null later returns the property to this same
        /// state.
        /// </summary>
        private Nullable<global::System.Int64> _UF1826;
        partial void OnUF1826Changing(Nullable<global::System.Int64> value);
        partial void OnUF1826Changed();
        
        /// <summary>
        /// Optional text. The setter raises its reports even on detached objects, so
        /// PropertyChanged listeners fire whether or not a context is tracking the entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1827
        {
            get
            {
                return _UF1827;
            }
            set
            {
                OnUF1827Changing(value);
                ReportPropertyChanging("UF1827");
                _UF1827 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1827");
                OnUF1827Changed();
            }
        }
        private global::System.String _UF1827;
        partial void OnUF1827Changing(global::System.String value);
        partial void OnUF1827Changed();
        
        /// <summary>
        /// Nullable Int64. Null passes through SetValidValue untouched, so clearing it needs no
        /// special call.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1828
        {
            get
            {
                return _UF1828;
            }
            set
            {
                OnUF1828Changing(value);
                ReportPropertyChanging("UF1828");
                _UF1828 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1828");
                OnUF1828Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1828;
        partial void OnUF1828Changing(Nullable<global::System.Int64> value);
        partial void OnUF1828Changed();
        
        /// <summary>
        /// Nullable Int64, stored exactly as given; for example 123456789012 is read back as
        /// 123456789012.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1829
        {
            get
            {
                return _UF1829;
            }
            set
            {
                OnUF1829Changing(value);
                ReportPropertyChanging("UF1829");
                _UF1829 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1829");
                OnUF1829Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1829;
        partial void OnUF1829Changing(Nullable<global::System.Int64> value);
        partial void OnUF1829Changed();
        
        /// <summary>
        /// Nullable date-time. The hook parameter is Nullable&lt;DateTime&gt;, so a hook has to
        /// branch on HasValue before using the date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1830
        {
            get
            {
                return _UF1830;
            }
            set
            {
                OnUF1830Changing(value);
                ReportPropertyChanging("UF1830");
                _UF1830 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1830");
                OnUF1830Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1830;
        partial void OnUF1830Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1830Changed();
        
        /// <summary>
        /// Nullable Int32. An int? with a value such as -5 is stored as -5; the setter places no
        /// sign or range rule on it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1831
        {
            get
            {
                return _UF1831;
            }
            set
            {
                OnUF1831Changing(value);
                ReportPropertyChanging("UF1831");
                _UF1831 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1831");
                OnUF1831Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1831;
        partial void OnUF1831Changing(Nullable<global::System.Int32> value);
        partial void OnUF1831Changed();
        
        /// <summary>
        /// Optional text column. The property's getter and setter touch no other member, so
        /// changing UF1832 affects no other property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1832
        {
            get
            {
                return _UF1832;
            }
            set
            {
                OnUF1832Changing(value);
                ReportPropertyChanging("UF1832");
                _UF1832 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1832");
                OnUF1832Changed();
            }
        }
        private global::System.String _UF1832;
        partial void OnUF1832Changing(global::System.String value);
        partial void OnUF1832Changed();
        
        /// <summary>
        /// Nullable string. Every assignment, even of identical text, yields a PropertyChanged
        /// event, which can cause redundant UI refreshes in bound views.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1834
        {
            get
            {
                return _UF1834;
            }
            set
            {
                OnUF1834Changing(value);
                ReportPropertyChanging("UF1834");
                _UF1834 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1834");
                OnUF1834Changed();
            }
        }
        private global::System.String _UF1834;
        partial void OnUF1834Changing(global::System.String value);
        partial void OnUF1834Changed();
        
        /// <summary>
        /// Nullable DateTime. Assigning DateTime.Now stores the current local time, and reading it
        /// back returns that same value with its Kind unchanged by this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1835
        {
            get
            {
                return _UF1835;
            }
            set
            {
                OnUF1835Changing(value);
                ReportPropertyChanging("UF1835");
                _UF1835 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1835");
                OnUF1835Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1835;
        partial void OnUF1835Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1835Changed();
        
        /// <summary>
        /// Nullable date-time. Like UF1835, it accepts null to clear and any DateTime value to set,
        /// with no comparison beforehand.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1836
        {
            get
            {
                return _UF1836;
            }
            set
            {
                OnUF1836Changing(value);
                ReportPropertyChanging("UF1836");
                _UF1836 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1836");
                OnUF1836Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1836;
        partial void OnUF1836Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1836Changed();
        
        /// <summary>
        /// Nullable Int32. A cast from a double, such as (int)3.9, truncates to 3 before
        /// assignment, so callers lose the fraction before the setter runs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1837
        {
            get
            {
                return _UF1837;
            }
            set
            {
                OnUF1837Changing(value);
                ReportPropertyChanging("UF1837");
                _UF1837 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1837");
                OnUF1837Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1837;
        partial void OnUF1837Changing(Nullable<global::System.Int32> value);
        partial void OnUF1837Changed();
        
        /// <summary>
        /// Optional text. The Changing hook's parameter is the new string, so a hook checking its
        /// length must first rule out null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1838
        {
            get
            {
                return _UF1838;
            }
            set
            {
                OnUF1838Changing(value);
                ReportPropertyChanging("UF1838");
                _UF1838 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1838");
                OnUF1838Changed();
            }
        }
        private global::System.String _UF1838;
        partial void OnUF1838Changing(global::System.String value);
        partial void OnUF1838Changed();
        
        /// <summary>
        /// Nullable string column with the standard sequence; any implemented hook runs on every
        /// assignment, not only on real changes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1839
        {
            get
            {
                return _UF1839;
            }
            set
            {
                OnUF1839Changing(value);
                ReportPropertyChanging("UF1839");
                _UF1839 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1839");
                OnUF1839Changed();
            }
        }
        private global::System.String _UF1839;
        partial void OnUF1839Changing(global::System.String value);
        partial void OnUF1839Changed();
        
        /// <summary>
        /// Nullable Int64. Assigning a ulong needs an explicit cast, and values above long.MaxValue
        /// wrap negative in an unchecked context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1840
        {
            get
            {
                return _UF1840;
            }
            set
            {
                OnUF1840Changing(value);
                ReportPropertyChanging("UF1840");
                _UF1840 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1840");
                OnUF1840Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1840;
        partial void OnUF1840Changing(Nullable<global::System.Int64> value);
        partial void OnUF1840Changed();
        
        /// <summary>
        /// Nullable Int64. Reads return long?, so callers doing arithmetic need .Value or
        /// GetValueOrDefault, and .Value throws while the property is null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1841
        {
            get
            {
                return _UF1841;
            }
            set
            {
                OnUF1841Changing(value);
                ReportPropertyChanging("UF1841");
                _UF1841 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1841");
                OnUF1841Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1841;
        partial void OnUF1841Changing(Nullable<global::System.Int64> value);
        partial void OnUF1841Changed();
        
        /// <summary>
        /// Optional text. The property is public, so any code holding the object can change it, and
        /// each such change goes through the reports.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1843
        {
            get
            {
                return _UF1843;
            }
            set
            {
                OnUF1843Changing(value);
                ReportPropertyChanging("UF1843");
                _UF1843 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1843");
                OnUF1843Changed();
            }
        }
        private global::System.String _UF1843;
        partial void OnUF1843Changing(global::System.String value);
        partial void OnUF1843Changed();
        
        /// <summary>
        /// Nullable string. Because the model marks it nullable, saving an object with UF1844 null
        /// is expected rather than a constraint failure.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1844
        {
            get
            {
                return _UF1844;
            }
            set
            {
                OnUF1844Changing(value);
                ReportPropertyChanging("UF1844");
                _UF1844 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1844");
                OnUF1844Changed();
            }
        }
        private global::System.String _UF1844;
        partial void OnUF1844Changing(global::System.String value);
        partial void OnUF1844Changed();
        
        /// <summary>
        /// Optional text column. The setter does not normalise line endings or Unicode forms; the
        /// string is stored exactly as supplied.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1849
        {
            get
            {
                return _UF1849;
            }
            set
            {
                OnUF1849Changing(value);
                ReportPropertyChanging("UF1849");
                _UF1849 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1849");
                OnUF1849Changed();
            }
        }
        private global::System.String _UF1849;
        partial void OnUF1849Changing(global::System.String value);
        partial void OnUF1849Changed();
        
        /// <summary>
        /// Nullable string. With no equality check, two-way data binding that writes back the
        /// unchanged text still triggers a report pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1850
        {
            get
            {
                return _UF1850;
            }
            set
            {
                OnUF1850Changing(value);
                ReportPropertyChanging("UF1850");
                _UF1850 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1850");
                OnUF1850Changed();
            }
        }
        private global::System.String _UF1850;
        partial void OnUF1850Changing(global::System.String value);
        partial void OnUF1850Changed();
        
        /// <summary>
        /// Optional text. A hook implementation for this column would receive the raw argument
        /// before SetValidValue runs, so it sees the value prior to validation.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1854
        {
            get
            {
                return _UF1854;
            }
            set
            {
                OnUF1854Changing(value);
                ReportPropertyChanging("UF1854");
                _UF1854 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1854");
                OnUF1854Changed();
            }
        }
        private global::System.String _UF1854;
        partial void OnUF1854Changing(global::System.String value);
        partial void OnUF1854Changed();
        
        /// <summary>
        /// Nullable string. The partial hook declarations right after the field fix the names
        /// OnUF1855Changing and OnUF1855Changed that implementations must use.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1855
        {
            get
            {
                return _UF1855;
            }
            set
            {
                OnUF1855Changing(value);
                ReportPropertyChanging("UF1855");
                _UF1855 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1855");
                OnUF1855Changed();
            }
        }
        private global::System.String _UF1855;
        partial void OnUF1855Changing(global::System.String value);
        partial void OnUF1855Changed();
        
        /// <summary>
        /// Optional text column. Null is a legal stored state and the default; the setter never
        /// substitutes another value for it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1856
        {
            get
            {
                return _UF1856;
            }
            set
            {
                OnUF1856Changing(value);
                ReportPropertyChanging("UF1856");
                _UF1856 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1856");
                OnUF1856Changed();
            }
        }
        private global::System.String _UF1856;
        partial void OnUF1856Changing(global::System.String value);
        partial void OnUF1856Changed();
        
        /// <summary>
        /// Nullable string. Reading it inside a PropertyChanged handler for "UF1857" returns the
        /// new text, since the field is already written by then.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1857
        {
            get
            {
                return _UF1857;
            }
            set
            {
                OnUF1857Changing(value);
                ReportPropertyChanging("UF1857");
                _UF1857 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1857");
                OnUF1857Changed();
            }
        }
        private global::System.String _UF1857;
        partial void OnUF1857Changing(global::System.String value);
        partial void OnUF1857Changed();
        
        /// <summary>
        /// Optional text. The property has the same attributes as its string neighbours, so it is
        /// both model-mapped and contract-serialized.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1860
        {
            get
            {
                return _UF1860;
            }
            set
            {
                OnUF1860Changing(value);
                ReportPropertyChanging("UF1860");
                _UF1860 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1860");
                OnUF1860Changed();
            }
        }
        private global::System.String _UF1860;
        partial void OnUF1860Changing(global::System.String value);
        partial void OnUF1860Changed();
        
        /// <summary>
        /// Nullable string column. An exception from SetValidValue would leave the Changing report
        /// without its matching Changed report, but with true as the flag no string triggers one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1861
        {
            get
            {
                return _UF1861;
            }
            set
            {
                OnUF1861Changing(value);
                ReportPropertyChanging("UF1861");
                _UF1861 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1861");
                OnUF1861Changed();
            }
        }
        private global::System.String _UF1861;
        partial void OnUF1861Changing(global::System.String value);
        partial void OnUF1861Changed();
        
        /// <summary>
        /// Optional text. As the last string member here, it follows the same rules as all the
        /// others: null allowed, no trimming, reports on every set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1867
        {
            get
            {
                return _UF1867;
            }
            set
            {
                OnUF1867Changing(value);
                ReportPropertyChanging("UF1867");
                _UF1867 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1867");
                OnUF1867Changed();
            }
        }
        private global::System.String _UF1867;
        partial void OnUF1867Changing(global::System.String value);
        partial void OnUF1867Changed();
        
        /// <summary>
        /// Nullable Int64. Parsing text with long.Parse before assignment throws on bad input
        /// outside this setter, so the property never sees unparsable values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1914
        {
            get
            {
                return _UF1914;
            }
            set
            {
                OnUF1914Changing(value);
                ReportPropertyChanging("UF1914");
                _UF1914 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1914");
                OnUF1914Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1914;
        partial void OnUF1914Changing(Nullable<global::System.Int64> value);
        partial void OnUF1914Changed();
        
        /// <summary>
        /// Nullable Int64. Like UF1914, its value range is the full Int64 range, and null marks an
        /// absent value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1915
        {
            get
            {
                return _UF1915;
            }
            set
            {
                OnUF1915Changing(value);
                ReportPropertyChanging("UF1915");
                _UF1915 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1915");
                OnUF1915Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1915;
        partial void OnUF1915Changing(Nullable<global::System.Int64> value);
        partial void OnUF1915Changed();
        
        /// <summary>
        /// Nullable DateTime. A date and a null are both valid, and setting either always produces
        /// a report pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1919
        {
            get
            {
                return _UF1919;
            }
            set
            {
                OnUF1919Changing(value);
                ReportPropertyChanging("UF1919");
                _UF1919 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1919");
                OnUF1919Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1919;
        partial void OnUF1919Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1919Changed();
        
        /// <summary>
        /// Nullable 64-bit integer. Assigning UF1923 = UF1914 copies the value, so later changes to
        /// UF1914 do not alter UF1923.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1923
        {
            get
            {
                return _UF1923;
            }
            set
            {
                OnUF1923Changing(value);
                ReportPropertyChanging("UF1923");
                _UF1923 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1923");
                OnUF1923Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1923;
        partial void OnUF1923Changing(Nullable<global::System.Int64> value);
        partial void OnUF1923Changed();
        
        /// <summary>
        /// Nullable date-time. The Changed hook sees the stored date, so code there that reads
        /// UF1924.Value is safe only when a non-null date was assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1924
        {
            get
            {
                return _UF1924;
            }
            set
            {
                OnUF1924Changing(value);
                ReportPropertyChanging("UF1924");
                _UF1924 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1924");
                OnUF1924Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1924;
        partial void OnUF1924Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1924Changed();
        
        /// <summary>
        /// Nullable Int64. The sequence hook, report, write, report, hook matches every other
        /// scalar except LogID, which alone guards with an equality test.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1929
        {
            get
            {
                return _UF1929;
            }
            set
            {
                OnUF1929Changing(value);
                ReportPropertyChanging("UF1929");
                _UF1929 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1929");
                OnUF1929Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1929;
        partial void OnUF1929Changing(Nullable<global::System.Int64> value);
        partial void OnUF1929Changed();
        
        /// <summary>
        /// Nullable Int64. A stored value such as 0 is distinct from null; HasValue tells them
        /// apart.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1934
        {
            get
            {
                return _UF1934;
            }
            set
            {
                OnUF1934Changing(value);
                ReportPropertyChanging("UF1934");
                _UF1934 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1934");
                OnUF1934Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1934;
        partial void OnUF1934Changing(Nullable<global::System.Int64> value);
        partial void OnUF1934Changed();
        
        /// <summary>
        /// Nullable date-time. Null clears it, and the tracker receives the same report pair as for
        /// a real date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1935
        {
            get
            {
                return _UF1935;
            }
            set
            {
                OnUF1935Changing(value);
                ReportPropertyChanging("UF1935");
                _UF1935 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1935");
                OnUF1935Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1935;
        partial void OnUF1935Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1935Changed();
        
        /// <summary>
        /// Nullable Int32. An int such as 100 is stored as 100, and converting it to long for
        /// comparison with the Int64 members is implicit.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1936
        {
            get
            {
                return _UF1936;
            }
            set
            {
                OnUF1936Changing(value);
                ReportPropertyChanging("UF1936");
                _UF1936 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1936");
                OnUF1936Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1936;
        partial void OnUF1936Changing(Nullable<global::System.Int32> value);
        partial void OnUF1936Changed();
        
        /// <summary>
        /// Nullable Int64, stored unchanged by SetValidValue, so no rounding or clamping takes
        /// place here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1951
        {
            get
            {
                return _UF1951;
            }
            set
            {
                OnUF1951Changing(value);
                ReportPropertyChanging("UF1951");
                _UF1951 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1951");
                OnUF1951Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1951;
        partial void OnUF1951Changing(Nullable<global::System.Int64> value);
        partial void OnUF1951Changed();
        
        /// <summary>
        /// Nullable DateTime. Code comparing it with another DateTime? gets false for any
        /// comparison while either side is null, and true for == only when both are null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1952
        {
            get
            {
                return _UF1952;
            }
            set
            {
                OnUF1952Changing(value);
                ReportPropertyChanging("UF1952");
                _UF1952 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1952");
                OnUF1952Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1952;
        partial void OnUF1952Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1952Changed();
        
        /// <summary>
        /// Nullable Int32. Assigning null after a value, for example 5 then null, leaves HasValue
        /// false and sends a second report pair.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1953
        {
            get
            {
                return _UF1953;
            }
            set
            {
                OnUF1953Changing(value);
                ReportPropertyChanging("UF1953");
                _UF1953 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1953");
                OnUF1953Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1953;
        partial void OnUF1953Changing(Nullable<global::System.Int32> value);
        partial void OnUF1953Changed();
        
        /// <summary>
        /// Nullable Int64. As with the other long members, an int argument converts implicitly and
        /// a larger integer type needs an explicit cast.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1958
        {
            get
            {
                return _UF1958;
            }
            set
            {
                OnUF1958Changing(value);
                ReportPropertyChanging("UF1958");
                _UF1958 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1958");
                OnUF1958Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1958;
        partial void OnUF1958Changing(Nullable<global::System.Int64> value);
        partial void OnUF1958Changed();
        
        /// <summary>
        /// Nullable date-time. The value is stored as a struct copy, so later changes to the
        /// caller's DateTime variable leave the property as it was.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1959
        {
            get
            {
                return _UF1959;
            }
            set
            {
                OnUF1959Changing(value);
                ReportPropertyChanging("UF1959");
                _UF1959 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1959");
                OnUF1959Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1959;
        partial void OnUF1959Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1959Changed();
        
        /// <summary>
        /// Nullable Int32 with the standard 32-bit range; assigning int.MinValue, -2,147,483,648,
        /// is accepted unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1960
        {
            get
            {
                return _UF1960;
            }
            set
            {
                OnUF1960Changing(value);
                ReportPropertyChanging("UF1960");
                _UF1960 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1960");
                OnUF1960Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1960;
        partial void OnUF1960Changing(Nullable<global::System.Int32> value);
        partial void OnUF1960Changed();
        
        /// <summary>
        /// Nullable DateTime. Neither hook nor report validates the date, so any DateTime the type
        /// can represent is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1963
        {
            get
            {
                return _UF1963;
            }
            set
            {
                OnUF1963Changing(value);
                ReportPropertyChanging("UF1963");
                _UF1963 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1963");
                OnUF1963Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1963;
        partial void OnUF1963Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1963Changed();
        
        /// <summary>
        /// Nullable Int32. The Changing hook parameter is int?, so implementations have to handle
        /// null before comparing it with a number.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1964
        {
            get
            {
                return _UF1964;
            }
            set
            {
                OnUF1964Changing(value);
                ReportPropertyChanging("UF1964");
                _UF1964 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1964");
                OnUF1964Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1964;
        partial void OnUF1964Changing(Nullable<global::System.Int32> value);
        partial void OnUF1964Changed();
        
        /// <summary>
        /// Nullable Int64. Both report calls use the literal "UF1982", which must match this
        /// property name for the tracker to find the member.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1982
        {
            get
            {
                return _UF1982;
            }
            set
            {
                OnUF1982Changing(value);
                ReportPropertyChanging("UF1982");
                _UF1982 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1982");
                OnUF1982Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1982;
        partial void OnUF1982Changing(Nullable<global::System.Int64> value);
        partial void OnUF1982Changed();
        
        /// <summary>
        /// Nullable Int32. Zero, negatives and null are all stored as given; the setter applies no
        /// rule beyond the type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1983
        {
            get
            {
                return _UF1983;
            }
            set
            {
                OnUF1983Changing(value);
                ReportPropertyChanging("UF1983");
                _UF1983 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1983");
                OnUF1983Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1983;
        partial void OnUF1983Changing(Nullable<global::System.Int32> value);
        partial void OnUF1983Changed();
        
        /// <summary>
        /// Last scalar member, a nullable Int32. It follows the same unguarded order as the other
        /// optional columns, so even a repeated assignment runs every hook and report.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1991
        {
            get
            {
                return _UF1991;
            }
            set
            {
                OnUF1991Changing(value);
                ReportPropertyChanging("UF1991");
                _UF1991 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1991");
                OnUF1991Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1991;
        partial void OnUF1991Changing(Nullable<global::System.Int32> value);
        partial void OnUF1991Changed();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers from walking into the related
        /// Log, while DataMember keeps it in the data contract. There, IsReference=true on the
        /// class lets shared or cyclic references be written once rather than repeated.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_2__LogID__6756BBA3", "Log")]
        public Log Log
        {
            get
            {
                // Looks up the reference end named "Log" of the named association through the
                // relationship manager and returns its Value. That Value is null when no Log is
                // related to this object and none has been loaded into the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "Log").Value;
            }
            // Setting Value relates this object to the given Log, or removes the relationship when
            // given null. The association name must match, character for character, the one in the
            // getter and in LogReference, or the lookup fails.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "Log").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides LogReference from property grids and designers, while
        /// DataMemberAttribute keeps the reference object in the data contract so it survives
        /// serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Log> LogReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value. Callers get members
                // such as Load, IsLoaded and EntityKey without the Log object having to be
                // present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "Log");
            }
            set
            {
                // Because of the null check, assigning null does nothing instead of clearing the
                // relationship. A non-null reference, such as one produced by deserialization, is
                // handed to InitializeRelatedReference and becomes this object's reference for the
                // "Log" end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "Log", value);
                }
            }
        }

        #endregion
    }
}
