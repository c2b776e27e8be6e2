/*
 * Defines an Entity Framework entity for the model type UFTimeline_1: an Int32 key (TimelineID), a
 * long run of nullable string, Int64, Int32 and DateTime scalar members, and a link to one
 * TimeLine. All scalar setters follow the same pattern. Each tells the change tracker a member is
 * about to change, stores the value after StructuralObject.SetValidValue, then reports the change,
 * so an ObjectContext can record original and current values for SaveChanges. Only the key setter
 * skips that pair when the new value equals the old one. The TimeLine property and
 * TimeLineReference both reach one relationship by name through the RelationshipManager inherited
 * from EntityObject, and DataContract with IsReference=true keeps shared instances shared when a
 * graph is serialized.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFTimeline_1")]
    public class UFTimeline_1 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFTimeline_1 object.
        /// </summary>
        /// <param name="timelineID">Initial value of the TimelineID property.</param>
        public static UFTimeline_1 CreateUFTimeline_1(global::System.Int32 timelineID)
        {
            // The object is built with the parameterless constructor and no ObjectContext is
            // involved, so the returned entity is detached until a caller adds or attaches it to a
            // context.
            var uFTimeline_1 = new UFTimeline_1();
            // The key is assigned through the TimelineID setter, not the field. Because the field
            // starts at 0, CreateUFTimeline_1(0) skips the change notifications entirely, while
            // CreateUFTimeline_1(42) raises one changing/changed pair before the object is tracked
            // anywhere.
            uFTimeline_1.TimelineID = timelineID;
            // Only the key is set. Every string member stays null, every Nullable member has no
            // value and TimeLine is unassigned, so callers must fill in whatever the store
            // requires before saving.
            return uFTimeline_1;
        }

        #endregion

        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TimelineID
        {
            // Returns the backing field as it stands. For an entity materialized by a query, this
            // is the key read from the store; for a new one, it is whatever the factory or a
            // caller last assigned.
            get
            {
                return _TimelineID;
            }
            set
            {
                // This equality guard is the only one in the class. Assigning 7 when the key is
                // already 7 returns without touching the tracker. Entity Framework rejects key
                // changes on an entity it tracks as Unchanged or Modified, so without the guard a
                // same-value write could throw there.
                if (_TimelineID != value)
                {
                    // Runs before the field write so the tracker still sees the old key. On a
                    // detached or Added entity the key may change freely; on other tracked states
                    // this is where the change is refused.
                    ReportPropertyChanging("TimelineID");
                    // The Int32 overload hands the value back as given. Zero and negative keys
                    // pass without any check, so uniqueness is left to the context and the store.
                    _TimelineID = StructuralObject.SetValidValue(value);
                    // Runs after the write, so PropertyChanged handlers reading TimelineID see the
                    // new key. The name must match the property exactly so the tracker can map the
                    // notification to this member.
                    ReportPropertyChanged("TimelineID");
                }
            }
        }
        /// <summary>
        /// Holds the key and defaults to 0 until it is set through the property or by
        /// materialization.
        /// </summary>
        private global::System.Int32 _TimelineID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1588
        {
            // As with every scalar member here, the getter has no side effects and does no lazy
            // loading. It reads whatever materialization or the setter last stored.
            get
            {
                return _UF1588;
            }
            set
            {
                // Unlike the key, this setter has no equality check. Assigning "a" over "a" still
                // reports a full changing/changed pair to the tracker and to any event handlers.
                ReportPropertyChanging("UF1588");
                // The true argument permits null, matching IsNullable=true on the attribute; with
                // false, SetValidValue would throw a ConstraintException for null. An empty string
                // is kept as an empty string, distinct from null.
                _UF1588 = StructuralObject.SetValidValue(value, true);
                // Reported after the field write, so PropertyChanged handlers that read UF1588
                // already see the new value.
                ReportPropertyChanged("UF1588");
            }
        }
        private global::System.String _UF1588;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1595
        {
            get
            {
                return _UF1595;
            }
            set
            {
                // If this call throws, the field below keeps its old value, because the write has
                // not happened yet at this point.
                ReportPropertyChanging("UF1595");
                _UF1595 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1595");
            }
        }
        private global::System.String _UF1595;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1596
        {
            get
            {
                return _UF1596;
            }
            set
            {
                ReportPropertyChanging("UF1596");
                // The setter does no trimming, case change or length check. Any string that
                // arrives, including whitespace only, is stored and later sent to the store
                // unchanged if the entity is saved.
                _UF1596 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1596");
            }
        }
        private global::System.String _UF1596;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1597
        {
            get
            {
                return _UF1597;
            }
            set
            {
                // The literal "UF1597" must stay in step with the property name and the conceptual
                // model. Renaming the property without updating both literals would send
                // notifications for a member name that no longer exists.
                ReportPropertyChanging("UF1597");
                _UF1597 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1597");
            }
        }
        private global::System.String _UF1597;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1601
        {
            // DataMember on the property makes DataContractSerializer read the value through this
            // getter and, on deserialization, write it through the setter, which raises the change
            // notifications even then.
            get
            {
                return _UF1601;
            }
            set
            {
                ReportPropertyChanging("UF1601");
                _UF1601 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1601");
            }
        }
        private global::System.String _UF1601;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1602
        {
            get
            {
                return _UF1602;
            }
            set
            {
                // Both notifications carry the same name and must stay paired. For a tracked
                // entity, Entity Framework expects each changing call to be matched by a changed
                // call for the same member before another member is reported.
                ReportPropertyChanging("UF1602");
                _UF1602 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1602");
            }
        }
        private global::System.String _UF1602;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1603
        {
            get
            {
                return _UF1603;
            }
            set
            {
                ReportPropertyChanging("UF1603");
                // For a non-null string, SetValidValue with true returns its argument, so this
                // line amounts to a plain assignment once the null rule is satisfied.
                _UF1603 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1603");
            }
        }
        private global::System.String _UF1603;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1607
        {
            // Reading never raises events; only the setter notifies. Code that wrote _UF1607
            // directly would change the value without the tracker knowing, and an otherwise
            // Unchanged entity would not save it.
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
        private global::System.String _UF1607;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1608
        {
            get
            {
                return _UF1608;
            }
            set
            {
                // The old and new values are never compared. Assigning null to a member that is
                // already null still passes through both notifications.
                ReportPropertyChanging("UF1608");
                _UF1608 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1608");
            }
        }
        private global::System.String _UF1608;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1609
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
        /// As a reference-type field it defaults to null, which the getter returns for an entity
        /// fresh from the factory.
        /// </summary>
        private global::System.String _UF1609;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1613
        {
            get
            {
                return _UF1613;
            }
            set
            {
                ReportPropertyChanging("UF1613");
                // A null stored here is written as a database null when SaveChanges sends this
                // member, because both the attribute and the true flag allow it.
                _UF1613 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1613");
            }
        }
        private global::System.String _UF1613;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1614
        {
            get
            {
                return _UF1614;
            }
            // The setter is public, so any code holding the entity can change UF1614. On a tracked
            // entity in the Unchanged state, such a change moves the entity to Modified.
            set
            {
                ReportPropertyChanging("UF1614");
                _UF1614 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1614");
            }
        }
        private global::System.String _UF1614;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1615
        {
            get
            {
                return _UF1615;
            }
            set
            {
                // ReportPropertyChanging also raises the PropertyChanging event, so a handler
                // attached to it still finds the old UF1615 in the field at this moment.
                ReportPropertyChanging("UF1615");
                _UF1615 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1615");
            }
        }
        private global::System.String _UF1615;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1619
        {
            get
            {
                return _UF1619;
            }
            set
            {
                ReportPropertyChanging("UF1619");
                // Assigning "x" stores "x", assigning null stores null, and assigning "" stores
                // the empty string; the getter returns each of these as stored.
                _UF1619 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1619");
            }
        }
        private global::System.String _UF1619;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1620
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
        /// The DataMember attribute sits on the property, not on this field, so serializers reach
        /// UF1620 only through the property accessors.
        /// </summary>
        private global::System.String _UF1620;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1621
        {
            get
            {
                return _UF1621;
            }
            // Setting several string members in a row produces one changing/changed pair per
            // assignment, in the order the assignments are made.
            set
            {
                ReportPropertyChanging("UF1621");
                _UF1621 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1621");
            }
        }
        private global::System.String _UF1621;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1622
        {
            get
            {
                return _UF1622;
            }
            set
            {
                // Nothing here checks whether the entity belongs to a context. On a detached
                // instance the notification calls still run and the value is simply stored.
                ReportPropertyChanging("UF1622");
                _UF1622 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1622");
            }
        }
        private global::System.String _UF1622;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1624
        {
            // No lock guards this field or its neighbours. Entities and their ObjectContext are
            // not thread-safe, so threads sharing one entity must synchronize their own access.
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
        private global::System.String _UF1624;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1625
        {
            get
            {
                return _UF1625;
            }
            set
            {
                ReportPropertyChanging("UF1625");
                // The result of SetValidValue is stored, not the raw value, so the nullability
                // rule is checked before the field changes. If that check failed, the changing
                // notification would already have been sent while the field kept its old value.
                _UF1625 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1625");
            }
        }
        private global::System.String _UF1625;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1626
        {
            // Besides DataContract serialization, XmlSerializer also writes UF1626, because it
            // carries no XmlIgnore, unlike the TimeLine navigation property.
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
        private global::System.String _UF1626;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1627
        {
            get
            {
                return _UF1627;
            }
            set
            {
                // The changing notification goes out before validation on the next line, so
                // handlers are told about a change even for a value that SetValidValue could still
                // reject.
                ReportPropertyChanging("UF1627");
                _UF1627 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1627");
            }
        }
        private global::System.String _UF1627;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1628
        {
            get
            {
                return _UF1628;
            }
            set
            {
                ReportPropertyChanging("UF1628");
                // PropertyChanged handlers run synchronously inside this setter. An exception from
                // one of them reaches the code that assigned UF1628, with the field already
                // holding the new value.
                _UF1628 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1628");
            }
        }
        private global::System.String _UF1628;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1629
        {
            get
            {
                return _UF1629;
            }
            set
            {
                // Every write raises both notifications, so bulk updates over many entities pay
                // for each one; batching assignments does not reduce the number of calls.
                ReportPropertyChanging("UF1629");
                _UF1629 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1629");
            }
        }
        private global::System.String _UF1629;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1631
        {
            get
            {
                return _UF1631;
            }
            set
            {
                // String is the only type here whose setter passes an explicit nullability flag.
                // The Nullable members further down call the one-argument SetValidValue overload
                // instead.
                ReportPropertyChanging("UF1631");
                _UF1631 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1631");
            }
        }
        private global::System.String _UF1631;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1632
        {
            get
            {
                // Two reads with no set between them return the same reference, since the getter
                // does nothing but return the field.
                return _UF1632;
            }
            set
            {
                ReportPropertyChanging("UF1632");
                _UF1632 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1632");
            }
        }
        private global::System.String _UF1632;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1633
        {
            get
            {
                return _UF1633;
            }
            set
            {
                ReportPropertyChanging("UF1633");
                // For strings, the null flag is the only validation applied. Any characters,
                // including control characters, are accepted as they are.
                _UF1633 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1633");
            }
        }
        private global::System.String _UF1633;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1634
        {
            get
            {
                return _UF1634;
            }
            set
            {
                // On a tracked entity, this call lets the tracker keep the current value as the
                // original before it is overwritten. That original is what concurrency checks and
                // original-value lookups read later.
                ReportPropertyChanging("UF1634");
                _UF1634 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1634");
            }
        }
        private global::System.String _UF1634;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1635
        {
            get
            {
                return _UF1635;
            }
            set
            {
                ReportPropertyChanging("UF1635");
                // Because the field is written between the two calls, any code that reads UF1635
                // must not rely on it from inside a PropertyChanging handler; there it still holds
                // the previous value.
                _UF1635 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1635");
            }
        }
        private global::System.String _UF1635;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1636
        {
            get
            {
                return _UF1636;
            }
            set
            {
                ReportPropertyChanging("UF1636");
                // The property name passed here is also the name that INotifyPropertyChanged
                // listeners receive, so bindings keyed on "UF1636" depend on this literal.
                _UF1636 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1636");
            }
        }
        private global::System.String _UF1636;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1637
        {
            get
            {
                return _UF1637;
            }
            set
            {
                ReportPropertyChanging("UF1637");
                // A failure inside SetValidValue or ReportPropertyChanged leaves the tracker
                // having seen a changing call without its matching changed call.
                _UF1637 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1637");
            }
        }
        private global::System.String _UF1637;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1638
        {
            get
            {
                return _UF1638;
            }
            set
            {
                ReportPropertyChanging("UF1638");
                // Assigning the value the member already holds costs the same as a real change,
                // since nothing short-circuits the notifications.
                _UF1638 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1638");
            }
        }
        private global::System.String _UF1638;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1639
        {
            get
            {
                return _UF1639;
            }
            set
            {
                ReportPropertyChanging("UF1639");
                // Nothing in this entity ties UF1639 to any other member. Each scalar is set,
                // validated and reported independently of the others.
                _UF1639 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1639");
            }
        }
        private global::System.String _UF1639;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1640
        {
            get
            {
                return _UF1640;
            }
            set
            {
                ReportPropertyChanging("UF1640");
                // The assignment is not undoable here. Reverting a tracked change relies on the
                // context, for example by refreshing from the store, not on this setter.
                _UF1640 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1640");
            }
        }
        private global::System.String _UF1640;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1641
        {
            get
            {
                return _UF1641;
            }
            set
            {
                // This is the last string member before the first Int64 one. Every string setter
                // in the class uses the flag true, so all of them accept null.
                ReportPropertyChanging("UF1641");
                _UF1641 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1641");
            }
        }
        private global::System.String _UF1641;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1642
        {
            // Nullable<Int64>: HasValue false means no value is stored, and 0 is a real value
            // distinct from null.
            get
            {
                return _UF1642;
            }
            set
            {
                ReportPropertyChanging("UF1642");
                // The one-argument overload for Nullable<Int64> checks nothing and returns its
                // argument, so null and every long from Int64.MinValue to Int64.MaxValue are
                // stored. An int assigned here widens implicitly: UF1642 = 5 stores 5L.
                _UF1642 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1642");
            }
        }
        /// <summary>
        /// Defaults to null, not 0, so a new entity reports HasValue false for UF1642.
        /// </summary>
        private Nullable<global::System.Int64> _UF1642;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1643
        {
            get
            {
                return _UF1643;
            }
            set
            {
                ReportPropertyChanging("UF1643");
                // A string member placed between numeric ones; its setter still passes true, so
                // null is accepted as with every other string here.
                _UF1643 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1643");
            }
        }
        private global::System.String _UF1643;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1644
        {
            // Returns Nullable<DateTime>. Callers must test HasValue or use GetValueOrDefault
            // before reading Value, because reading Value when there is no value throws
            // InvalidOperationException.
            get
            {
                return _UF1644;
            }
            set
            {
                ReportPropertyChanging("UF1644");
                // No conversion is done. The DateTime keeps the Kind and ticks the caller
                // supplied, and extreme values such as DateTime.MinValue pass here, because any
                // range limits of the store are not checked in this setter.
                _UF1644 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1644");
            }
        }
        private Nullable<global::System.DateTime> _UF1644;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1645
        {
            get
            {
                return _UF1645;
            }
            set
            {
                ReportPropertyChanging("UF1645");
                // UF1645 = -1 stores -1, and UF1645 = null clears the value; both raise the
                // notification pair. Assigning a long requires an explicit cast at the call site.
                _UF1645 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1645");
            }
        }
        /// <summary>
        /// Nullable&lt;Int32&gt; field whose default is null, so an untouched UF1645 reads back
        /// with HasValue false.
        /// </summary>
        private Nullable<global::System.Int32> _UF1645;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1646
        {
            get
            {
                return _UF1646;
            }
            set
            {
                ReportPropertyChanging("UF1646");
                // Same pattern as the other string setters: the notification names and the
                // SetValidValue flag are the only parts that carry member-specific meaning.
                _UF1646 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1646");
            }
        }
        private global::System.String _UF1646;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1647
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
        private global::System.String _UF1647;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1648
        {
            get
            {
                return _UF1648;
            }
            set
            {
                ReportPropertyChanging("UF1648");
                // Like UF1642, this uses the unchecked Nullable<Int64> overload. Any 64-bit value
                // or null is stored without range checks.
                _UF1648 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1648");
            }
        }
        private Nullable<global::System.Int64> _UF1648;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1649
        {
            get
            {
                return _UF1649;
            }
            set
            {
                ReportPropertyChanging("UF1649");
                // Setting the same DateTime twice still reports two changes, because no comparison
                // of instants or Kind is made before the write.
                _UF1649 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1649");
            }
        }
        private Nullable<global::System.DateTime> _UF1649;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1650
        {
            get
            {
                return _UF1650;
            }
            set
            {
                ReportPropertyChanging("UF1650");
                // Accepts any Int32 or null. Int32.MinValue and Int32.MaxValue are stored as they
                // are, with no clamping.
                _UF1650 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1650");
            }
        }
        private Nullable<global::System.Int32> _UF1650;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1651
        {
            get
            {
                return _UF1651;
            }
            set
            {
                ReportPropertyChanging("UF1651");
                // A null written here can later be set back to a string and back again; each
                // transition is reported, and the tracker keeps the value from before the first
                // change as the original.
                _UF1651 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1651");
            }
        }
        private global::System.String _UF1651;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1652
        {
            get
            {
                return _UF1652;
            }
            set
            {
                ReportPropertyChanging("UF1652");
                // ReportPropertyChanging is called whether or not the entity is attached. For a
                // detached entity, only the PropertyChanging event is raised.
                _UF1652 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1652");
            }
        }
        private global::System.String _UF1652;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1653
        {
            get
            {
                return _UF1653;
            }
            set
            {
                ReportPropertyChanging("UF1653");
                // Setter order matters: moving the assignment above ReportPropertyChanging would
                // make the tracker capture the new value as the original and lose the old one.
                _UF1653 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1653");
            }
        }
        private global::System.String _UF1653;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1654
        {
            get
            {
                return _UF1654;
            }
            set
            {
                ReportPropertyChanging("UF1654");
                // Storing an empty string instead of null is a different state. Queries that test
                // UF1654 for null will not match "" here.
                _UF1654 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1654");
            }
        }
        private global::System.String _UF1654;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1655
        {
            get
            {
                return _UF1655;
            }
            set
            {
                ReportPropertyChanging("UF1655");
                // The changed call is where the tracker marks UF1655 as modified. If it were
                // removed, the new value would stay in memory but would not be persisted for an
                // otherwise Unchanged entity.
                _UF1655 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1655");
            }
        }
        private global::System.String _UF1655;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1656
        {
            get
            {
                return _UF1656;
            }
            set
            {
                ReportPropertyChanging("UF1656");
                // No arithmetic is performed on assignment, so there is no overflow risk in this
                // setter; any overflow would come from the caller's own computation before the
                // value arrives.
                _UF1656 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1656");
            }
        }
        private Nullable<global::System.Int64> _UF1656;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1657
        {
            get
            {
                return _UF1657;
            }
            set
            {
                ReportPropertyChanging("UF1657");
                // The DateTime value is stored as a Nullable copy of a value type, so later
                // changes to the caller's variable do not affect UF1657.
                _UF1657 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1657");
            }
        }
        private Nullable<global::System.DateTime> _UF1657;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1658
        {
            get
            {
                return _UF1658;
            }
            set
            {
                ReportPropertyChanging("UF1658");
                // A nullable int here and a nullable long in UF1656 are separate members with
                // separate fields; assigning one never updates the other.
                _UF1658 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1658");
            }
        }
        private Nullable<global::System.Int32> _UF1658;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1659
        {
            get
            {
                return _UF1659;
            }
            set
            {
                ReportPropertyChanging("UF1659");
                // Deserializers that set members in declaration order will raise a
                // changing/changed pair for UF1659 as they go, just as a caller's assignment
                // would.
                _UF1659 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1659");
            }
        }
        private global::System.String _UF1659;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1660
        {
            get
            {
                return _UF1660;
            }
            set
            {
                ReportPropertyChanging("UF1660");
                // A value of any length is accepted here, including strings of millions of
                // characters; only the store can refuse it, and then at SaveChanges time.
                _UF1660 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1660");
            }
        }
        private global::System.String _UF1660;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1661
        {
            get
            {
                return _UF1661;
            }
            set
            {
                ReportPropertyChanging("UF1661");
                // The flag is true, and for this setter that is the entire validation: null
                // passes, non-null passes.
                _UF1661 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1661");
            }
        }
        private global::System.String _UF1661;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1662
        {
            // Returns the Nullable<Int64> field; comparing it to an int with == compares values
            // after lifting, so UF1662 == 0 is false when there is no value.
            get
            {
                return _UF1662;
            }
            set
            {
                ReportPropertyChanging("UF1662");
                // Passing null through the one-argument overload returns null, so clearing UF1662
                // is a valid assignment that still reports a change.
                _UF1662 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1662");
            }
        }
        private Nullable<global::System.Int64> _UF1662;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1663
        {
            get
            {
                return _UF1663;
            }
            set
            {
                ReportPropertyChanging("UF1663");
                // If a PropertyChanging handler throws, the exception escapes before SetValidValue
                // runs and UF1663 keeps its previous string.
                _UF1663 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1663");
            }
        }
        private global::System.String _UF1663;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1664
        {
            get
            {
                return _UF1664;
            }
            set
            {
                ReportPropertyChanging("UF1664");
                // Each string member stores only a reference to its string; strings are immutable,
                // so later changes to other references cannot alter UF1664.
                _UF1664 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1664");
            }
        }
        private global::System.String _UF1664;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1665
        {
            get
            {
                return _UF1665;
            }
            set
            {
                ReportPropertyChanging("UF1665");
                // The literal repeated in both calls is the member's identity for the tracker; a
                // mismatch between them would break the pairing that a tracked entity requires.
                _UF1665 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1665");
            }
        }
        private global::System.String _UF1665;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1666
        {
            get
            {
                return _UF1666;
            }
            set
            {
                ReportPropertyChanging("UF1666");
                // Assigning within a loop raises the pair on every iteration, even when the final
                // value equals the starting one.
                _UF1666 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1666");
            }
        }
        private global::System.String _UF1666;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1667
        {
            get
            {
                return _UF1667;
            }
            set
            {
                ReportPropertyChanging("UF1667");
                // Setting UF1667 on an entity in the Added state records the value for the insert;
                // no original value is needed in that state.
                _UF1667 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1667");
            }
        }
        private global::System.String _UF1667;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1668
        {
            get
            {
                return _UF1668;
            }
            set
            {
                ReportPropertyChanging("UF1668");
                // For a Deleted entity, changes are reported to the tracker like in any other
                // state; this setter has no check of its own for entity state.
                _UF1668 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1668");
            }
        }
        private global::System.String _UF1668;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1669
        {
            get
            {
                return _UF1669;
            }
            set
            {
                ReportPropertyChanging("UF1669");
                // Because the value is validated only for null, callers that need a particular
                // format for UF1669 must enforce it before assigning.
                _UF1669 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1669");
            }
        }
        private global::System.String _UF1669;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1670
        {
            get
            {
                return _UF1670;
            }
            set
            {
                ReportPropertyChanging("UF1670");
                // The attribute's IsNullable=true and this true flag describe the same rule;
                // keeping them in agreement keeps model metadata and runtime validation
                // consistent.
                _UF1670 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1670");
            }
        }
        private global::System.String _UF1670;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1671
        {
            get
            {
                return _UF1671;
            }
            set
            {
                ReportPropertyChanging("UF1671");
                // Null in, null out; "abc" in, "abc" out. SetValidValue does nothing further to a
                // string value.
                _UF1671 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1671");
            }
        }
        private global::System.String _UF1671;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1672
        {
            get
            {
                return _UF1672;
            }
            set
            {
                ReportPropertyChanging("UF1672");
                // Nullable<Int64> setters cannot throw on null; unlike a string setter with a
                // false flag, there is no nullability exception path here.
                _UF1672 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1672");
            }
        }
        private Nullable<global::System.Int64> _UF1672;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1673
        {
            get
            {
                return _UF1673;
            }
            set
            {
                ReportPropertyChanging("UF1673");
                // Changing and changed bracket the write so handlers and the tracker observe a
                // consistent before-and-after for UF1673.
                _UF1673 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1673");
            }
        }
        private global::System.String _UF1673;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1674
        {
            get
            {
                return _UF1674;
            }
            set
            {
                ReportPropertyChanging("UF1674");
                // This setter raises no exception of its own, so any failure here comes from the
                // notification calls or their event handlers.
                _UF1674 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1674");
            }
        }
        private global::System.String _UF1674;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1675
        {
            get
            {
                return _UF1675;
            }
            set
            {
                ReportPropertyChanging("UF1675");
                // Setting UF1675 on an entity obtained with MergeOption.NoTracking reaches no
                // tracker, so the change is not saved unless the entity is attached afterwards.
                _UF1675 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1675");
            }
        }
        private global::System.String _UF1675;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1676
        {
            get
            {
                return _UF1676;
            }
            set
            {
                ReportPropertyChanging("UF1676");
                // The string is stored as the caller supplied it; case-sensitive comparisons
                // elsewhere will see exactly this casing.
                _UF1676 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1676");
            }
        }
        private global::System.String _UF1676;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1677
        {
            get
            {
                return _UF1677;
            }
            set
            {
                ReportPropertyChanging("UF1677");
                // A PropertyChanged subscriber that writes back to UF1677 re-enters this setter,
                // producing a nested pair after the outer one has completed.
                _UF1677 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1677");
            }
        }
        private global::System.String _UF1677;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1678
        {
            get
            {
                return _UF1678;
            }
            set
            {
                ReportPropertyChanging("UF1678");
                // Nothing distinguishes this member's setter from the other string setters; the
                // member name string is the only thing that differs between them.
                _UF1678 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1678");
            }
        }
        private global::System.String _UF1678;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1679
        {
            get
            {
                return _UF1679;
            }
            set
            {
                ReportPropertyChanging("UF1679");
                // A value set before attaching is taken as current when the entity is attached,
                // and the attach itself does not mark this member modified.
                _UF1679 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1679");
            }
        }
        private global::System.String _UF1679;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1680
        {
            get
            {
                return _UF1680;
            }
            set
            {
                ReportPropertyChanging("UF1680");
                // Validation happens before the write and notification after it, so the only
                // window where UF1680 holds a half-applied state is between these calls.
                _UF1680 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1680");
            }
        }
        private global::System.String _UF1680;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1681
        {
            get
            {
                return _UF1681;
            }
            set
            {
                ReportPropertyChanging("UF1681");
                // Identical strings stored in different members are not linked; changing one
                // leaves the others as they were.
                _UF1681 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1681");
            }
        }
        private global::System.String _UF1681;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1682
        {
            get
            {
                return _UF1682;
            }
            set
            {
                ReportPropertyChanging("UF1682");
                // The last string member before a DateTime; its null handling matches every
                // earlier string setter.
                _UF1682 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1682");
            }
        }
        private global::System.String _UF1682;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1683
        {
            // A DateTime value read here comes straight from the field; no time zone adjustment
            // happens on read.
            get
            {
                return _UF1683;
            }
            set
            {
                ReportPropertyChanging("UF1683");
                // Nullable<DateTime> overload: returns the value unchanged, so null clears the
                // member and any DateTime is stored as given.
                _UF1683 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1683");
            }
        }
        private Nullable<global::System.DateTime> _UF1683;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1684
        {
            get
            {
                return _UF1684;
            }
            set
            {
                ReportPropertyChanging("UF1684");
                // Like every Int64 member here, assigning Int64.MaxValue stores it as is; there is
                // no upper bound in this code.
                _UF1684 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1684");
            }
        }
        private Nullable<global::System.Int64> _UF1684;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1685
        {
            get
            {
                return _UF1685;
            }
            set
            {
                ReportPropertyChanging("UF1685");
                // Empty and null remain different states for UF1685, so code that treats them
                // alike must normalise before assigning.
                _UF1685 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1685");
            }
        }
        private global::System.String _UF1685;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1686
        {
            get
            {
                return _UF1686;
            }
            set
            {
                ReportPropertyChanging("UF1686");
                // Raising the events synchronously means UI bound to UF1686 updates on the thread
                // that made the assignment.
                _UF1686 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1686");
            }
        }
        private global::System.String _UF1686;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1687
        {
            get
            {
                return _UF1687;
            }
            set
            {
                ReportPropertyChanging("UF1687");
                // No length limit is enforced in this setter.
                _UF1687 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1687");
            }
        }
        private global::System.String _UF1687;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1688
        {
            get
            {
                return _UF1688;
            }
            set
            {
                ReportPropertyChanging("UF1688");
                // Both notification calls run even when the entity has no subscribers and no
                // context, so the cost of a set is constant.
                _UF1688 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1688");
            }
        }
        private global::System.String _UF1688;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1689
        {
            get
            {
                return _UF1689;
            }
            set
            {
                ReportPropertyChanging("UF1689");
                // Two instants that differ only in Kind are stored as different values, because no
                // normalisation happens before the write.
                _UF1689 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1689");
            }
        }
        private Nullable<global::System.DateTime> _UF1689;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1690
        {
            get
            {
                return _UF1690;
            }
            set
            {
                ReportPropertyChanging("UF1690");
                // Negative values pass unchecked: UF1690 = -1 stores -1L.
                _UF1690 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1690");
            }
        }
        private Nullable<global::System.Int64> _UF1690;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1691
        {
            get
            {
                return _UF1691;
            }
            set
            {
                ReportPropertyChanging("UF1691");
                // Assigning 0 gives HasValue true with Value 0, which is different from leaving
                // UF1691 without a value.
                _UF1691 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1691");
            }
        }
        private Nullable<global::System.Int32> _UF1691;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1692
        {
            get
            {
                return _UF1692;
            }
            set
            {
                ReportPropertyChanging("UF1692");
                // Same nullable string rule: the true flag lets null through to the field.
                _UF1692 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1692");
            }
        }
        private global::System.String _UF1692;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1693
        {
            get
            {
                return _UF1693;
            }
            set
            {
                ReportPropertyChanging("UF1693");
                // When UF1693 is set during materialization, the tracker is not yet following the
                // entity, so no modification is recorded for the loaded value.
                _UF1693 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1693");
            }
        }
        private global::System.String _UF1693;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1694
        {
            get
            {
                return _UF1694;
            }
            set
            {
                ReportPropertyChanging("UF1694");
                // Because the setter compares nothing, change detection for UF1694 is based only
                // on assignments, not on actual differences between values.
                _UF1694 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1694");
            }
        }
        private global::System.String _UF1694;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1695
        {
            get
            {
                return _UF1695;
            }
            set
            {
                ReportPropertyChanging("UF1695");
                // No widening or narrowing happens in the setter; the value arrives already typed
                // as Nullable<Int64>.
                _UF1695 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1695");
            }
        }
        private Nullable<global::System.Int64> _UF1695;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1696
        {
            get
            {
                return _UF1696;
            }
            set
            {
                ReportPropertyChanging("UF1696");
                // A null DateTime here means no value; it is not converted to DateTime.MinValue or
                // any other default.
                _UF1696 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1696");
            }
        }
        private Nullable<global::System.DateTime> _UF1696;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1697
        {
            get
            {
                return _UF1697;
            }
            set
            {
                ReportPropertyChanging("UF1697");
                // An explicit cast from long to int? at the call site decides overflow behaviour
                // before this setter runs; the setter itself stores whatever int it receives.
                _UF1697 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1697");
            }
        }
        private Nullable<global::System.Int32> _UF1697;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1698
        {
            get
            {
                return _UF1698;
            }
            set
            {
                ReportPropertyChanging("UF1698");
                // The string setters from here to UF1718 repeat the same three steps; each reports
                // only its own name.
                _UF1698 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1698");
            }
        }
        private global::System.String _UF1698;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1699
        {
            get
            {
                return _UF1699;
            }
            set
            {
                ReportPropertyChanging("UF1699");
                // Writing the same string again still reports a change pair.
                _UF1699 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1699");
            }
        }
        private global::System.String _UF1699;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1700
        {
            get
            {
                return _UF1700;
            }
            set
            {
                ReportPropertyChanging("UF1700");
                // Like all string members, UF1700 is serialized under its property name by
                // DataContractSerializer because of DataMember.
                _UF1700 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1700");
            }
        }
        private global::System.String _UF1700;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1701
        {
            get
            {
                return _UF1701;
            }
            set
            {
                ReportPropertyChanging("UF1701");
                // The notification literal matches the property name exactly; it is
                // case-sensitive.
                _UF1701 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1701");
            }
        }
        private global::System.String _UF1701;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1702
        {
            get
            {
                return _UF1702;
            }
            set
            {
                ReportPropertyChanging("UF1702");
                // Setting UF1702 inside a PropertyChanged handler for another member is allowed,
                // because that member's pair has already been closed.
                _UF1702 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1702");
            }
        }
        private global::System.String _UF1702;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1703
        {
            get
            {
                return _UF1703;
            }
            set
            {
                ReportPropertyChanging("UF1703");
                // A null value passes SetValidValue and is stored.
                _UF1703 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1703");
            }
        }
        private global::System.String _UF1703;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1704
        {
            get
            {
                return _UF1704;
            }
            set
            {
                ReportPropertyChanging("UF1704");
                // The value is not escaped or encoded here; any encoding is done by the store
                // provider at save time.
                _UF1704 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1704");
            }
        }
        private global::System.String _UF1704;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1705
        {
            get
            {
                return _UF1705;
            }
            set
            {
                ReportPropertyChanging("UF1705");
                // Each assignment is handled on its own; no batching or coalescing of
                // notifications happens in this setter.
                _UF1705 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1705");
            }
        }
        private global::System.String _UF1705;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1706
        {
            get
            {
                return _UF1706;
            }
            set
            {
                ReportPropertyChanging("UF1706");
                // The changing call comes first so the tracker can keep the original UF1706 before
                // it is replaced.
                _UF1706 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1706");
            }
        }
        private global::System.String _UF1706;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1707
        {
            get
            {
                return _UF1707;
            }
            set
            {
                ReportPropertyChanging("UF1707");
                // If this setter runs during deserialization on a detached instance, only the
                // property events are raised.
                _UF1707 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1707");
            }
        }
        private global::System.String _UF1707;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1708
        {
            get
            {
                return _UF1708;
            }
            set
            {
                ReportPropertyChanging("UF1708");
                // Last of this run of consecutive string members; null handling is the same as for
                // the others.
                _UF1708 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1708");
            }
        }
        private global::System.String _UF1708;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1710
        {
            get
            {
                return _UF1710;
            }
            set
            {
                ReportPropertyChanging("UF1710");
                // Same pattern: changing, null-permitting validation, write, then changed.
                _UF1710 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1710");
            }
        }
        private global::System.String _UF1710;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1711
        {
            get
            {
                return _UF1711;
            }
            set
            {
                ReportPropertyChanging("UF1711");
                // The setter accepts any string, so constraints on UF1711's content must be
                // enforced outside this class.
                _UF1711 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1711");
            }
        }
        private global::System.String _UF1711;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1712
        {
            get
            {
                return _UF1712;
            }
            set
            {
                ReportPropertyChanging("UF1712");
                // A value assigned here replaces the previous string without merging or appending.
                _UF1712 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1712");
            }
        }
        private global::System.String _UF1712;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1713
        {
            get
            {
                return _UF1713;
            }
            set
            {
                ReportPropertyChanging("UF1713");
                // Changing UF1713 alone is enough to mark a tracked Unchanged entity as Modified.
                _UF1713 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1713");
            }
        }
        private global::System.String _UF1713;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1714
        {
            get
            {
                return _UF1714;
            }
            set
            {
                ReportPropertyChanging("UF1714");
                // The field is written between the two notifications and nowhere else in this
                // class.
                _UF1714 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1714");
            }
        }
        private global::System.String _UF1714;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1715
        {
            get
            {
                return _UF1715;
            }
            set
            {
                ReportPropertyChanging("UF1715");
                // Repeated assignments of one value are not filtered; each produces events.
                _UF1715 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1715");
            }
        }
        private global::System.String _UF1715;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1716
        {
            get
            {
                return _UF1716;
            }
            set
            {
                ReportPropertyChanging("UF1716");
                // The name literal ties this notification to UF1716 and must follow any rename.
                _UF1716 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1716");
            }
        }
        private global::System.String _UF1716;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1717
        {
            get
            {
                return _UF1717;
            }
            set
            {
                ReportPropertyChanging("UF1717");
                // Null passes the true flag and is stored as null.
                _UF1717 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1717");
            }
        }
        private global::System.String _UF1717;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1718
        {
            get
            {
                return _UF1718;
            }
            set
            {
                ReportPropertyChanging("UF1718");
                // The last string member; the members after it are all Nullable value types.
                _UF1718 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1718");
            }
        }
        private global::System.String _UF1718;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1729
        {
            get
            {
                return _UF1729;
            }
            set
            {
                ReportPropertyChanging("UF1729");
                // Stores the DateTime as given, including any Kind, with no range check.
                _UF1729 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1729");
            }
        }
        private Nullable<global::System.DateTime> _UF1729;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1730
        {
            get
            {
                return _UF1730;
            }
            set
            {
                ReportPropertyChanging("UF1730");
                // Any long or null is stored unchanged.
                _UF1730 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1730");
            }
        }
        private Nullable<global::System.Int64> _UF1730;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1731
        {
            get
            {
                return _UF1731;
            }
            set
            {
                ReportPropertyChanging("UF1731");
                // Any int or null is stored unchanged; 0 is a value, not an absence.
                _UF1731 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1731");
            }
        }
        private Nullable<global::System.Int32> _UF1731;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1735
        {
            get
            {
                return _UF1735;
            }
            set
            {
                ReportPropertyChanging("UF1735");
                // Int64 setter without bounds; UF1735 = Int64.MinValue is accepted.
                _UF1735 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1735");
            }
        }
        private Nullable<global::System.Int64> _UF1735;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1736
        {
            get
            {
                return _UF1736;
            }
            set
            {
                ReportPropertyChanging("UF1736");
                // A DateTime of any Kind is accepted; comparisons across Kinds elsewhere will see
                // exactly what was stored.
                _UF1736 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1736");
            }
        }
        private Nullable<global::System.DateTime> _UF1736;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1737
        {
            get
            {
                return _UF1737;
            }
            set
            {
                ReportPropertyChanging("UF1737");
                // Null clears UF1737 and still raises both notifications.
                _UF1737 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1737");
            }
        }
        private Nullable<global::System.Int32> _UF1737;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1741
        {
            get
            {
                return _UF1741;
            }
            set
            {
                ReportPropertyChanging("UF1741");
                // DateTime member with the same one-argument validation; nothing is rejected.
                _UF1741 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1741");
            }
        }
        private Nullable<global::System.DateTime> _UF1741;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1743
        {
            get
            {
                return _UF1743;
            }
            set
            {
                ReportPropertyChanging("UF1743");
                // Int32 member; negative values are stored unchanged.
                _UF1743 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1743");
            }
        }
        private Nullable<global::System.Int32> _UF1743;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1842
        {
            get
            {
                return _UF1842;
            }
            set
            {
                ReportPropertyChanging("UF1842");
                // Int64 member; validation is a pass-through for every value including null.
                _UF1842 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1842");
            }
        }
        private Nullable<global::System.Int64> _UF1842;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1845
        {
            get
            {
                return _UF1845;
            }
            set
            {
                ReportPropertyChanging("UF1845");
                // As with the other Nullable members, assigning the current value again is still
                // reported.
                _UF1845 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1845");
            }
        }
        private Nullable<global::System.Int64> _UF1845;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1846
        {
            get
            {
                return _UF1846;
            }
            set
            {
                ReportPropertyChanging("UF1846");
                // A nullable int; assigning null gives HasValue false.
                _UF1846 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1846");
            }
        }
        private Nullable<global::System.Int32> _UF1846;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1847
        {
            get
            {
                return _UF1847;
            }
            set
            {
                ReportPropertyChanging("UF1847");
                // No adjustment to the DateTime is made before storing.
                _UF1847 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1847");
            }
        }
        private Nullable<global::System.DateTime> _UF1847;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1848
        {
            get
            {
                return _UF1848;
            }
            set
            {
                ReportPropertyChanging("UF1848");
                // Another unchecked Nullable<Int64> member.
                _UF1848 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1848");
            }
        }
        private Nullable<global::System.Int64> _UF1848;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1851
        {
            get
            {
                return _UF1851;
            }
            set
            {
                ReportPropertyChanging("UF1851");
                // Stores any long or null without inspection.
                _UF1851 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1851");
            }
        }
        private Nullable<global::System.Int64> _UF1851;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1852
        {
            get
            {
                return _UF1852;
            }
            set
            {
                ReportPropertyChanging("UF1852");
                // DateTime stored unchanged; null means no value.
                _UF1852 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1852");
            }
        }
        private Nullable<global::System.DateTime> _UF1852;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1853
        {
            get
            {
                return _UF1853;
            }
            set
            {
                ReportPropertyChanging("UF1853");
                // Same Int64 pattern; no range or sign check.
                _UF1853 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1853");
            }
        }
        private Nullable<global::System.Int64> _UF1853;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1858
        {
            get
            {
                return _UF1858;
            }
            set
            {
                ReportPropertyChanging("UF1858");
                // Nullable<Int32>: null or any int is stored.
                _UF1858 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1858");
            }
        }
        private Nullable<global::System.Int32> _UF1858;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1859
        {
            get
            {
                return _UF1859;
            }
            set
            {
                ReportPropertyChanging("UF1859");
                // DateTime values pass straight through SetValidValue.
                _UF1859 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1859");
            }
        }
        private Nullable<global::System.DateTime> _UF1859;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1864
        {
            get
            {
                return _UF1864;
            }
            set
            {
                ReportPropertyChanging("UF1864");
                // Nullable<Int64>: the one-argument overload never rejects a value.
                _UF1864 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1864");
            }
        }
        private Nullable<global::System.Int64> _UF1864;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1865
        {
            get
            {
                return _UF1865;
            }
            set
            {
                ReportPropertyChanging("UF1865");
                // DateTime member; ordering and Kind of the value are kept as supplied.
                _UF1865 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1865");
            }
        }
        private Nullable<global::System.DateTime> _UF1865;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1866
        {
            get
            {
                return _UF1866;
            }
            set
            {
                ReportPropertyChanging("UF1866");
                // Int32 member with the same unchecked validation as the other Nullable ints.
                _UF1866 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1866");
            }
        }
        private Nullable<global::System.Int32> _UF1866;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1877
        {
            get
            {
                return _UF1877;
            }
            set
            {
                ReportPropertyChanging("UF1877");
                // Null or any DateTime is accepted.
                _UF1877 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1877");
            }
        }
        private Nullable<global::System.DateTime> _UF1877;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1893
        {
            get
            {
                return _UF1893;
            }
            set
            {
                ReportPropertyChanging("UF1893");
                // Stored unchanged, with both notifications raised.
                _UF1893 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1893");
            }
        }
        private Nullable<global::System.DateTime> _UF1893;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1906
        {
            get
            {
                return _UF1906;
            }
            set
            {
                ReportPropertyChanging("UF1906");
                // Any long value or null passes.
                _UF1906 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1906");
            }
        }
        private Nullable<global::System.Int64> _UF1906;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1913
        {
            get
            {
                return _UF1913;
            }
            set
            {
                ReportPropertyChanging("UF1913");
                // Stored unchanged, and the change is reported like every other member.
                _UF1913 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1913");
            }
        }
        private Nullable<global::System.DateTime> _UF1913;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1925
        {
            get
            {
                return _UF1925;
            }
            set
            {
                ReportPropertyChanging("UF1925");
                // The last scalar member; null or any int is accepted, and it is reported like the
                // rest.
                _UF1925 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1925");
            }
        }
        private Nullable<global::System.Int32> _UF1925;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__3811BCD5", "TimeLine")]
        public TimeLine TimeLine
        {
            // The reference is resolved on every access through the RelationshipManager. Value is
            // null both when no TimeLine is related and when the related one has not been loaded;
            // check TimeLineReference.IsLoaded or call Load to tell these apart. XmlIgnore and
            // SoapIgnore keep XML and SOAP serializers from walking into the related entity, while
            // DataMember lets DataContractSerializer include it.
            get
            {
                // The relationship name joins the namespace from the attribute with the
                // relationship name, and the target role is "TimeLine". The same pair appears in
                // the setter and in TimeLineReference, so all three must change together.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "TimeLine").Value;
            }
            // Assigning a TimeLine relates this entity to it, and assigning null removes the
            // relationship. When this entity is tracked, relating it to an untracked TimeLine
            // brings that TimeLine into the context as Added.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "TimeLine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TimeLine> TimeLineReference
        {
            // Exposes the EntityReference itself, so callers can use Load, IsLoaded and EntityKey.
            // Browsable(false) keeps it out of designer property grids.
            get
            {
                // GetRelatedReference returns the reference that the TimeLine property reads
                // through, so after Load succeeds and a related row exists, TimeLine is no longer
                // null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "TimeLine");
            }
            // Takes a reference object rebuilt by deserialization and wires it into this entity's
            // RelationshipManager for the same relationship and role used above.
            set
            {
                // A null value is ignored, so assigning null here never clears the relationship;
                // assign TimeLine = null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__3811BCD5", "TimeLine", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
