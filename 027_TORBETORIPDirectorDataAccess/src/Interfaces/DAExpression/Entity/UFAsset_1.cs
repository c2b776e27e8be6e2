/*
 * Defines an Entity Framework entity class, derived from EntityObject. Each instance carries one
 * row keyed by the integer AssetID, a long run of optional text, 64-bit integer, 32-bit integer
 * and date-time values, and a link to a related Asset entity. A caller creates an instance through
 * CreateUFAsset_1, which sets only the key, and then fills in the other properties. Every scalar
 * setter runs the same three steps: ReportPropertyChanging, assignment through
 * StructuralObject.SetValidValue, then ReportPropertyChanged, so the EntityObject base can inform
 * the change tracker and raise property-change events around the store. The Asset and
 * AssetReference properties both go through the EntityReference<Asset> that the
 * RelationshipManager keeps under one relationship name and role, so a change made through one is
 * visible through the other.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// The EdmEntityType attribute binds this class to the conceptual type UFAsset_1 in the
    /// TORBETOR.IPDirector.DataAccess.DAExpression namespace, so the class and its property names
    /// must keep matching that model for queries and materialization to work. DataContract with
    /// IsReference=true makes DataContractSerializer write references to objects it has already
    /// written instead of copying them, so a graph that reaches the same object twice serializes it
    /// once. Serializable additionally allows binary serialization.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFAsset_1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFAsset_1 : EntityObject
    {
        /// <summary>
        /// Builds a new instance with only the key filled in; every other field stays at its
        /// default, which is null for the nullable ones. For example, CreateUFAsset_1(42)
        /// constructs the object with _AssetID at 0, the AssetID setter sees 0 != 42, raises the
        /// change notifications and stores 42. With CreateUFAsset_1(0) the setter's guard finds the
        /// values equal, so no notification fires and the key simply stays 0.
        /// </summary>
        public static UFAsset_1 CreateUFAsset_1(int assetID)
        {
            UFAsset_1 uFAsset_1 = new UFAsset_1();
            // Goes through the property instead of the field, so the key passes through the same
            // validation and change-notification path as any later assignment.
            uFAsset_1.AssetID = assetID;
            return uFAsset_1;
        }
        /// <summary>
        /// Backs the entity key. It is a plain int, so a freshly constructed instance holds 0 until
        /// a value is assigned.
        /// </summary>
        private int _AssetID;
        /// <summary>
        /// EntityKeyProperty=true marks AssetID as the member that identifies this entity to the
        /// object context. IsNullable=false matches the int type, which cannot hold null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AssetID
        {
            get
            {
                // Returns the stored key directly, with no lookup or side effect.
                return _AssetID;
            }
            set
            {
                // Unlike the other scalar setters, this one skips the whole notification sequence
                // when the new key equals the stored one. Re-assigning the current key, such as 42
                // over 42, therefore never reaches the change tracker or any event subscriber.
                if (_AssetID != value)
                {
                    // The changing notice is raised before the field is overwritten, so whoever
                    // handles it can still read the old key.
                    ReportPropertyChanging("AssetID");
                    // For a plain int, SetValidValue hands the value back unchanged; a value type
                    // has no null case to reject.
                    _AssetID = StructuralObject.SetValidValue(value);
                    // Raised after the store, so a PropertyChanged handler that reads AssetID sees
                    // the new key.
                    ReportPropertyChanged("AssetID");
                }
            }
        }

        /// <summary>
        /// Holds optional text. It starts as null, and null stays a legal stored value because the
        /// property is declared nullable.
        /// </summary>
        private string _UF1588;
        /// <summary>
        /// IsNullable=true tells the model metadata that this scalar may be null. This agrees with
        /// the string type and with the true passed to SetValidValue in the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1588
        {
            get
            {
                return _UF1588;
            }
            // No equality check guards this setter, so assigning the same text twice, say "a" and
            // then "a", raises PropertyChanging and PropertyChanged both times.
            set
            {
                ReportPropertyChanging("UF1588");
                // The second argument, true, is the nullability flag. With it, SetValidValue
                // returns null unchanged instead of rejecting it, so UF1588 = null clears the
                // value.
                _UF1588 = StructuralObject.SetValidValue(value, true);
                // PropertyChanged is raised only after the field holds the new value, so handlers
                // that read UF1588 see the updated text.
                ReportPropertyChanged("UF1588");
            }
        }

        /// <summary>
        /// An empty string assigned to UF1595 is kept as empty, distinct from null, because
        /// SetValidValue with the nullable flag returns non-null text unchanged.
        /// </summary>
        private string _UF1595;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1595
        {
            get
            {
                return _UF1595;
            }
            set
            {
                // If a PropertyChanging handler throws here, the exception leaves the setter
                // before the assignment, so _UF1595 keeps its old value.
                ReportPropertyChanging("UF1595");
                _UF1595 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1595");
            }
        }

        /// <summary>
        /// Accepts text of any length. The setter checks only for null, and with the nullable flag
        /// set even that check passes.
        /// </summary>
        private string _UF1596;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1596
        {
            get
            {
                return _UF1596;
            }
            set
            {
                ReportPropertyChanging("UF1596");
                // Leading and trailing spaces in the assigned text reach the field as given;
                // nothing in this setter trims or normalizes the string.
                _UF1596 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1596");
            }
        }

        /// <summary>
        /// Included in DataContract serialization through the DataMember attribute on its property;
        /// a null value is written as null.
        /// </summary>
        private string _UF1597;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1597
        {
            get
            {
                return _UF1597;
            }
            set
            {
                // The notification name must match the property name exactly, "UF1597", so that
                // listeners and the change tracker attribute the change to the right member.
                ReportPropertyChanging("UF1597");
                _UF1597 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1597");
            }
        }

        /// <summary>
        /// Read back by the getter directly, so reading UF1601 has no side effects and raises no
        /// events.
        /// </summary>
        private string _UF1601;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1601
        {
            get
            {
                return _UF1601;
            }
            set
            {
                // Writing the same text again, such as "x" over "x", still sends PropertyChanging
                // and PropertyChanged, because this setter has no equality guard.
                ReportPropertyChanging("UF1601");
                _UF1601 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1601");
            }
        }

        /// <summary>
        /// Null after CreateUFAsset_1, because that factory sets only the key and leaves the other
        /// fields at their defaults.
        /// </summary>
        private string _UF1602;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1602
        {
            get
            {
                return _UF1602;
            }
            set
            {
                ReportPropertyChanging("UF1602");
                // The changed notice follows the write, so a PropertyChanged handler reading
                // UF1602 sees the new value, while a PropertyChanging handler would still see the
                // old one.
                _UF1602 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1602");
            }
        }

        /// <summary>
        /// Holds optional text declared IsNullable=true in the model metadata, which matches the
        /// flag passed to SetValidValue.
        /// </summary>
        private string _UF1603;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1603
        {
            get
            {
                return _UF1603;
            }
            set
            {
                ReportPropertyChanging("UF1603");
                // If ReportPropertyChanged throws, the field has already been overwritten, so
                // _UF1603 keeps the new text even though the call fails.
                _UF1603 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1603");
            }
        }

        /// <summary>
        /// Assigning null clears this value; with the nullable flag set, SetValidValue returns the
        /// null as is instead of raising a constraint error.
        /// </summary>
        private string _UF1607;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1607
        {
            get
            {
                return _UF1607;
            }
            set
            {
                ReportPropertyChanging("UF1607");
                _UF1607 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1607");
            }
        }

        /// <summary>
        /// Keeps the reference the caller passes in. Strings are immutable, so nothing done
        /// elsewhere to that text can alter what is stored.
        /// </summary>
        private string _UF1608;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1608
        {
            get
            {
                // Returns exactly what was stored: writing "abc" and then reading UF1608 yields
                // "abc".
                return _UF1608;
            }
            set
            {
                ReportPropertyChanging("UF1608");
                _UF1608 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1608");
            }
        }

        /// <summary>
        /// The property, field, notification strings and model mapping share the name UF1609, so
        /// renaming one of them means changing all of them together.
        /// </summary>
        private string _UF1609;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1609
        {
            get
            {
                return _UF1609;
            }
            set
            {
                ReportPropertyChanging("UF1609");
                _UF1609 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1609");
            }
        }

        /// <summary>
        /// Takes part in change tracking only through the notification calls in its setter; writing
        /// the private field directly from inside the class would bypass them.
        /// </summary>
        private string _UF1613;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1613
        {
            get
            {
                return _UF1613;
            }
            set
            {
                ReportPropertyChanging("UF1613");
                _UF1613 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1613");
            }
        }

        /// <summary>
        /// The setter does not reject empty or whitespace-only text, so "" and "   " are stored as
        /// given.
        /// </summary>
        private string _UF1614;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1614
        {
            get
            {
                return _UF1614;
            }
            set
            {
                // Both notifications fire even when the entity is not attached to any context, so
                // PropertyChanging and PropertyChanged subscribers hear about the change either
                // way.
                ReportPropertyChanging("UF1614");
                _UF1614 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1614");
            }
        }

        /// <summary>
        /// Starts as null and stays null until UF1615 is assigned; reading it on a new instance
        /// returns null, not an empty string.
        /// </summary>
        private string _UF1615;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1615
        {
            get
            {
                return _UF1615;
            }
            set
            {
                ReportPropertyChanging("UF1615");
                // Setting UF1615 to null after "abc" raises PropertyChanging, stores null and then
                // raises PropertyChanged, the same sequence as any non-null value.
                _UF1615 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1615");
            }
        }

        /// <summary>
        /// Another nullable text column in the model; nothing in the class ties its value to any
        /// other property.
        /// </summary>
        private string _UF1619;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1619
        {
            get
            {
                return _UF1619;
            }
            set
            {
                ReportPropertyChanging("UF1619");
                // The order Changing, assign, Changed matters: the change tracker is told before
                // the old value is lost, and listeners are told after the new one is in place.
                _UF1619 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1619");
            }
        }

        /// <summary>
        /// Accepts any string, including text with line breaks or other control characters, since
        /// the setter performs no content checks.
        /// </summary>
        private string _UF1620;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1620
        {
            get
            {
                return _UF1620;
            }
            set
            {
                ReportPropertyChanging("UF1620");
                _UF1620 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1620");
            }
        }

        /// <summary>
        /// Serialized by the DataContract serializer because its property carries DataMember, so
        /// clients receive its current text, null included.
        /// </summary>
        private string _UF1621;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1621
        {
            get
            {
                return _UF1621;
            }
            set
            {
                ReportPropertyChanging("UF1621");
                // Raising PropertyChanged here lets data-bound views refresh UF1621 after it
                // changes.
                _UF1621 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1621");
            }
        }

        /// <summary>
        /// No default other than null is set anywhere in the class, so code reading UF1622 must
        /// handle null.
        /// </summary>
        private string _UF1622;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1622
        {
            get
            {
                return _UF1622;
            }
            set
            {
                ReportPropertyChanging("UF1622");
                // A repeated assignment of equal text produces a second pair of notifications, so
                // listeners cannot assume each event means the value changed.
                _UF1622 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1622");
            }
        }

        /// <summary>
        /// The getter and setter for UF1624 touch only this field, so changing it has no effect on
        /// other properties of the entity.
        /// </summary>
        private string _UF1624;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1624
        {
            get
            {
                return _UF1624;
            }
            set
            {
                ReportPropertyChanging("UF1624");
                _UF1624 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1624");
            }
        }

        /// <summary>
        /// Holds text that SetValidValue passes through with the nullable flag, so there is no case
        /// in which assigning to UF1625 throws a constraint error.
        /// </summary>
        private string _UF1625;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1625
        {
            get
            {
                return _UF1625;
            }
            set
            {
                ReportPropertyChanging("UF1625");
                _UF1625 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1625");
            }
        }

        /// <summary>
        /// Read directly by the getter, so concurrent readers and writers share this one field
        /// without any synchronization in the class.
        /// </summary>
        private string _UF1626;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1626
        {
            get
            {
                return _UF1626;
            }
            set
            {
                ReportPropertyChanging("UF1626");
                _UF1626 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1626");
            }
        }

        /// <summary>
        /// Declared nullable both by its reference type and by IsNullable=true on the attribute, so
        /// a null from the store is materialized without complaint.
        /// </summary>
        private string _UF1627;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1627
        {
            get
            {
                return _UF1627;
            }
            set
            {
                // If the Changing notification throws, for example from a subscriber, the method
                // exits before _UF1627 is written.
                ReportPropertyChanging("UF1627");
                _UF1627 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1627");
            }
        }

        /// <summary>
        /// Empty text and null are different stored values here: "" stays "", and null stays null.
        /// </summary>
        private string _UF1628;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1628
        {
            get
            {
                return _UF1628;
            }
            set
            {
                ReportPropertyChanging("UF1628");
                _UF1628 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1628");
            }
        }

        /// <summary>
        /// Like the other text fields, this has no length bound in the setter; a very long string
        /// is accepted into the object.
        /// </summary>
        private string _UF1629;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1629
        {
            get
            {
                return _UF1629;
            }
            set
            {
                ReportPropertyChanging("UF1629");
                _UF1629 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1629");
            }
        }

        /// <summary>
        /// Defaults to null; CreateUFAsset_1 does not touch it, so a newly created entity sends
        /// null for UF1631 unless it is assigned.
        /// </summary>
        private string _UF1631;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1631
        {
            get
            {
                return _UF1631;
            }
            set
            {
                ReportPropertyChanging("UF1631");
                // With true as the nullable flag, the only input SetValidValue could refuse, null,
                // is allowed, so the returned value always equals the assigned one.
                _UF1631 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1631");
            }
        }

        /// <summary>
        /// The notification name string must stay in step with the property name; a mismatch would
        /// report the change under a different member name.
        /// </summary>
        private string _UF1632;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1632
        {
            get
            {
                return _UF1632;
            }
            set
            {
                ReportPropertyChanging("UF1632");
                _UF1632 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1632");
            }
        }

        /// <summary>
        /// Stores the text reference as assigned, with no copy, trimming or case change.
        /// </summary>
        private string _UF1633;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1633
        {
            get
            {
                return _UF1633;
            }
            set
            {
                ReportPropertyChanging("UF1633");
                _UF1633 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1633");
            }
        }

        /// <summary>
        /// Writing UF1634 on an attached entity informs the change tracker through
        /// ReportPropertyChanging and ReportPropertyChanged, in that order.
        /// </summary>
        private string _UF1634;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1634
        {
            get
            {
                return _UF1634;
            }
            set
            {
                ReportPropertyChanging("UF1634");
                _UF1634 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1634");
            }
        }

        /// <summary>
        /// Held as an independent field; no property in this class derives its value from UF1635 or
        /// updates it.
        /// </summary>
        private string _UF1635;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1635
        {
            get
            {
                return _UF1635;
            }
            set
            {
                ReportPropertyChanging("UF1635");
                _UF1635 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1635");
            }
        }

        /// <summary>
        /// A null written here is reported like any other change: both notifications fire with the
        /// name "UF1636".
        /// </summary>
        private string _UF1636;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1636
        {
            get
            {
                return _UF1636;
            }
            set
            {
                ReportPropertyChanging("UF1636");
                _UF1636 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1636");
            }
        }

        /// <summary>
        /// Exposed through a DataMember-marked property, so its value round-trips through
        /// DataContract serialization with the rest of the entity.
        /// </summary>
        private string _UF1637;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1637
        {
            get
            {
                return _UF1637;
            }
            set
            {
                ReportPropertyChanging("UF1637");
                _UF1637 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1637");
            }
        }

        /// <summary>
        /// Setting "a" then "b" produces two notification pairs; setting "b" again produces a
        /// third, since there is no equality guard.
        /// </summary>
        private string _UF1638;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1638
        {
            get
            {
                return _UF1638;
            }
            set
            {
                ReportPropertyChanging("UF1638");
                _UF1638 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1638");
            }
        }

        /// <summary>
        /// The getter returns the field without conversion, so the type callers see is exactly
        /// string.
        /// </summary>
        private string _UF1639;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1639
        {
            get
            {
                return _UF1639;
            }
            set
            {
                ReportPropertyChanging("UF1639");
                _UF1639 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1639");
            }
        }

        /// <summary>
        /// Nullable text; IsNullable=true on the attribute is what the model uses to know a null
        /// here is valid.
        /// </summary>
        private string _UF1640;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1640
        {
            get
            {
                return _UF1640;
            }
            set
            {
                ReportPropertyChanging("UF1640");
                _UF1640 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1640");
            }
        }

        /// <summary>
        /// Last of a run of text fields; the next property changes type to a nullable 64-bit
        /// integer.
        /// </summary>
        private string _UF1641;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1641
        {
            get
            {
                return _UF1641;
            }
            set
            {
                ReportPropertyChanging("UF1641");
                _UF1641 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1641");
            }
        }

        /// <summary>
        /// A nullable long: null means no value, and any long from long.MinValue to long.MaxValue
        /// can be stored.
        /// </summary>
        private global::System.Nullable<long> _UF1642;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1642
        {
            get
            {
                return _UF1642;
            }
            set
            {
                ReportPropertyChanging("UF1642");
                // The single-argument SetValidValue overload for Nullable<long> takes no
                // nullability flag and returns the value unchanged, so assigning null simply
                // clears UF1642.
                _UF1642 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1642");
            }
        }

        /// <summary>
        /// Text field placed between numeric and date fields; it follows the same nullable-string
        /// rules as the earlier text properties.
        /// </summary>
        private string _UF1643;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1643
        {
            get
            {
                return _UF1643;
            }
            set
            {
                ReportPropertyChanging("UF1643");
                _UF1643 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1643");
            }
        }

        /// <summary>
        /// A nullable DateTime. Null means no value; a non-null value is stored with the DateTime
        /// Kind it was given, since the setter does not convert it.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1644;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1644
        {
            get
            {
                return _UF1644;
            }
            set
            {
                ReportPropertyChanging("UF1644");
                // SetValidValue for Nullable<DateTime> passes the value through without a range
                // check, so DateTime.MinValue is accepted into the object.
                _UF1644 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1644");
            }
        }

        /// <summary>
        /// A nullable int covering int.MinValue to int.MaxValue; a caller holding a long must cast
        /// explicitly, since C# has no implicit long-to-int conversion.
        /// </summary>
        private global::System.Nullable<int> _UF1645;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1645
        {
            get
            {
                return _UF1645;
            }
            set
            {
                ReportPropertyChanging("UF1645");
                // The Nullable<int> overload of SetValidValue returns the value unchanged, so 0
                // and null stay distinct: 0 is stored as 0, null as null.
                _UF1645 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1645");
            }
        }

        /// <summary>
        /// Text field following the numeric group; null and "" are kept apart as with the other
        /// string properties.
        /// </summary>
        private string _UF1646;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1646
        {
            get
            {
                return _UF1646;
            }
            set
            {
                ReportPropertyChanging("UF1646");
                _UF1646 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1646");
            }
        }

        /// <summary>
        /// Another optional text value, stored and returned without any transformation by the
        /// getter or setter.
        /// </summary>
        private string _UF1647;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1647
        {
            get
            {
                return _UF1647;
            }
            set
            {
                ReportPropertyChanging("UF1647");
                _UF1647 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1647");
            }
        }

        /// <summary>
        /// Like UF1642, a nullable long; assigning 5 stores 5 and raises both notifications, and
        /// assigning 5 again raises them once more.
        /// </summary>
        private global::System.Nullable<long> _UF1648;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1648
        {
            get
            {
                return _UF1648;
            }
            set
            {
                ReportPropertyChanging("UF1648");
                _UF1648 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1648");
            }
        }

        /// <summary>
        /// Nullable DateTime; the setter does not compare old and new values, so writing the same
        /// timestamp twice still notifies twice.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1649;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1649
        {
            get
            {
                return _UF1649;
            }
            set
            {
                ReportPropertyChanging("UF1649");
                _UF1649 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1649");
            }
        }

        /// <summary>
        /// Nullable int; UF1650 = null clears the value and reports the change under the name
        /// "UF1650".
        /// </summary>
        private global::System.Nullable<int> _UF1650;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1650
        {
            get
            {
                return _UF1650;
            }
            set
            {
                ReportPropertyChanging("UF1650");
                _UF1650 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1650");
            }
        }

        /// <summary>
        /// Text field starting another run of string properties; it follows the same nullable rules
        /// as the others.
        /// </summary>
        private string _UF1651;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1651
        {
            get
            {
                return _UF1651;
            }
            set
            {
                ReportPropertyChanging("UF1651");
                _UF1651 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1651");
            }
        }

        /// <summary>
        /// Starts null and is reported to listeners whenever it is assigned, whether or not the
        /// text changed.
        /// </summary>
        private string _UF1652;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1652
        {
            get
            {
                return _UF1652;
            }
            set
            {
                ReportPropertyChanging("UF1652");
                _UF1652 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1652");
            }
        }

        /// <summary>
        /// Accepts null through the nullable flag, so no constraint exception can come from
        /// assigning to UF1653.
        /// </summary>
        private string _UF1653;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1653
        {
            get
            {
                return _UF1653;
            }
            set
            {
                ReportPropertyChanging("UF1653");
                _UF1653 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1653");
            }
        }

        /// <summary>
        /// Stores the caller's string unmodified; upper and lower case are preserved as given.
        /// </summary>
        private string _UF1654;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1654
        {
            get
            {
                return _UF1654;
            }
            set
            {
                ReportPropertyChanging("UF1654");
                _UF1654 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1654");
            }
        }

        /// <summary>
        /// Exposed through a property with DataMember, so it appears in DataContract payloads even
        /// when null.
        /// </summary>
        private string _UF1655;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1655
        {
            get
            {
                return _UF1655;
            }
            set
            {
                ReportPropertyChanging("UF1655");
                _UF1655 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1655");
            }
        }

        /// <summary>
        /// Nullable long; long.MaxValue, 9223372036854775807, is stored exactly, because no
        /// arithmetic or conversion is applied.
        /// </summary>
        private global::System.Nullable<long> _UF1656;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1656
        {
            get
            {
                return _UF1656;
            }
            set
            {
                ReportPropertyChanging("UF1656");
                _UF1656 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1656");
            }
        }

        /// <summary>
        /// Nullable DateTime; the getter returns the stored struct, so callers get a copy and
        /// changes to it do not affect the entity.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1657;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1657
        {
            get
            {
                return _UF1657;
            }
            set
            {
                ReportPropertyChanging("UF1657");
                _UF1657 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1657");
            }
        }

        /// <summary>
        /// Nullable int; negative values such as -1 are stored as given, since the setter applies
        /// no range check.
        /// </summary>
        private global::System.Nullable<int> _UF1658;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1658
        {
            get
            {
                return _UF1658;
            }
            set
            {
                ReportPropertyChanging("UF1658");
                _UF1658 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1658");
            }
        }

        /// <summary>
        /// Text field after a numeric and date group; it is independent of those values.
        /// </summary>
        private string _UF1659;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1659
        {
            get
            {
                return _UF1659;
            }
            set
            {
                ReportPropertyChanging("UF1659");
                _UF1659 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1659");
            }
        }

        /// <summary>
        /// Optional text, cleared by assigning null and reported through both notifications either
        /// way.
        /// </summary>
        private string _UF1660;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1660
        {
            get
            {
                return _UF1660;
            }
            set
            {
                ReportPropertyChanging("UF1660");
                _UF1660 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1660");
            }
        }

        /// <summary>
        /// Optional text; the setter's true flag lets null through, so null-clearing is a supported
        /// operation.
        /// </summary>
        private string _UF1661;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1661
        {
            get
            {
                return _UF1661;
            }
            set
            {
                ReportPropertyChanging("UF1661");
                _UF1661 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1661");
            }
        }

        /// <summary>
        /// Nullable long standing alone between text fields; null clears it and any long value is
        /// kept exactly.
        /// </summary>
        private global::System.Nullable<long> _UF1662;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1662
        {
            get
            {
                return _UF1662;
            }
            set
            {
                ReportPropertyChanging("UF1662");
                // Passing through SetValidValue keeps this setter in line with the others, even
                // though the Nullable<long> overload leaves the value unchanged.
                _UF1662 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1662");
            }
        }

        /// <summary>
        /// Text field; reading it before any assignment on a new instance returns null.
        /// </summary>
        private string _UF1663;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1663
        {
            get
            {
                return _UF1663;
            }
            set
            {
                ReportPropertyChanging("UF1663");
                _UF1663 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1663");
            }
        }

        /// <summary>
        /// Optional text; whitespace and empty strings are kept as given.
        /// </summary>
        private string _UF1664;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1664
        {
            get
            {
                return _UF1664;
            }
            set
            {
                ReportPropertyChanging("UF1664");
                _UF1664 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1664");
            }
        }

        /// <summary>
        /// Optional text; a PropertyChanging handler that throws prevents the store, since it runs
        /// first.
        /// </summary>
        private string _UF1665;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1665
        {
            get
            {
                return _UF1665;
            }
            set
            {
                ReportPropertyChanging("UF1665");
                _UF1665 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1665");
            }
        }

        /// <summary>
        /// Optional text; a PropertyChanged handler runs after the field already holds the new
        /// string.
        /// </summary>
        private string _UF1666;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1666
        {
            get
            {
                return _UF1666;
            }
            set
            {
                ReportPropertyChanging("UF1666");
                _UF1666 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1666");
            }
        }

        /// <summary>
        /// Optional text mapped by its property name in the model, so the name UF1667 must not
        /// change without matching the model.
        /// </summary>
        private string _UF1667;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1667
        {
            get
            {
                return _UF1667;
            }
            set
            {
                ReportPropertyChanging("UF1667");
                _UF1667 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1667");
            }
        }

        /// <summary>
        /// Optional text returned directly by the getter with no caching or formatting.
        /// </summary>
        private string _UF1668;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1668
        {
            get
            {
                return _UF1668;
            }
            set
            {
                ReportPropertyChanging("UF1668");
                _UF1668 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1668");
            }
        }

        /// <summary>
        /// Optional text; the setter notifies on every assignment, including same-value ones.
        /// </summary>
        private string _UF1669;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1669
        {
            get
            {
                return _UF1669;
            }
            set
            {
                ReportPropertyChanging("UF1669");
                _UF1669 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1669");
            }
        }

        /// <summary>
        /// Optional text; null is legal both in the field and in the model metadata.
        /// </summary>
        private string _UF1670;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1670
        {
            get
            {
                return _UF1670;
            }
            set
            {
                ReportPropertyChanging("UF1670");
                _UF1670 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1670");
            }
        }

        /// <summary>
        /// Optional text that closes a run of strings before another nullable long.
        /// </summary>
        private string _UF1671;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1671
        {
            get
            {
                return _UF1671;
            }
            set
            {
                ReportPropertyChanging("UF1671");
                _UF1671 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1671");
            }
        }

        /// <summary>
        /// Nullable long; 0 and null are different stored states here, and code reading UF1672 must
        /// check HasValue before using Value.
        /// </summary>
        private global::System.Nullable<long> _UF1672;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1672
        {
            get
            {
                return _UF1672;
            }
            set
            {
                ReportPropertyChanging("UF1672");
                _UF1672 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1672");
            }
        }

        /// <summary>
        /// Text field; its default is null, not an empty string.
        /// </summary>
        private string _UF1673;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1673
        {
            get
            {
                return _UF1673;
            }
            set
            {
                ReportPropertyChanging("UF1673");
                _UF1673 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1673");
            }
        }

        /// <summary>
        /// Text field that the setter stores without any length or content check.
        /// </summary>
        private string _UF1674;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1674
        {
            get
            {
                return _UF1674;
            }
            set
            {
                ReportPropertyChanging("UF1674");
                _UF1674 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1674");
            }
        }

        /// <summary>
        /// Text field; assigning the current value again still triggers both notifications.
        /// </summary>
        private string _UF1675;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1675
        {
            get
            {
                return _UF1675;
            }
            set
            {
                ReportPropertyChanging("UF1675");
                _UF1675 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1675");
            }
        }

        /// <summary>
        /// Text field; a throw from ReportPropertyChanged leaves the new value already stored.
        /// </summary>
        private string _UF1676;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1676
        {
            get
            {
                return _UF1676;
            }
            set
            {
                ReportPropertyChanging("UF1676");
                _UF1676 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1676");
            }
        }

        /// <summary>
        /// Text field serialized through DataMember, so its value reaches DataContract clients.
        /// </summary>
        private string _UF1677;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1677
        {
            get
            {
                return _UF1677;
            }
            set
            {
                ReportPropertyChanging("UF1677");
                _UF1677 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1677");
            }
        }

        /// <summary>
        /// Text field; SetValidValue with true returns the string unchanged, null included.
        /// </summary>
        private string _UF1678;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1678
        {
            get
            {
                return _UF1678;
            }
            set
            {
                ReportPropertyChanging("UF1678");
                _UF1678 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1678");
            }
        }

        /// <summary>
        /// Text field keyed in notifications by the exact string "UF1679".
        /// </summary>
        private string _UF1679;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1679
        {
            get
            {
                return _UF1679;
            }
            set
            {
                ReportPropertyChanging("UF1679");
                _UF1679 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1679");
            }
        }

        /// <summary>
        /// Text field held independently; no other member of the class reads or writes it.
        /// </summary>
        private string _UF1680;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1680
        {
            get
            {
                return _UF1680;
            }
            set
            {
                ReportPropertyChanging("UF1680");
                _UF1680 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1680");
            }
        }

        /// <summary>
        /// Text field; getter and setter are symmetric, so reading UF1681 after writing "z" returns
        /// "z".
        /// </summary>
        private string _UF1681;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1681
        {
            get
            {
                return _UF1681;
            }
            set
            {
                ReportPropertyChanging("UF1681");
                _UF1681 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1681");
            }
        }

        /// <summary>
        /// Text field ending a run of strings before a date and a long.
        /// </summary>
        private string _UF1682;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1682
        {
            get
            {
                return _UF1682;
            }
            set
            {
                ReportPropertyChanging("UF1682");
                _UF1682 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1682");
            }
        }

        /// <summary>
        /// Nullable DateTime; a value carrying a time-of-day is stored with its time intact, since
        /// nothing truncates it.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1683;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1683
        {
            get
            {
                return _UF1683;
            }
            set
            {
                ReportPropertyChanging("UF1683");
                _UF1683 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1683");
            }
        }

        /// <summary>
        /// Nullable long; assigning a negative number such as -10 stores -10 unchanged.
        /// </summary>
        private global::System.Nullable<long> _UF1684;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1684
        {
            get
            {
                return _UF1684;
            }
            set
            {
                ReportPropertyChanging("UF1684");
                _UF1684 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1684");
            }
        }

        /// <summary>
        /// Text field; null and "" remain distinct stored values.
        /// </summary>
        private string _UF1685;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1685
        {
            get
            {
                return _UF1685;
            }
            set
            {
                ReportPropertyChanging("UF1685");
                _UF1685 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1685");
            }
        }

        /// <summary>
        /// Text field; the setter reports the change before and after the write.
        /// </summary>
        private string _UF1686;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1686
        {
            get
            {
                return _UF1686;
            }
            set
            {
                ReportPropertyChanging("UF1686");
                _UF1686 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1686");
            }
        }

        /// <summary>
        /// Text field; no equality guard, so unchanged writes still produce events.
        /// </summary>
        private string _UF1687;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1687
        {
            get
            {
                return _UF1687;
            }
            set
            {
                ReportPropertyChanging("UF1687");
                _UF1687 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1687");
            }
        }

        /// <summary>
        /// Text field placed before a date, long and int; it has no relation to them in this class.
        /// </summary>
        private string _UF1688;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1688
        {
            get
            {
                return _UF1688;
            }
            set
            {
                ReportPropertyChanging("UF1688");
                _UF1688 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1688");
            }
        }

        /// <summary>
        /// Nullable DateTime; null clears it, and a non-null value keeps its Kind as given.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1689;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1689
        {
            get
            {
                return _UF1689;
            }
            set
            {
                ReportPropertyChanging("UF1689");
                _UF1689 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1689");
            }
        }

        /// <summary>
        /// Nullable long; the setter performs no range check beyond what the long type itself
        /// allows.
        /// </summary>
        private global::System.Nullable<long> _UF1690;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1690
        {
            get
            {
                return _UF1690;
            }
            set
            {
                ReportPropertyChanging("UF1690");
                _UF1690 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1690");
            }
        }

        /// <summary>
        /// Nullable int; assigning int.MaxValue, 2147483647, stores it exactly, with no overflow
        /// possible inside the setter.
        /// </summary>
        private global::System.Nullable<int> _UF1691;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1691
        {
            get
            {
                return _UF1691;
            }
            set
            {
                ReportPropertyChanging("UF1691");
                _UF1691 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1691");
            }
        }

        /// <summary>
        /// Text field; starts null on a new instance.
        /// </summary>
        private string _UF1692;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1692
        {
            get
            {
                return _UF1692;
            }
            set
            {
                ReportPropertyChanging("UF1692");
                _UF1692 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1692");
            }
        }

        /// <summary>
        /// Text field; stored and returned without transformation.
        /// </summary>
        private string _UF1693;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1693
        {
            get
            {
                return _UF1693;
            }
            set
            {
                ReportPropertyChanging("UF1693");
                _UF1693 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1693");
            }
        }

        /// <summary>
        /// Text field; null clears it through the nullable flag.
        /// </summary>
        private string _UF1694;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1694
        {
            get
            {
                return _UF1694;
            }
            set
            {
                ReportPropertyChanging("UF1694");
                _UF1694 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1694");
            }
        }

        /// <summary>
        /// Nullable long; the single-argument SetValidValue overload returns it unchanged.
        /// </summary>
        private global::System.Nullable<long> _UF1695;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1695
        {
            get
            {
                return _UF1695;
            }
            set
            {
                ReportPropertyChanging("UF1695");
                _UF1695 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1695");
            }
        }

        /// <summary>
        /// Nullable DateTime; assigning the same timestamp again still raises both notifications.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1696;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1696
        {
            get
            {
                return _UF1696;
            }
            set
            {
                ReportPropertyChanging("UF1696");
                _UF1696 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1696");
            }
        }

        /// <summary>
        /// Nullable int; the property name and the notification string both read UF1697 and must
        /// stay the same.
        /// </summary>
        private global::System.Nullable<int> _UF1697;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1697
        {
            get
            {
                return _UF1697;
            }
            set
            {
                ReportPropertyChanging("UF1697");
                _UF1697 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1697");
            }
        }

        /// <summary>
        /// Text field; an empty string is kept as empty.
        /// </summary>
        private string _UF1698;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1698
        {
            get
            {
                return _UF1698;
            }
            set
            {
                ReportPropertyChanging("UF1698");
                _UF1698 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1698");
            }
        }

        /// <summary>
        /// Text field; whitespace is kept as given.
        /// </summary>
        private string _UF1699;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1699
        {
            get
            {
                return _UF1699;
            }
            set
            {
                ReportPropertyChanging("UF1699");
                _UF1699 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1699");
            }
        }

        /// <summary>
        /// Text field; DataMember includes it in DataContract serialization.
        /// </summary>
        private string _UF1700;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1700
        {
            get
            {
                return _UF1700;
            }
            set
            {
                ReportPropertyChanging("UF1700");
                _UF1700 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1700");
            }
        }

        /// <summary>
        /// Text field; a throwing Changing handler stops the write.
        /// </summary>
        private string _UF1701;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1701
        {
            get
            {
                return _UF1701;
            }
            set
            {
                ReportPropertyChanging("UF1701");
                _UF1701 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1701");
            }
        }

        /// <summary>
        /// Text field; Changed handlers see the new value.
        /// </summary>
        private string _UF1702;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1702
        {
            get
            {
                return _UF1702;
            }
            set
            {
                ReportPropertyChanging("UF1702");
                _UF1702 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1702");
            }
        }

        /// <summary>
        /// Text field; no length check is made in the setter.
        /// </summary>
        private string _UF1703;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1703
        {
            get
            {
                return _UF1703;
            }
            set
            {
                ReportPropertyChanging("UF1703");
                _UF1703 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1703");
            }
        }

        /// <summary>
        /// Text field; its getter has no side effects.
        /// </summary>
        private string _UF1704;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1704
        {
            get
            {
                return _UF1704;
            }
            set
            {
                ReportPropertyChanging("UF1704");
                _UF1704 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1704");
            }
        }

        /// <summary>
        /// Text field; it starts null and may stay null through persistence, given IsNullable=true.
        /// </summary>
        private string _UF1705;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1705
        {
            get
            {
                return _UF1705;
            }
            set
            {
                ReportPropertyChanging("UF1705");
                _UF1705 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1705");
            }
        }

        /// <summary>
        /// Text field; repeated assignment of equal text produces repeated notifications.
        /// </summary>
        private string _UF1706;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1706
        {
            get
            {
                return _UF1706;
            }
            set
            {
                ReportPropertyChanging("UF1706");
                _UF1706 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1706");
            }
        }

        /// <summary>
        /// Text field; the stored string is the exact reference assigned.
        /// </summary>
        private string _UF1707;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1707
        {
            get
            {
                return _UF1707;
            }
            set
            {
                ReportPropertyChanging("UF1707");
                _UF1707 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1707");
            }
        }

        /// <summary>
        /// Text field before a run that continues at UF1710; the class does not rely on the names
        /// being consecutive.
        /// </summary>
        private string _UF1708;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1708
        {
            get
            {
                return _UF1708;
            }
            set
            {
                ReportPropertyChanging("UF1708");
                _UF1708 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1708");
            }
        }

        /// <summary>
        /// Text field; null clears it without error.
        /// </summary>
        private string _UF1710;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1710
        {
            get
            {
                return _UF1710;
            }
            set
            {
                ReportPropertyChanging("UF1710");
                _UF1710 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1710");
            }
        }

        /// <summary>
        /// Text field; reported under the name "UF1711".
        /// </summary>
        private string _UF1711;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1711
        {
            get
            {
                return _UF1711;
            }
            set
            {
                ReportPropertyChanging("UF1711");
                _UF1711 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1711");
            }
        }

        /// <summary>
        /// Text field; its value is independent of all other fields.
        /// </summary>
        private string _UF1712;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1712
        {
            get
            {
                return _UF1712;
            }
            set
            {
                ReportPropertyChanging("UF1712");
                _UF1712 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1712");
            }
        }

        /// <summary>
        /// Text field; the setter order is Changing, store, Changed.
        /// </summary>
        private string _UF1713;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1713
        {
            get
            {
                return _UF1713;
            }
            set
            {
                ReportPropertyChanging("UF1713");
                _UF1713 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1713");
            }
        }

        /// <summary>
        /// Text field; a value of "" is not turned into null.
        /// </summary>
        private string _UF1714;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1714
        {
            get
            {
                return _UF1714;
            }
            set
            {
                ReportPropertyChanging("UF1714");
                _UF1714 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1714");
            }
        }

        /// <summary>
        /// Text field; a value of null is not turned into "".
        /// </summary>
        private string _UF1715;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1715
        {
            get
            {
                return _UF1715;
            }
            set
            {
                ReportPropertyChanging("UF1715");
                _UF1715 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1715");
            }
        }

        /// <summary>
        /// Text field; included in DataContract output through DataMember.
        /// </summary>
        private string _UF1716;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1716
        {
            get
            {
                return _UF1716;
            }
            set
            {
                ReportPropertyChanging("UF1716");
                _UF1716 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1716");
            }
        }

        /// <summary>
        /// Text field; the getter returns exactly what the setter stored.
        /// </summary>
        private string _UF1717;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1717
        {
            get
            {
                return _UF1717;
            }
            set
            {
                ReportPropertyChanging("UF1717");
                _UF1717 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1717");
            }
        }

        /// <summary>
        /// Last text field of the class; the remaining scalars are nullable dates, longs and ints.
        /// </summary>
        private string _UF1718;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1718
        {
            get
            {
                return _UF1718;
            }
            set
            {
                ReportPropertyChanging("UF1718");
                _UF1718 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1718");
            }
        }

        /// <summary>
        /// Nullable DateTime; null means no value, and a non-null value is stored as given.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1729;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1729
        {
            get
            {
                return _UF1729;
            }
            set
            {
                ReportPropertyChanging("UF1729");
                _UF1729 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1729");
            }
        }

        /// <summary>
        /// Nullable long; 0 is a real value here, distinct from null.
        /// </summary>
        private global::System.Nullable<long> _UF1730;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1730
        {
            get
            {
                return _UF1730;
            }
            set
            {
                ReportPropertyChanging("UF1730");
                _UF1730 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1730");
            }
        }

        /// <summary>
        /// Nullable int; a write of null still raises both notifications.
        /// </summary>
        private global::System.Nullable<int> _UF1731;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1731
        {
            get
            {
                return _UF1731;
            }
            set
            {
                ReportPropertyChanging("UF1731");
                _UF1731 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1731");
            }
        }

        /// <summary>
        /// Nullable long; values are stored without conversion or rounding.
        /// </summary>
        private global::System.Nullable<long> _UF1735;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1735
        {
            get
            {
                return _UF1735;
            }
            set
            {
                ReportPropertyChanging("UF1735");
                _UF1735 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1735");
            }
        }

        /// <summary>
        /// Nullable DateTime; the setter does not compare old and new values.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1736;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1736
        {
            get
            {
                return _UF1736;
            }
            set
            {
                ReportPropertyChanging("UF1736");
                _UF1736 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1736");
            }
        }

        /// <summary>
        /// Nullable int; the notification name is "UF1737".
        /// </summary>
        private global::System.Nullable<int> _UF1737;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1737
        {
            get
            {
                return _UF1737;
            }
            set
            {
                ReportPropertyChanging("UF1737");
                _UF1737 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1737");
            }
        }

        /// <summary>
        /// Nullable DateTime; DateTime.MaxValue is accepted by the setter unchanged.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1741;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1741
        {
            get
            {
                return _UF1741;
            }
            set
            {
                ReportPropertyChanging("UF1741");
                _UF1741 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1741");
            }
        }

        /// <summary>
        /// Nullable int; negative, zero and positive values are all stored as given.
        /// </summary>
        private global::System.Nullable<int> _UF1743;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1743
        {
            get
            {
                return _UF1743;
            }
            set
            {
                ReportPropertyChanging("UF1743");
                _UF1743 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1743");
            }
        }

        /// <summary>
        /// Nullable long; the Nullable&lt;long&gt; overload of SetValidValue is a pass-through.
        /// </summary>
        private global::System.Nullable<long> _UF1842;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1842
        {
            get
            {
                return _UF1842;
            }
            set
            {
                ReportPropertyChanging("UF1842");
                _UF1842 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1842");
            }
        }

        /// <summary>
        /// Nullable long; assigning null after 7 raises the notifications and leaves HasValue
        /// false.
        /// </summary>
        private global::System.Nullable<long> _UF1845;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1845
        {
            get
            {
                return _UF1845;
            }
            set
            {
                ReportPropertyChanging("UF1845");
                _UF1845 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1845");
            }
        }

        /// <summary>
        /// Nullable int; callers must test HasValue before reading Value, or reading Value on null
        /// throws InvalidOperationException.
        /// </summary>
        private global::System.Nullable<int> _UF1846;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1846
        {
            get
            {
                return _UF1846;
            }
            set
            {
                ReportPropertyChanging("UF1846");
                _UF1846 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1846");
            }
        }

        /// <summary>
        /// Nullable DateTime; the stored value keeps its Kind, so Local and Utc values stay
        /// distinguishable.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1847;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1847
        {
            get
            {
                return _UF1847;
            }
            set
            {
                ReportPropertyChanging("UF1847");
                _UF1847 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1847");
            }
        }

        /// <summary>
        /// Nullable long; full 64-bit range, with no overflow possible in the setter.
        /// </summary>
        private global::System.Nullable<long> _UF1848;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1848
        {
            get
            {
                return _UF1848;
            }
            set
            {
                ReportPropertyChanging("UF1848");
                _UF1848 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1848");
            }
        }

        /// <summary>
        /// Nullable long; reading it on a new instance returns null.
        /// </summary>
        private global::System.Nullable<long> _UF1851;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1851
        {
            get
            {
                return _UF1851;
            }
            set
            {
                ReportPropertyChanging("UF1851");
                _UF1851 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1851");
            }
        }

        /// <summary>
        /// Nullable DateTime; the getter returns the stored value with no time-zone adjustment.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1852;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1852
        {
            get
            {
                return _UF1852;
            }
            set
            {
                ReportPropertyChanging("UF1852");
                _UF1852 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1852");
            }
        }

        /// <summary>
        /// Nullable long; unchanged writes still raise both notifications.
        /// </summary>
        private global::System.Nullable<long> _UF1853;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1853
        {
            get
            {
                return _UF1853;
            }
            set
            {
                ReportPropertyChanging("UF1853");
                _UF1853 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1853");
            }
        }

        /// <summary>
        /// Nullable int; DataMember puts it into DataContract output.
        /// </summary>
        private global::System.Nullable<int> _UF1858;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1858
        {
            get
            {
                return _UF1858;
            }
            set
            {
                ReportPropertyChanging("UF1858");
                _UF1858 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1858");
            }
        }

        /// <summary>
        /// Nullable DateTime; null clears it.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1859;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1859
        {
            get
            {
                return _UF1859;
            }
            set
            {
                ReportPropertyChanging("UF1859");
                _UF1859 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1859");
            }
        }

        /// <summary>
        /// Nullable long; the model declares it IsNullable=true, matching the Nullable type.
        /// </summary>
        private global::System.Nullable<long> _UF1864;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1864
        {
            get
            {
                return _UF1864;
            }
            set
            {
                ReportPropertyChanging("UF1864");
                _UF1864 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1864");
            }
        }

        /// <summary>
        /// Nullable DateTime; the order Changing, store, Changed holds here as in the text setters.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1865;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1865
        {
            get
            {
                return _UF1865;
            }
            set
            {
                ReportPropertyChanging("UF1865");
                _UF1865 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1865");
            }
        }

        /// <summary>
        /// Nullable int; stored exactly, since no arithmetic touches it.
        /// </summary>
        private global::System.Nullable<int> _UF1866;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1866
        {
            get
            {
                return _UF1866;
            }
            set
            {
                ReportPropertyChanging("UF1866");
                _UF1866 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1866");
            }
        }

        /// <summary>
        /// Nullable DateTime; a throw from a Changing handler leaves the old value in place.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1877;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1877
        {
            get
            {
                return _UF1877;
            }
            set
            {
                ReportPropertyChanging("UF1877");
                _UF1877 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1877");
            }
        }

        /// <summary>
        /// Nullable DateTime; a Changed handler sees the new value already stored.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1893;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1893
        {
            get
            {
                return _UF1893;
            }
            set
            {
                ReportPropertyChanging("UF1893");
                _UF1893 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1893");
            }
        }

        /// <summary>
        /// Nullable long; its notification name must match "UF1906" for listeners to identify it.
        /// </summary>
        private global::System.Nullable<long> _UF1906;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> UF1906
        {
            get
            {
                return _UF1906;
            }
            set
            {
                ReportPropertyChanging("UF1906");
                _UF1906 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1906");
            }
        }

        /// <summary>
        /// Nullable DateTime; the setter performs no range check on the date.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1913;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1913
        {
            get
            {
                return _UF1913;
            }
            set
            {
                ReportPropertyChanging("UF1913");
                _UF1913 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1913");
            }
        }

        /// <summary>
        /// Nullable int and the last scalar property; after it come the navigation members for the
        /// related Asset.
        /// </summary>
        private global::System.Nullable<int> _UF1925;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UF1925
        {
            get
            {
                return _UF1925;
            }
            set
            {
                ReportPropertyChanging("UF1925");
                _UF1925 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1925");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Asset out of XmlSerializer and SOAP output,
        /// while DataMember keeps it in DataContract serialization, where IsReference=true on the
        /// class stops an object reached twice from being written twice. The navigation attribute
        /// ties this property to the relationship FK__UFAsset_1__Asset__28CF7945 and its Asset
        /// role, the same names both accessors pass to the RelationshipManager.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_1__Asset__28CF7945", "Asset")]
        public Asset Asset
        {
            get
            {
                // Fetches the EntityReference<Asset> that the RelationshipManager keeps for this
                // relationship and role, and returns its Value, which is null when the reference
                // holds no Asset.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "Asset").Value;
            }
            // Sets Value on that same EntityReference, so the change is recorded as a relationship
            // change rather than a scalar one, and AssetReference.Value reflects it at once.
            // Assigning null removes the association the reference held.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "Asset").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides the reference object from designer property grids.
        /// DataMember lets it travel with the entity in DataContract serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Asset> AssetReference
        {
            get
            {
                // Returns the reference object itself instead of its Value, giving callers access
                // to members such as Load and EntityKey that the Asset property does not expose.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "Asset");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept. A non-null
                // reference, such as one produced by deserialization, is handed to
                // InitializeRelatedReference, which binds it to this entity's RelationshipManager
                // under the same relationship and role names the getters use.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_1__Asset__28CF7945", "Asset", value);
                }
            }
        }
    }
}
