/*
 * Defines an Entity Framework entity, UFPlaylist_0. Each instance holds one row keyed by the
 * integer IpdBasedPlaylistID, plus a long run of optional string, long, int and DateTime values
 * and a link to a related IpdBasedPlaylist entity. Each scalar setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged, so a context tracking the instance
 * learns of every change in that order. Only the key setter skips both calls when the value is
 * unchanged. The two navigation members store nothing themselves; they read and write the related
 * entity through the relationship manager inherited from EntityObject, using a relationship name
 * and role name that must match the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// Serializable and DataContract(IsReference=true) let instances be serialized. IsReference
    /// makes the data contract serializer write each object once and refer back to it, so shared or
    /// cyclic references in a graph stay references instead of being duplicated.
    /// EdmEntityTypeAttribute binds the class to the model type UFPlaylist_0 in the given
    /// namespace, and that name pair must match the conceptual model for the context to materialize
    /// rows into this class.
    /// </summary>
    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFPlaylist_0")]
    [DataContractAttribute(IsReference=true)]
    public class UFPlaylist_0 : EntityObject
    {
        /// <summary>
        /// Create a new UFPlaylist_0 object.
        /// </summary>
        /// <param name="ipdBasedPlaylistID">Initial value of the IpdBasedPlaylistID property.</param>
        public static UFPlaylist_0 CreateUFPlaylist_0(int ipdBasedPlaylistID)
        {
            // Builds an instance with only the key assigned; all other scalars stay null and no
            // related playlist is set. The key goes through the property setter, so
            // CreateUFPlaylist_0(5) finds 0 != 5, reports the change and stores 5.
            // CreateUFPlaylist_0(0) finds 0 == 0 and reports nothing, which gives the same result
            // because the field already defaults to 0. The object is not attached to any context
            // here.
            UFPlaylist_0 uFPlaylist_0 = new UFPlaylist_0();
            uFPlaylist_0.IpdBasedPlaylistID = ipdBasedPlaylistID;
            return uFPlaylist_0;
        }

        /// <summary>
        /// Backing field for the entity key. It is the only scalar marked EntityKeyProperty=true
        /// and IsNullable=false, so it is a plain int defaulting to 0 rather than a Nullable.
        /// </summary>
        private int _IpdBasedPlaylistID;
        /// <summary>
        /// EntityKeyProperty=true marks this as the value the framework uses to identify the row,
        /// so the EntityKey of a tracked instance is built from it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IpdBasedPlaylistID
        {
            get
            {
                return _IpdBasedPlaylistID;
            }
            set
            {
                // Unlike the other setters, this one compares first. Assigning the value it
                // already holds makes no Changing or Changed call, so re-setting the same key on a
                // tracked entity sends nothing to the tracker.
                if (_IpdBasedPlaylistID != value)
                {
                    // Changing must come before the write so the tracker and any PropertyChanging
                    // listeners see the old value still in place. Reversing the order would let
                    // the tracker capture the new value as the original.
                    this.ReportPropertyChanging("IpdBasedPlaylistID");
                    // For a non-nullable int, SetValidValue has nothing to reject and returns its
                    // argument, so the field simply takes the new key.
                    _IpdBasedPlaylistID = StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new value, so PropertyChanged handlers
                    // reading the property get the updated key.
                    this.ReportPropertyChanged("IpdBasedPlaylistID");
                }
            }
        }

        /// <summary>
        /// First of the nullable string properties. Like each string setter after it, it has no
        /// equality guard, so assigning the same text again still raises both notifications.
        /// </summary>
        private string _UF1522;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1522
        {
            get
            {
                return _UF1522;
            }
            set
            {
                // This literal must match the property name exactly, because the tracker and
                // change listeners locate the member by this string. A rename must update the
                // literal in both Report calls too.
                this.ReportPropertyChanging("UF1522");
                // Passing true marks the value as nullable, so SetValidValue lets null through
                // instead of raising a constraint error. An empty string is not converted and is
                // stored as given, distinct from null.
                _UF1522 = StructuralObject.SetValidValue(value, true);
                // For a tracked entity this reports the property as changed whether or not the
                // text differs. Assigning "abc" twice gives two full Changing/Changed pairs.
                this.ReportPropertyChanged("UF1522");
            }
        }

        private string _UF1523;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1523
        {
            get
            {
                return _UF1523;
            }
            set
            {
                this.ReportPropertyChanging("UF1523");
                _UF1523 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1523");
            }
        }

        private string _UF1524;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1524
        {
            get
            {
                return _UF1524;
            }
            set
            {
                this.ReportPropertyChanging("UF1524");
                _UF1524 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1524");
            }
        }

        /// <summary>
        /// A Nullable&lt;long&gt;: null means no value, and any long from long.MinValue to
        /// long.MaxValue is stored as given. The setter applies no range check of its own.
        /// </summary>
        private Nullable<long> _UF1525;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1525
        {
            get
            {
                return _UF1525;
            }
            set
            {
                this.ReportPropertyChanging("UF1525");
                // No isNullable flag is passed here, unlike the string setters, because the
                // Nullable<long> overload of SetValidValue accepts null directly.
                _UF1525 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1525");
            }
        }

        /// <summary>
        /// A Nullable&lt;DateTime&gt;: null clears it, and any date and time the caller supplies is
        /// handed through SetValidValue without a comparison against the current value.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1526;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1526
        {
            get
            {
                return _UF1526;
            }
            set
            {
                this.ReportPropertyChanging("UF1526");
                // Each assignment, including the same instant or null twice in a row, produces a
                // Changing/Changed pair around this write.
                _UF1526 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1526");
            }
        }

        /// <summary>
        /// A Nullable&lt;int&gt; defaulting to null rather than 0, so a new instance can tell
        /// "never set" from zero. UF1527 = 0 stores 0 with HasValue true, while UF1527 = null
        /// leaves HasValue false.
        /// </summary>
        private Nullable<int> _UF1527;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1527
        {
            get
            {
                return _UF1527;
            }
            set
            {
                this.ReportPropertyChanging("UF1527");
                // SetValidValue returns the nullable int it receives, so the field holds exactly
                // what was assigned.
                _UF1527 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1527");
            }
        }

        /// <summary>
        /// Starts another run of string properties that differ only in name. No setter here reads
        /// or writes another field, so they can be assigned in any order without affecting one
        /// another.
        /// </summary>
        private string _UF1528;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1528
        {
            get
            {
                return _UF1528;
            }
            set
            {
                this.ReportPropertyChanging("UF1528");
                _UF1528 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1528");
            }
        }

        /// <summary>
        /// The getter returns the field directly with no load or conversion. A new instance reads
        /// null here until something assigns it.
        /// </summary>
        private string _UF1529;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1529
        {
            get
            {
                return _UF1529;
            }
            set
            {
                // Changing runs while _UF1529 still holds its previous text, which is what
                // listeners of PropertyChanging observe.
                this.ReportPropertyChanging("UF1529");
                _UF1529 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1529");
            }
        }

        /// <summary>
        /// Strings are immutable, so later reassignment of the caller's variable cannot alter what
        /// this field holds. Only another pass through the setter can.
        /// </summary>
        private string _UF1530;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1530
        {
            get
            {
                return _UF1530;
            }
            set
            {
                this.ReportPropertyChanging("UF1530");
                _UF1530 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1530");
            }
        }

        /// <summary>
        /// DataMember puts this value into data contract output. With no XmlIgnore on it, it is
        /// also written by XmlSerializer as a public read-write property.
        /// </summary>
        private string _UF1531;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1531
        {
            get
            {
                return _UF1531;
            }
            set
            {
                this.ReportPropertyChanging("UF1531");
                _UF1531 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1531");
            }
        }

        /// <summary>
        /// The attribute's IsNullable=true and the true flag given to SetValidValue express one
        /// rule. A model change making this value required would need both altered together.
        /// </summary>
        private string _UF1532;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1532
        {
            get
            {
                return _UF1532;
            }
            set
            {
                this.ReportPropertyChanging("UF1532");
                _UF1532 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1532");
            }
        }

        /// <summary>
        /// Setting null on a tracked instance counts as a change: Changing and Changed are both
        /// reported and the field becomes null.
        /// </summary>
        private string _UF1533;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1533
        {
            get
            {
                return _UF1533;
            }
            set
            {
                this.ReportPropertyChanging("UF1533");
                _UF1533 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1533");
            }
        }

        /// <summary>
        /// StructuralObject implements INotifyPropertyChanging and INotifyPropertyChanged, so bound
        /// controls receive the name "UF1534" from the two Report calls in this setter.
        /// </summary>
        private string _UF1534;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1534
        {
            get
            {
                return _UF1534;
            }
            set
            {
                this.ReportPropertyChanging("UF1534");
                _UF1534 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1534");
            }
        }

        /// <summary>
        /// The setter puts no length or content limit on the text; SetValidValue only checks null
        /// against the flag, so text of any length is accepted here.
        /// </summary>
        private string _UF1535;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1535
        {
            get
            {
                return _UF1535;
            }
            set
            {
                this.ReportPropertyChanging("UF1535");
                _UF1535 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1535");
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only strings are three distinct stored states; nothing here
        /// normalizes one into another.
        /// </summary>
        private string _UF1536;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1536
        {
            get
            {
                return _UF1536;
            }
            set
            {
                this.ReportPropertyChanging("UF1536");
                _UF1536 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1536");
            }
        }

        /// <summary>
        /// The value is kept as a plain field, so reading it repeatedly returns the same reference
        /// without touching the context.
        /// </summary>
        private string _UF1537;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1537
        {
            get
            {
                return _UF1537;
            }
            set
            {
                this.ReportPropertyChanging("UF1537");
                _UF1537 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1537");
            }
        }

        /// <summary>
        /// A second optional DateTime among the strings. It follows the same unguarded pattern as
        /// UF1526: null or any instant is stored as given.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1538;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1538
        {
            get
            {
                return _UF1538;
            }
            set
            {
                this.ReportPropertyChanging("UF1538");
                _UF1538 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1538");
            }
        }

        /// <summary>
        /// Resumes the string properties after UF1538. The same Changing, write, Changed order
        /// holds, and the literal "UF1539" must stay in step with the property name.
        /// </summary>
        private string _UF1539;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1539
        {
            get
            {
                return _UF1539;
            }
            set
            {
                this.ReportPropertyChanging("UF1539");
                _UF1539 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1539");
            }
        }

        /// <summary>
        /// Assigning null then null again yields two Changing/Changed pairs even though the field
        /// never leaves null.
        /// </summary>
        private string _UF1540;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1540
        {
            get
            {
                return _UF1540;
            }
            set
            {
                this.ReportPropertyChanging("UF1540");
                _UF1540 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1540");
            }
        }

        /// <summary>
        /// Like the other string members, its EdmScalarProperty attribute marks it as a non-key
        /// column, so changing it never touches the instance's identity.
        /// </summary>
        private string _UF1541;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1541
        {
            get
            {
                return _UF1541;
            }
            set
            {
                this.ReportPropertyChanging("UF1541");
                _UF1541 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1541");
            }
        }

        /// <summary>
        /// Only the public property is marked DataMember, so serialization goes through this getter
        /// and setter. On deserialization the setter runs and reports a change like any other
        /// assignment.
        /// </summary>
        private string _UF1542;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1542
        {
            get
            {
                return _UF1542;
            }
            set
            {
                this.ReportPropertyChanging("UF1542");
                _UF1542 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1542");
            }
        }

        /// <summary>
        /// Has no default other than null; the factory method leaves it unset, so callers that need
        /// a value must assign it after creation.
        /// </summary>
        private string _UF1543;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1543
        {
            get
            {
                return _UF1543;
            }
            set
            {
                this.ReportPropertyChanging("UF1543");
                _UF1543 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1543");
            }
        }

        /// <summary>
        /// The setter raises notifications even on detached instances; listeners attached through
        /// INotifyPropertyChanged still receive "UF1544".
        /// </summary>
        private string _UF1544;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1544
        {
            get
            {
                return _UF1544;
            }
            set
            {
                this.ReportPropertyChanging("UF1544");
                _UF1544 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1544");
            }
        }

        /// <summary>
        /// The getter runs no notification, so reading this value never marks the entity as
        /// changed.
        /// </summary>
        private string _UF1545;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1545
        {
            get
            {
                return _UF1545;
            }
            set
            {
                this.ReportPropertyChanging("UF1545");
                _UF1545 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1545");
            }
        }

        /// <summary>
        /// Assigning the same string object or an equal copy makes no difference here: neither is
        /// compared, and both are reported.
        /// </summary>
        private string _UF1546;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1546
        {
            get
            {
                return _UF1546;
            }
            set
            {
                this.ReportPropertyChanging("UF1546");
                _UF1546 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1546");
            }
        }

        /// <summary>
        /// The name passed to ReportPropertyChanging and ReportPropertyChanged is identical, which
        /// keeps the pair matched for listeners that pair the two events.
        /// </summary>
        private string _UF1547;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1547
        {
            get
            {
                return _UF1547;
            }
            set
            {
                this.ReportPropertyChanging("UF1547");
                _UF1547 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1547");
            }
        }

        /// <summary>
        /// Independent of the key: setting it before or after IpdBasedPlaylistID has no effect on
        /// either value.
        /// </summary>
        private string _UF1548;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1548
        {
            get
            {
                return _UF1548;
            }
            set
            {
                this.ReportPropertyChanging("UF1548");
                _UF1548 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1548");
            }
        }

        /// <summary>
        /// A value of null and a missing value are the same here; the field type offers no third
        /// "unset" marker.
        /// </summary>
        private string _UF1549;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1549
        {
            get
            {
                return _UF1549;
            }
            set
            {
                this.ReportPropertyChanging("UF1549");
                _UF1549 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1549");
            }
        }

        /// <summary>
        /// Any Unicode text is accepted as given. The setter does no trimming, casing or encoding.
        /// </summary>
        private string _UF1550;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1550
        {
            get
            {
                return _UF1550;
            }
            set
            {
                this.ReportPropertyChanging("UF1550");
                _UF1550 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1550");
            }
        }

        /// <summary>
        /// A tracked instance reports each write here, so a loop assigning the property n times
        /// produces n Changing/Changed pairs.
        /// </summary>
        private string _UF1551;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1551
        {
            get
            {
                return _UF1551;
            }
            set
            {
                this.ReportPropertyChanging("UF1551");
                _UF1551 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1551");
            }
        }

        /// <summary>
        /// Works the same on attached and detached instances; only what the tracker does with the
        /// reports depends on whether a context tracks the object.
        /// </summary>
        private string _UF1552;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1552
        {
            get
            {
                return _UF1552;
            }
            set
            {
                this.ReportPropertyChanging("UF1552");
                _UF1552 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1552");
            }
        }

        /// <summary>
        /// Declared IsNullable=true in its attribute, which is why the setter's SetValidValue call
        /// passes true rather than false.
        /// </summary>
        private string _UF1553;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1553
        {
            get
            {
                return _UF1553;
            }
            set
            {
                this.ReportPropertyChanging("UF1553");
                _UF1553 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1553");
            }
        }

        /// <summary>
        /// Reading after a setter call always returns the exact reference last stored by
        /// SetValidValue.
        /// </summary>
        private string _UF1554;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1554
        {
            get
            {
                return _UF1554;
            }
            set
            {
                this.ReportPropertyChanging("UF1554");
                _UF1554 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1554");
            }
        }

        /// <summary>
        /// Has no validation beyond the null check, so empty text passes and is stored.
        /// </summary>
        private string _UF1555;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1555
        {
            get
            {
                return _UF1555;
            }
            set
            {
                this.ReportPropertyChanging("UF1555");
                _UF1555 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1555");
            }
        }

        /// <summary>
        /// Continues the unguarded string pattern; the property name and both literals must be
        /// changed together if it is renamed.
        /// </summary>
        private string _UF1556;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1556
        {
            get
            {
                return _UF1556;
            }
            set
            {
                this.ReportPropertyChanging("UF1556");
                _UF1556 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1556");
            }
        }

        /// <summary>
        /// Assigning here has no effect on the related IpdBasedPlaylist reference; only the
        /// navigation members below touch the relationship manager.
        /// </summary>
        private string _UF1557;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1557
        {
            get
            {
                return _UF1557;
            }
            set
            {
                this.ReportPropertyChanging("UF1557");
                _UF1557 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1557");
            }
        }

        /// <summary>
        /// Null and the empty string serialize differently under data contracts, and the setter
        /// keeps them apart, so both survive a round trip.
        /// </summary>
        private string _UF1558;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1558
        {
            get
            {
                return _UF1558;
            }
            set
            {
                this.ReportPropertyChanging("UF1558");
                _UF1558 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1558");
            }
        }

        /// <summary>
        /// Part of the same independent string run; there is no cross-field invariant tying it to
        /// any neighbour.
        /// </summary>
        private string _UF1559;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1559
        {
            get
            {
                return _UF1559;
            }
            set
            {
                this.ReportPropertyChanging("UF1559");
                _UF1559 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1559");
            }
        }

        /// <summary>
        /// The two Report calls surround a single write, so a listener never sees a half-applied
        /// state between them.
        /// </summary>
        private string _UF1560;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1560
        {
            get
            {
                return _UF1560;
            }
            set
            {
                this.ReportPropertyChanging("UF1560");
                _UF1560 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1560");
            }
        }

        /// <summary>
        /// Same shape as UF1522: nullable, unguarded, and stored exactly as passed.
        /// </summary>
        private string _UF1561;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1561
        {
            get
            {
                return _UF1561;
            }
            set
            {
                this.ReportPropertyChanging("UF1561");
                _UF1561 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1561");
            }
        }

        /// <summary>
        /// With no comparison in the setter, callers wanting to avoid a spurious change report must
        /// compare against the getter themselves before assigning.
        /// </summary>
        private string _UF1562;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1562
        {
            get
            {
                return _UF1562;
            }
            set
            {
                this.ReportPropertyChanging("UF1562");
                _UF1562 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1562");
            }
        }

        /// <summary>
        /// Getter and setter share only the private field; there is no caching or lazy computation
        /// behind this value.
        /// </summary>
        private string _UF1563;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1563
        {
            get
            {
                return _UF1563;
            }
            set
            {
                this.ReportPropertyChanging("UF1563");
                _UF1563 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1563");
            }
        }

        /// <summary>
        /// Its attribute keeps it out of the key, so duplicate values across instances are allowed
        /// as far as this class is concerned.
        /// </summary>
        private string _UF1564;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1564
        {
            get
            {
                return _UF1564;
            }
            set
            {
                this.ReportPropertyChanging("UF1564");
                _UF1564 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1564");
            }
        }

        /// <summary>
        /// A nullable string whose setter raises Changing before SetValidValue, so an exception
        /// from SetValidValue would come after listeners were told a change was coming.
        /// </summary>
        private string _UF1565;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1565
        {
            get
            {
                return _UF1565;
            }
            set
            {
                this.ReportPropertyChanging("UF1565");
                _UF1565 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1565");
            }
        }

        /// <summary>
        /// Stored by reference to the given string; since strings are immutable, no defensive copy
        /// is needed.
        /// </summary>
        private string _UF1566;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1566
        {
            get
            {
                return _UF1566;
            }
            set
            {
                this.ReportPropertyChanging("UF1566");
                _UF1566 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1566");
            }
        }

        /// <summary>
        /// Unaffected by the DateTime values elsewhere; the class holds no rule linking text and
        /// timestamps.
        /// </summary>
        private string _UF1567;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1567
        {
            get
            {
                return _UF1567;
            }
            set
            {
                this.ReportPropertyChanging("UF1567");
                _UF1567 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1567");
            }
        }

        /// <summary>
        /// Follows the unguarded string pattern; a null assignment is accepted because of the true
        /// flag.
        /// </summary>
        private string _UF1568;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1568
        {
            get
            {
                return _UF1568;
            }
            set
            {
                this.ReportPropertyChanging("UF1568");
                _UF1568 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1568");
            }
        }

        /// <summary>
        /// Part of the string run; serialized through DataMember like its neighbours.
        /// </summary>
        private string _UF1569;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1569
        {
            get
            {
                return _UF1569;
            }
            set
            {
                this.ReportPropertyChanging("UF1569");
                _UF1569 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1569");
            }
        }

        /// <summary>
        /// Any text is accepted; both notification calls use the literal "UF1570".
        /// </summary>
        private string _UF1570;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1570
        {
            get
            {
                return _UF1570;
            }
            set
            {
                this.ReportPropertyChanging("UF1570");
                _UF1570 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1570");
            }
        }

        /// <summary>
        /// The last string before the UF1572 date. It behaves like every other string member here.
        /// </summary>
        private string _UF1571;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1571
        {
            get
            {
                return _UF1571;
            }
            set
            {
                this.ReportPropertyChanging("UF1571");
                _UF1571 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1571");
            }
        }

        /// <summary>
        /// An optional DateTime mid-way through the strings; null and any DateTime are stored
        /// unchanged, and every assignment is reported.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1572;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1572
        {
            get
            {
                return _UF1572;
            }
            set
            {
                this.ReportPropertyChanging("UF1572");
                // Nullable<DateTime> takes the overload without a flag, since null is already a
                // valid Nullable state.
                _UF1572 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1572");
            }
        }

        /// <summary>
        /// String properties resume after UF1572 with the same unguarded Changing, write, Changed
        /// sequence.
        /// </summary>
        private string _UF1573;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1573
        {
            get
            {
                return _UF1573;
            }
            set
            {
                this.ReportPropertyChanging("UF1573");
                _UF1573 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1573");
            }
        }

        private string _UF1574;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1574
        {
            get
            {
                return _UF1574;
            }
            set
            {
                this.ReportPropertyChanging("UF1574");
                _UF1574 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1574");
            }
        }

        /// <summary>
        /// Nullable string; reading returns the last stored reference, or null on a new instance.
        /// </summary>
        private string _UF1575;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1575
        {
            get
            {
                return _UF1575;
            }
            set
            {
                this.ReportPropertyChanging("UF1575");
                _UF1575 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1575");
            }
        }

        private string _UF1576;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1576
        {
            get
            {
                return _UF1576;
            }
            set
            {
                this.ReportPropertyChanging("UF1576");
                _UF1576 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1576");
            }
        }

        /// <summary>
        /// Independent of every other property; assigning it changes only _UF1577.
        /// </summary>
        private string _UF1577;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1577
        {
            get
            {
                return _UF1577;
            }
            set
            {
                this.ReportPropertyChanging("UF1577");
                _UF1577 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1577");
            }
        }

        private string _UF1578;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1578
        {
            get
            {
                return _UF1578;
            }
            set
            {
                this.ReportPropertyChanging("UF1578");
                _UF1578 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1578");
            }
        }

        /// <summary>
        /// No length limit in the setter, so very long text passes SetValidValue unchanged.
        /// </summary>
        private string _UF1579;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1579
        {
            get
            {
                return _UF1579;
            }
            set
            {
                this.ReportPropertyChanging("UF1579");
                _UF1579 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1579");
            }
        }

        private string _UF1580;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1580
        {
            get
            {
                return _UF1580;
            }
            set
            {
                this.ReportPropertyChanging("UF1580");
                _UF1580 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1580");
            }
        }

        /// <summary>
        /// Null clears the value; the tracker is notified either way.
        /// </summary>
        private string _UF1581;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1581
        {
            get
            {
                return _UF1581;
            }
            set
            {
                this.ReportPropertyChanging("UF1581");
                _UF1581 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1581");
            }
        }

        private string _UF1582;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1582
        {
            get
            {
                return _UF1582;
            }
            set
            {
                this.ReportPropertyChanging("UF1582");
                _UF1582 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1582");
            }
        }

        /// <summary>
        /// Same rules as the other strings: nullable, unguarded, name literal matched to the
        /// property.
        /// </summary>
        private string _UF1583;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1583
        {
            get
            {
                return _UF1583;
            }
            set
            {
                this.ReportPropertyChanging("UF1583");
                _UF1583 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1583");
            }
        }

        private string _UF1584;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1584
        {
            get
            {
                return _UF1584;
            }
            set
            {
                this.ReportPropertyChanging("UF1584");
                _UF1584 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1584");
            }
        }

        /// <summary>
        /// Accepts empty text and keeps it distinct from null.
        /// </summary>
        private string _UF1585;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1585
        {
            get
            {
                return _UF1585;
            }
            set
            {
                this.ReportPropertyChanging("UF1585");
                _UF1585 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1585");
            }
        }

        private string _UF1586;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1586
        {
            get
            {
                return _UF1586;
            }
            set
            {
                this.ReportPropertyChanging("UF1586");
                _UF1586 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1586");
            }
        }

        /// <summary>
        /// Last of the long string run. The properties after it mix long, DateTime and int values.
        /// </summary>
        private string _UF1587;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1587
        {
            get
            {
                return _UF1587;
            }
            set
            {
                this.ReportPropertyChanging("UF1587");
                _UF1587 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1587");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt; after the strings. Null leaves HasValue false, and any long is
        /// stored as given.
        /// </summary>
        private Nullable<long> _UF1589;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1589
        {
            get
            {
                return _UF1589;
            }
            set
            {
                this.ReportPropertyChanging("UF1589");
                _UF1589 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1589");
            }
        }

        /// <summary>
        /// Nullable&lt;DateTime&gt;; assigning the same instant twice still produces two change
        /// reports.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1590;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1590
        {
            get
            {
                return _UF1590;
            }
            set
            {
                this.ReportPropertyChanging("UF1590");
                _UF1590 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1590");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; defaulting to null. Assigning 0 stores a real zero, distinct from no
        /// value.
        /// </summary>
        private Nullable<int> _UF1591;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1591
        {
            get
            {
                return _UF1591;
            }
            set
            {
                this.ReportPropertyChanging("UF1591");
                _UF1591 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1591");
            }
        }

        /// <summary>
        /// A second Nullable&lt;int&gt;, independent of UF1591. Setting one never touches the
        /// other.
        /// </summary>
        private Nullable<int> _UF1592;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1592
        {
            get
            {
                return _UF1592;
            }
            set
            {
                this.ReportPropertyChanging("UF1592");
                _UF1592 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1592");
            }
        }

        /// <summary>
        /// One of two strings in the mixed block; it keeps the true flag that lets null through
        /// SetValidValue.
        /// </summary>
        private string _UF1593;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1593
        {
            get
            {
                return _UF1593;
            }
            set
            {
                this.ReportPropertyChanging("UF1593");
                _UF1593 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1593");
            }
        }

        /// <summary>
        /// The other string in the mixed block, with the same nullable, unguarded behaviour.
        /// </summary>
        private string _UF1594;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1594
        {
            get
            {
                return _UF1594;
            }
            set
            {
                this.ReportPropertyChanging("UF1594");
                _UF1594 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1594");
            }
        }

        /// <summary>
        /// Nullable&lt;DateTime&gt;, stored as given, with each assignment reported.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1598;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1598
        {
            get
            {
                return _UF1598;
            }
            set
            {
                this.ReportPropertyChanging("UF1598");
                _UF1598 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1598");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt;, any value from long.MinValue to long.MaxValue or null, with no
        /// range check in the setter.
        /// </summary>
        private Nullable<long> _UF1599;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1599
        {
            get
            {
                return _UF1599;
            }
            set
            {
                this.ReportPropertyChanging("UF1599");
                _UF1599 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1599");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt;; a new instance reads null until assigned.
        /// </summary>
        private Nullable<int> _UF1600;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1600
        {
            get
            {
                return _UF1600;
            }
            set
            {
                this.ReportPropertyChanging("UF1600");
                _UF1600 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1600");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt; following the same pattern as UF1599.
        /// </summary>
        private Nullable<long> _UF1604;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1604
        {
            get
            {
                return _UF1604;
            }
            set
            {
                this.ReportPropertyChanging("UF1604");
                _UF1604 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1604");
            }
        }

        /// <summary>
        /// Nullable&lt;DateTime&gt;; the setter does not compare it with other dates in the class.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1605;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1605
        {
            get
            {
                return _UF1605;
            }
            set
            {
                this.ReportPropertyChanging("UF1605");
                _UF1605 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1605");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt;; e.g. assigning -1 stores -1, since nothing here restricts sign.
        /// </summary>
        private Nullable<int> _UF1606;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1606
        {
            get
            {
                return _UF1606;
            }
            set
            {
                this.ReportPropertyChanging("UF1606");
                _UF1606 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1606");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt;; an assignment of null clears it and is reported like any other
        /// value.
        /// </summary>
        private Nullable<long> _UF1610;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1610
        {
            get
            {
                return _UF1610;
            }
            set
            {
                this.ReportPropertyChanging("UF1610");
                _UF1610 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1610");
            }
        }

        /// <summary>
        /// Nullable&lt;DateTime&gt;, unguarded and independent of its neighbours.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1611;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1611
        {
            get
            {
                return _UF1611;
            }
            set
            {
                this.ReportPropertyChanging("UF1611");
                _UF1611 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1611");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; with the same unguarded pattern.
        /// </summary>
        private Nullable<int> _UF1612;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1612
        {
            get
            {
                return _UF1612;
            }
            set
            {
                this.ReportPropertyChanging("UF1612");
                _UF1612 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1612");
            }
        }

        /// <summary>
        /// Nullable&lt;DateTime&gt;; the getter returns the stored struct copy, so changing the
        /// returned value does not alter the field.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1616;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1616
        {
            get
            {
                return _UF1616;
            }
            set
            {
                this.ReportPropertyChanging("UF1616");
                _UF1616 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1616");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt;, stored exactly as given.
        /// </summary>
        private Nullable<long> _UF1617;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1617
        {
            get
            {
                return _UF1617;
            }
            set
            {
                this.ReportPropertyChanging("UF1617");
                _UF1617 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1617");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt;, last of the int-typed members.
        /// </summary>
        private Nullable<int> _UF1618;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1618
        {
            get
            {
                return _UF1618;
            }
            set
            {
                this.ReportPropertyChanging("UF1618");
                _UF1618 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1618");
            }
        }

        /// <summary>
        /// Nullable&lt;long&gt;; like every scalar here except the key, it is declared
        /// IsNullable=true.
        /// </summary>
        private Nullable<long> _UF1623;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1623
        {
            get
            {
                return _UF1623;
            }
            set
            {
                this.ReportPropertyChanging("UF1623");
                _UF1623 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1623");
            }
        }

        /// <summary>
        /// Last scalar property. After this come only the members that reach the related
        /// IpdBasedPlaylist through the relationship manager.
        /// </summary>
        private Nullable<long> _UF1630;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1630
        {
            get
            {
                return _UF1630;
            }
            set
            {
                this.ReportPropertyChanging("UF1630");
                _UF1630 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1630");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember still includes it for the data contract serializer. The attribute's
        /// namespace, relationship name and role name must agree with the fully qualified string
        /// used in the accessors below.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__05863D08", "IpdBasedPlaylist")]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            get
            {
                // No field backs this property. Each read asks the relationship manager for the
                // EntityReference of the named relationship and returns its Value, which is null
                // when the reference holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "IpdBasedPlaylist").Value;
            }
            // Writing sets Value on the same EntityReference returned by
            // IpdBasedPlaylistReference, so the two members always agree. Assigning null removes
            // the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this member from designers and property grids, leaving
        /// IpdBasedPlaylist as the visible one. It exposes the EntityReference itself, so callers
        /// can work with the reference object, for example call Load or read its EntityKey, instead
        /// of only the entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            get
            {
                // Returns the same reference object the IpdBasedPlaylist accessors use, found by
                // the fully qualified relationship name and the role name "IpdBasedPlaylist".
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "IpdBasedPlaylist");
            }
            // Because this property is a DataMember, the data contract serializer calls this
            // setter when it rebuilds the reference during deserialization.
            set
            {
                // A null assignment is ignored and leaves the current reference untouched. A
                // non-null EntityReference is passed to InitializeRelatedReference, which attaches
                // it to this entity under the same relationship and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "IpdBasedPlaylist", value);
                }
            }
        }
    }
}
