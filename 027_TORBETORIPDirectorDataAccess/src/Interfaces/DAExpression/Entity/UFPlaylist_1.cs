/*
 * Defines an Entity Framework entity object, mapped through EDM attributes, that holds one record.
 * The record is keyed by the Int32 IpdBasedPlaylistID and carries a long run of nullable string,
 * Int64, Int32 and DateTime columns, plus a link to one related IpdBasedPlaylist entity. Every
 * scalar property keeps its value in a private field and sends each write through the same steps:
 * a partial Changing hook, a changing report to the EntityObject base,
 * StructuralObject.SetValidValue, the store, a changed report, then a partial Changed hook. The
 * key setter alone skips these steps when the new value equals the old one. The static factory
 * fills only the key, so every other column starts null. The navigation pair reads and writes
 * through the base class's RelationshipManager, using one relationship name and one role string.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFPlaylist_1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UFPlaylist_1 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFPlaylist_1 object.
        /// </summary>
        /// <param name="ipdBasedPlaylistID">Initial value of the IpdBasedPlaylistID property.</param>
        public static UFPlaylist_1 CreateUFPlaylist_1(global::System.Int32 ipdBasedPlaylistID)
        {
            // Uses the parameterless constructor, so every field starts at its CLR default: null
            // for each string and nullable column, and 0 for the key until the next line assigns
            // it.
            UFPlaylist_1 uFPlaylist_1 = new UFPlaylist_1();
            // Assigns through the property setter, not the field, so the key passes the equality
            // guard and the change reports; on a fresh object holding 0, passing 0 skips every
            // step, while passing 7 runs the full sequence.
            uFPlaylist_1.IpdBasedPlaylistID = ipdBasedPlaylistID;
            // The new entity is not attached to any context here; because Entity Framework
            // identifies tracked entities by key, one context cannot track two instances that
            // share this key value.
            return uFPlaylist_1;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistID
        {
            // Plain read of the backing field; an instance made with new rather than the factory
            // returns 0 here until a key is assigned.
            get
            {
                return _IpdBasedPlaylistID;
            }
            set
            {
                // Only the key setter has this guard, so writing back the value it already holds,
                // for example 12 over 12, calls no hook and makes no report; a changing report on
                // the key of a tracked entity is refused whatever the number, so the guard keeps
                // harmless rewrites from failing.
                if (_IpdBasedPlaylistID != value)
                {
                    // Runs before anything is reported, while the field still holds the old key,
                    // so an implementation can compare old and new or throw to reject the value
                    // with nothing changed.
                    OnIpdBasedPlaylistIDChanging(value);
                    // Besides raising PropertyChanging, this informs the context's change tracker;
                    // for an entity tracked in any state other than Added, Entity Framework
                    // rejects a key change here with an InvalidOperationException, and the field
                    // keeps its old value.
                    ReportPropertyChanging("IpdBasedPlaylistID");
                    // The Int32 overload returns the value as given; there is no null to check
                    // because the type cannot hold one, which matches IsNullable=false on the
                    // attribute.
                    _IpdBasedPlaylistID = StructuralObject.SetValidValue(value);
                    // Comes after the store so that PropertyChanged listeners reading
                    // IpdBasedPlaylistID already see the new key, for example 12 rather than the
                    // previous 7.
                    ReportPropertyChanged("IpdBasedPlaylistID");
                    // Reached only when every earlier step has succeeded, so an implementation can
                    // rely on the new key being stored and reported.
                    OnIpdBasedPlaylistIDChanged();
                }
            }
        }
        /// <summary>
        /// Holds the entity key; because the class is marked Serializable, binary serialization
        /// saves and restores this private field directly and never calls the setter.
        /// </summary>
        private global::System.Int32 _IpdBasedPlaylistID;
        /// <summary>
        /// Declared without a body; when no other declaration of this partial class supplies one,
        /// the setter's call and the evaluation of its argument are dropped entirely.
        /// </summary>
        partial void OnIpdBasedPlaylistIDChanging(global::System.Int32 value);
        /// <summary>
        /// Takes no argument; an implementation that needs the key reads IpdBasedPlaylistID, which
        /// by then returns the value just stored.
        /// </summary>
        partial void OnIpdBasedPlaylistIDChanged();
        #region UF1588

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1588
        {
            get
            {
                return _UF1588;
            }
            // Unlike the key setter, this one has no equality test: assigning the string this
            // property already holds still runs both hooks and both change reports.
            set
            {
                OnUF1588Changing(value);
                ReportPropertyChanging("UF1588");
                // The second argument true lets SetValidValue accept null, matching
                // IsNullable=true on the attribute; with false, a null would raise a
                // ConstraintException before the field changed.
                _UF1588 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1588");
                OnUF1588Changed();
            }
        }
        private global::System.String _UF1588;
        partial void OnUF1588Changing(global::System.String value);
        partial void OnUF1588Changed();

        #endregion
        #region UF1595

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1595
        {
            get
            {
                return _UF1595;
            }
            set
            {
                OnUF1595Changing(value);
                // Must precede the assignment, because the change tracker reads the current value
                // as the original at this point; storing first would make it record the new string
                // as the original.
                ReportPropertyChanging("UF1595");
                _UF1595 = StructuralObject.SetValidValue(value, true);
                // Follows the assignment so that PropertyChanged handlers, which read the property
                // back, get the new string and not the old one.
                ReportPropertyChanged("UF1595");
                OnUF1595Changed();
            }
        }
        private global::System.String _UF1595;
        partial void OnUF1595Changing(global::System.String value);
        partial void OnUF1595Changed();

        #endregion
        #region UF1596

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1596
        {
            get
            {
                return _UF1596;
            }
            set
            {
                // The hook runs while _UF1596 still holds the old value and before the tracker has
                // been told anything, so throwing from an implementation rejects the value and
                // leaves nothing to undo.
                OnUF1596Changing(value);
                ReportPropertyChanging("UF1596");
                _UF1596 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1596");
                OnUF1596Changed();
            }
        }
        private global::System.String _UF1596;
        partial void OnUF1596Changing(global::System.String value);
        partial void OnUF1596Changed();

        #endregion
        #region UF1597

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1597
        {
            get
            {
                return _UF1597;
            }
            set
            {
                OnUF1597Changing(value);
                ReportPropertyChanging("UF1597");
                _UF1597 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1597");
                // Called only after the value is stored and both reports have run; an exception in
                // any earlier step skips it, so an implementation never sees a half-applied
                // change.
                OnUF1597Changed();
            }
        }
        private global::System.String _UF1597;
        partial void OnUF1597Changing(global::System.String value);
        partial void OnUF1597Changed();

        #endregion
        #region UF1601

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1601
        {
            get
            {
                return _UF1601;
            }
            set
            {
                OnUF1601Changing(value);
                ReportPropertyChanging("UF1601");
                _UF1601 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1601");
                OnUF1601Changed();
            }
        }
        /// <summary>
        /// Starts as null because neither the constructor nor the factory sets it, and stays null
        /// until a caller assigns it or a query fills the entity.
        /// </summary>
        private global::System.String _UF1601;
        partial void OnUF1601Changing(global::System.String value);
        partial void OnUF1601Changed();

        #endregion
        #region UF1602

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1602
        {
            get
            {
                return _UF1602;
            }
            set
            {
                OnUF1602Changing(value);
                ReportPropertyChanging("UF1602");
                _UF1602 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1602");
                OnUF1602Changed();
            }
        }
        private global::System.String _UF1602;
        /// <summary>
        /// Receives the proposed string, which may be null, while the property still returns the
        /// old one; together with the Changed hook it is the class's extension point for checks on
        /// this column.
        /// </summary>
        partial void OnUF1602Changing(global::System.String value);
        partial void OnUF1602Changed();

        #endregion
        #region UF1603

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1603
        {
            get
            {
                return _UF1603;
            }
            set
            {
                OnUF1603Changing(value);
                // The literal is how the base class identifies the member in the entity metadata,
                // so it must match the property name exactly, and so must the string passed to the
                // matching ReportPropertyChanged.
                ReportPropertyChanging("UF1603");
                _UF1603 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1603");
                OnUF1603Changed();
            }
        }
        private global::System.String _UF1603;
        partial void OnUF1603Changing(global::System.String value);
        partial void OnUF1603Changed();

        #endregion
        #region UF1607

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1607
        {
            get
            {
                // Returns the field as is; reading never queries the database, so the result is
                // whatever was last assigned to this instance or loaded into it.
                return _UF1607;
            }
            set
            {
                OnUF1607Changing(value);
                ReportPropertyChanging("UF1607");
                _UF1607 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1607");
                OnUF1607Changed();
            }
        }
        private global::System.String _UF1607;
        partial void OnUF1607Changing(global::System.String value);
        partial void OnUF1607Changed();

        #endregion
        #region UF1608

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1608
        {
            get
            {
                return _UF1608;
            }
            set
            {
                OnUF1608Changing(value);
                ReportPropertyChanging("UF1608");
                // For UF1608 = null this call returns null and the field becomes null; a
                // ConstraintException cannot arise here because the nullable flag is true.
                _UF1608 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1608");
                OnUF1608Changed();
            }
        }
        private global::System.String _UF1608;
        partial void OnUF1608Changing(global::System.String value);
        partial void OnUF1608Changed();

        #endregion
        #region UF1609

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1609
        {
            get
            {
                return _UF1609;
            }
            set
            {
                // If an implementation of this hook assigns another property, that property's
                // whole setter sequence runs nested inside this one, before UF1609 itself is
                // reported as changing.
                OnUF1609Changing(value);
                ReportPropertyChanging("UF1609");
                _UF1609 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1609");
                OnUF1609Changed();
            }
        }
        private global::System.String _UF1609;
        partial void OnUF1609Changing(global::System.String value);
        partial void OnUF1609Changed();

        #endregion
        #region UF1613

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1613
        {
            get
            {
                return _UF1613;
            }
            // Two assignments in a row, first to a string and then to null, produce two separate
            // changing-and-changed report pairs, with both hooks called each time.
            set
            {
                OnUF1613Changing(value);
                ReportPropertyChanging("UF1613");
                _UF1613 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1613");
                OnUF1613Changed();
            }
        }
        private global::System.String _UF1613;
        partial void OnUF1613Changing(global::System.String value);
        partial void OnUF1613Changed();

        #endregion
        #region UF1614

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1614
        {
            get
            {
                return _UF1614;
            }
            set
            {
                OnUF1614Changing(value);
                ReportPropertyChanging("UF1614");
                _UF1614 = StructuralObject.SetValidValue(value, true);
                // On an entity that a context tracks as Unchanged, this report moves it to
                // Modified, so a later SaveChanges includes the entity in its updates.
                ReportPropertyChanged("UF1614");
                OnUF1614Changed();
            }
        }
        private global::System.String _UF1614;
        partial void OnUF1614Changing(global::System.String value);
        partial void OnUF1614Changed();

        #endregion
        #region UF1615

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1615
        {
            get
            {
                return _UF1615;
            }
            set
            {
                OnUF1615Changing(value);
                // Besides informing the tracker, this raises the PropertyChanging event, whose
                // handlers run while UF1615 still returns the old value.
                ReportPropertyChanging("UF1615");
                _UF1615 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1615");
                OnUF1615Changed();
            }
        }
        private global::System.String _UF1615;
        partial void OnUF1615Changing(global::System.String value);
        partial void OnUF1615Changed();

        #endregion
        #region UF1619

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1619
        {
            // DataMember makes DataContractSerializer read this column through the getter and,
            // when deserializing, write it through the setter below, so deserialized instances
            // also run the hooks and reports.
            get
            {
                return _UF1619;
            }
            set
            {
                OnUF1619Changing(value);
                ReportPropertyChanging("UF1619");
                _UF1619 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1619");
                OnUF1619Changed();
            }
        }
        private global::System.String _UF1619;
        partial void OnUF1619Changing(global::System.String value);
        partial void OnUF1619Changed();

        #endregion
        #region UF1620

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1620
        {
            get
            {
                return _UF1620;
            }
            set
            {
                OnUF1620Changing(value);
                ReportPropertyChanging("UF1620");
                _UF1620 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1620");
                // An implementation of OnUF1620Changed that assigns UF1620 again re-enters this
                // setter; with no equality test, doing that unconditionally would recurse until
                // the stack overflows.
                OnUF1620Changed();
            }
        }
        private global::System.String _UF1620;
        partial void OnUF1620Changing(global::System.String value);
        partial void OnUF1620Changed();

        #endregion
        #region UF1621

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1621
        {
            get
            {
                return _UF1621;
            }
            set
            {
                OnUF1621Changing(value);
                ReportPropertyChanging("UF1621");
                _UF1621 = StructuralObject.SetValidValue(value, true);
                // If a PropertyChanged handler throws, the exception leaves the setter from this
                // call: the field already holds the new value, but OnUF1621Changed is not called.
                ReportPropertyChanged("UF1621");
                OnUF1621Changed();
            }
        }
        private global::System.String _UF1621;
        partial void OnUF1621Changing(global::System.String value);
        partial void OnUF1621Changed();

        #endregion
        #region UF1622

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1622
        {
            get
            {
                return _UF1622;
            }
            set
            {
                OnUF1622Changing(value);
                // A PropertyChanging handler that throws stops the setter at this call, before the
                // field is written, so UF1622 keeps its old value even though OnUF1622Changing has
                // already run.
                ReportPropertyChanging("UF1622");
                _UF1622 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1622");
                OnUF1622Changed();
            }
        }
        private global::System.String _UF1622;
        partial void OnUF1622Changing(global::System.String value);
        partial void OnUF1622Changed();

        #endregion
        #region UF1624

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1624
        {
            get
            {
                return _UF1624;
            }
            set
            {
                OnUF1624Changing(value);
                ReportPropertyChanging("UF1624");
                _UF1624 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1624");
                OnUF1624Changed();
            }
        }
        /// <summary>
        /// Binary serialization restores this field directly, so a deserialized copy receives its
        /// value without running the hooks or the change reports.
        /// </summary>
        private global::System.String _UF1624;
        partial void OnUF1624Changing(global::System.String value);
        partial void OnUF1624Changed();

        #endregion
        #region UF1625

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1625
        {
            // As a public read-write property without XmlIgnore, UF1625 is also serialized by
            // XmlSerializer, which reads this getter and writes through the setter.
            get
            {
                return _UF1625;
            }
            set
            {
                OnUF1625Changing(value);
                ReportPropertyChanging("UF1625");
                _UF1625 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1625");
                OnUF1625Changed();
            }
        }
        private global::System.String _UF1625;
        partial void OnUF1625Changing(global::System.String value);
        partial void OnUF1625Changed();

        #endregion
        #region UF1626

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1626
        {
            get
            {
                return _UF1626;
            }
            set
            {
                // Trace for UF1626 = "a" when it holds null: the hook receives "a" while the
                // getter still returns null, the change is reported, the field becomes "a", the
                // changed report fires, and OnUF1626Changed runs last.
                OnUF1626Changing(value);
                ReportPropertyChanging("UF1626");
                _UF1626 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1626");
                OnUF1626Changed();
            }
        }
        private global::System.String _UF1626;
        partial void OnUF1626Changing(global::System.String value);
        partial void OnUF1626Changed();

        #endregion
        #region UF1627

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1627
        {
            get
            {
                return _UF1627;
            }
            set
            {
                OnUF1627Changing(value);
                ReportPropertyChanging("UF1627");
                _UF1627 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1627");
                OnUF1627Changed();
            }
        }
        private global::System.String _UF1627;
        /// <summary>
        /// The parameter is a copy of the reference the caller passed; an implementation cannot
        /// swap in another string, because the setter stores its own argument whatever the hook
        /// does.
        /// </summary>
        partial void OnUF1627Changing(global::System.String value);
        partial void OnUF1627Changed();

        #endregion
        #region UF1628

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1628
        {
            get
            {
                return _UF1628;
            }
            set
            {
                OnUF1628Changing(value);
                ReportPropertyChanging("UF1628");
                // For a string with nulls allowed, this call has no failure case, so once the
                // changing report has gone out, the field is written and the changed report
                // follows unless a handler throws.
                _UF1628 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1628");
                OnUF1628Changed();
            }
        }
        private global::System.String _UF1628;
        partial void OnUF1628Changing(global::System.String value);
        partial void OnUF1628Changed();

        #endregion
        #region UF1629

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1629
        {
            get
            {
                return _UF1629;
            }
            set
            {
                OnUF1629Changing(value);
                ReportPropertyChanging("UF1629");
                _UF1629 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1629");
                OnUF1629Changed();
            }
        }
        private global::System.String _UF1629;
        /// <summary>
        /// Partial methods are implicitly private, so neither hook can be overridden by a subclass
        /// or called from outside; behaviour can be added only by a body in a declaration of this
        /// same class.
        /// </summary>
        partial void OnUF1629Changing(global::System.String value);
        partial void OnUF1629Changed();

        #endregion
        #region UF1631

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1631
        {
            get
            {
                return _UF1631;
            }
            set
            {
                OnUF1631Changing(value);
                ReportPropertyChanging("UF1631");
                _UF1631 = StructuralObject.SetValidValue(value, true);
                // Also raises PropertyChanged with the name "UF1631", which lets data-bound
                // controls refresh after the write.
                ReportPropertyChanged("UF1631");
                OnUF1631Changed();
            }
        }
        private global::System.String _UF1631;
        partial void OnUF1631Changing(global::System.String value);
        partial void OnUF1631Changed();

        #endregion
        #region UF1632

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1632
        {
            get
            {
                return _UF1632;
            }
            // Null and non-null assignments take the same path; the setter never branches on the
            // value.
            set
            {
                OnUF1632Changing(value);
                ReportPropertyChanging("UF1632");
                _UF1632 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1632");
                OnUF1632Changed();
            }
        }
        private global::System.String _UF1632;
        partial void OnUF1632Changing(global::System.String value);
        partial void OnUF1632Changed();

        #endregion
        #region UF1633

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1633
        {
            get
            {
                return _UF1633;
            }
            set
            {
                OnUF1633Changing(value);
                // Only the name goes to the base class; it reads the old value itself through the
                // getter, which is why the field must still be unchanged when this call is made.
                ReportPropertyChanging("UF1633");
                _UF1633 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1633");
                OnUF1633Changed();
            }
        }
        private global::System.String _UF1633;
        partial void OnUF1633Changing(global::System.String value);
        partial void OnUF1633Changed();

        #endregion
        #region UF1634

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1634
        {
            get
            {
                return _UF1634;
            }
            set
            {
                // For an entity not attached to any context, the hook, the events and the store
                // still run in the same order; only the state tracking has nothing to record.
                OnUF1634Changing(value);
                ReportPropertyChanging("UF1634");
                _UF1634 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1634");
                OnUF1634Changed();
            }
        }
        private global::System.String _UF1634;
        partial void OnUF1634Changing(global::System.String value);
        partial void OnUF1634Changed();

        #endregion
        #region UF1635

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1635
        {
            get
            {
                return _UF1635;
            }
            set
            {
                OnUF1635Changing(value);
                ReportPropertyChanging("UF1635");
                // A null assigned here is written as NULL to the mapped column when the entity is
                // saved.
                _UF1635 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1635");
                OnUF1635Changed();
            }
        }
        private global::System.String _UF1635;
        partial void OnUF1635Changing(global::System.String value);
        partial void OnUF1635Changed();

        #endregion
        #region UF1636

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1636
        {
            get
            {
                return _UF1636;
            }
            set
            {
                // An object initializer such as new UFPlaylist_1 { UF1636 = "x" } runs this setter
                // too, so the hook fires during construction of the instance.
                OnUF1636Changing(value);
                ReportPropertyChanging("UF1636");
                _UF1636 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1636");
                OnUF1636Changed();
            }
        }
        private global::System.String _UF1636;
        partial void OnUF1636Changing(global::System.String value);
        partial void OnUF1636Changed();

        #endregion
        #region UF1637

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1637
        {
            get
            {
                return _UF1637;
            }
            set
            {
                OnUF1637Changing(value);
                ReportPropertyChanging("UF1637");
                _UF1637 = StructuralObject.SetValidValue(value, true);
                // Must come after the assignment and before the Changed hook; the base class
                // rejects a changed report that has no matching changing report for the same
                // member, so the two calls stay paired.
                ReportPropertyChanged("UF1637");
                OnUF1637Changed();
            }
        }
        private global::System.String _UF1637;
        partial void OnUF1637Changing(global::System.String value);
        partial void OnUF1637Changed();

        #endregion
        #region UF1638

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1638
        {
            get
            {
                return _UF1638;
            }
            set
            {
                // Two-way data binding writes through this setter, so every edit made in a bound
                // control reaches this hook before any report.
                OnUF1638Changing(value);
                ReportPropertyChanging("UF1638");
                _UF1638 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1638");
                OnUF1638Changed();
            }
        }
        private global::System.String _UF1638;
        partial void OnUF1638Changing(global::System.String value);
        partial void OnUF1638Changed();

        #endregion
        #region UF1639

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1639
        {
            get
            {
                return _UF1639;
            }
            set
            {
                OnUF1639Changing(value);
                ReportPropertyChanging("UF1639");
                // Strings of any length pass unchanged; length limits of the mapped column are not
                // checked here.
                _UF1639 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1639");
                OnUF1639Changed();
            }
        }
        private global::System.String _UF1639;
        partial void OnUF1639Changing(global::System.String value);
        partial void OnUF1639Changed();

        #endregion
        #region UF1640

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1640
        {
            get
            {
                return _UF1640;
            }
            set
            {
                // Reached for every assignment, including reassigning the current string, so an
                // implementation that does costly work may want to compare value with UF1640
                // first.
                OnUF1640Changing(value);
                ReportPropertyChanging("UF1640");
                _UF1640 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1640");
                OnUF1640Changed();
            }
        }
        private global::System.String _UF1640;
        partial void OnUF1640Changing(global::System.String value);
        partial void OnUF1640Changed();

        #endregion
        #region UF1641

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1641
        {
            get
            {
                return _UF1641;
            }
            set
            {
                OnUF1641Changing(value);
                ReportPropertyChanging("UF1641");
                _UF1641 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1641");
                OnUF1641Changed();
            }
        }
        /// <summary>
        /// The field is declared as String and the property returns it unchanged, so the getter
        /// never produces a placeholder for a null column.
        /// </summary>
        private global::System.String _UF1641;
        partial void OnUF1641Changing(global::System.String value);
        partial void OnUF1641Changed();

        #endregion
        #region UF1642

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1642
        {
            // Returns a Nullable<Int64>; reading .Value throws InvalidOperationException when
            // nothing is stored, so callers test HasValue or use GetValueOrDefault, which yields 0
            // for null.
            get
            {
                return _UF1642;
            }
            set
            {
                OnUF1642Changing(value);
                ReportPropertyChanging("UF1642");
                // This overload takes no nullability flag because Nullable<Int64> already admits
                // null; 42 is stored as 42 and null as null.
                _UF1642 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1642");
                OnUF1642Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1642;
        partial void OnUF1642Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1642Changed();

        #endregion
        #region UF1643

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1643
        {
            get
            {
                return _UF1643;
            }
            set
            {
                // Setting the property through reflection, for example PropertyInfo.SetValue,
                // still goes through this setter and its hook.
                OnUF1643Changing(value);
                ReportPropertyChanging("UF1643");
                _UF1643 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1643");
                OnUF1643Changed();
            }
        }
        private global::System.String _UF1643;
        partial void OnUF1643Changing(global::System.String value);
        partial void OnUF1643Changed();

        #endregion
        #region UF1644

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1644
        {
            // Nullable<DateTime> columns start null, so HasValue is false for a fresh instance
            // until a date is assigned or loaded.
            get
            {
                return _UF1644;
            }
            set
            {
                OnUF1644Changing(value);
                ReportPropertyChanging("UF1644");
                // The DateTime is stored as given, including its Kind; this setter converts
                // nothing to or from UTC.
                _UF1644 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1644");
                OnUF1644Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1644;
        partial void OnUF1644Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1644Changed();

        #endregion
        #region UF1645

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1645
        {
            get
            {
                return _UF1645;
            }
            set
            {
                // An int literal converts implicitly, so UF1645 = 3 passes 3 to the hook; a long
                // needs an explicit cast, and assigning null passes null.
                OnUF1645Changing(value);
                ReportPropertyChanging("UF1645");
                _UF1645 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1645");
                OnUF1645Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1645;
        partial void OnUF1645Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1645Changed();

        #endregion
        #region UF1646

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1646
        {
            get
            {
                return _UF1646;
            }
            set
            {
                OnUF1646Changing(value);
                ReportPropertyChanging("UF1646");
                // Nothing in this setter trims, normalizes or otherwise alters the string before
                // it is stored.
                _UF1646 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1646");
                OnUF1646Changed();
            }
        }
        private global::System.String _UF1646;
        partial void OnUF1646Changing(global::System.String value);
        partial void OnUF1646Changed();

        #endregion
        #region UF1647

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1647
        {
            get
            {
                return _UF1647;
            }
            set
            {
                OnUF1647Changing(value);
                ReportPropertyChanging("UF1647");
                _UF1647 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1647");
                OnUF1647Changed();
            }
        }
        /// <summary>
        /// Unlike the key field, this one may be null after construction, so any code reading the
        /// column must allow for null.
        /// </summary>
        private global::System.String _UF1647;
        partial void OnUF1647Changing(global::System.String value);
        partial void OnUF1647Changed();

        #endregion
        #region UF1648

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1648
        {
            get
            {
                return _UF1648;
            }
            set
            {
                OnUF1648Changing(value);
                ReportPropertyChanging("UF1648");
                _UF1648 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1648");
                OnUF1648Changed();
            }
        }
        /// <summary>
        /// Defaults to null, not 0, so a fresh entity can distinguish a column never given a value
        /// from one explicitly set to 0.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF1648;
        partial void OnUF1648Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1648Changed();

        #endregion
        #region UF1649

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1649Changing(value);
                ReportPropertyChanging("UF1649");
                // No range check applies: DateTime.MinValue and DateTime.MaxValue are both stored
                // as given.
                _UF1649 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1649");
                OnUF1649Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1649;
        partial void OnUF1649Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1649Changed();

        #endregion
        #region UF1650

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1650
        {
            get
            {
                return _UF1650;
            }
            set
            {
                OnUF1650Changing(value);
                ReportPropertyChanging("UF1650");
                _UF1650 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1650");
                // Receives no value; after UF1650 = 7 an implementation reading UF1650 gets 7, and
                // after UF1650 = null, HasValue is false.
                OnUF1650Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1650;
        partial void OnUF1650Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1650Changed();

        #endregion
        #region UF1651

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1651
        {
            get
            {
                return _UF1651;
            }
            set
            {
                // A caller assigning an unchanged string, for example while copying one entity's
                // values onto another, still moves a tracked Unchanged entity toward Modified,
                // because nothing compares the values first.
                OnUF1651Changing(value);
                ReportPropertyChanging("UF1651");
                _UF1651 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1651");
                OnUF1651Changed();
            }
        }
        private global::System.String _UF1651;
        partial void OnUF1651Changing(global::System.String value);
        partial void OnUF1651Changed();

        #endregion
        #region UF1652

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1652
        {
            get
            {
                return _UF1652;
            }
            set
            {
                OnUF1652Changing(value);
                ReportPropertyChanging("UF1652");
                // Field and property are updated together here, so the reports before and after
                // this line bracket the only moment the stored string changes.
                _UF1652 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1652");
                OnUF1652Changed();
            }
        }
        private global::System.String _UF1652;
        partial void OnUF1652Changing(global::System.String value);
        partial void OnUF1652Changed();

        #endregion
        #region UF1653

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1653
        {
            get
            {
                return _UF1653;
            }
            set
            {
                OnUF1653Changing(value);
                ReportPropertyChanging("UF1653");
                _UF1653 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1653");
                // OnUF1653Changed has no parameters, so an implementation that needs the previous
                // value must capture it in OnUF1653Changing.
                OnUF1653Changed();
            }
        }
        private global::System.String _UF1653;
        partial void OnUF1653Changing(global::System.String value);
        partial void OnUF1653Changed();

        #endregion
        #region UF1654

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1654
        {
            // The getter performs no work beyond the field read, so repeated reads in a loop cost
            // nothing extra.
            get
            {
                return _UF1654;
            }
            set
            {
                OnUF1654Changing(value);
                ReportPropertyChanging("UF1654");
                _UF1654 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1654");
                OnUF1654Changed();
            }
        }
        private global::System.String _UF1654;
        partial void OnUF1654Changing(global::System.String value);
        partial void OnUF1654Changed();

        #endregion
        #region UF1655

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1655
        {
            get
            {
                return _UF1655;
            }
            set
            {
                // Assigning a string object equal to the stored one, but not the same reference,
                // is treated like any other write: all four steps run.
                OnUF1655Changing(value);
                ReportPropertyChanging("UF1655");
                _UF1655 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1655");
                OnUF1655Changed();
            }
        }
        private global::System.String _UF1655;
        partial void OnUF1655Changing(global::System.String value);
        partial void OnUF1655Changed();

        #endregion
        #region UF1656

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1656
        {
            get
            {
                return _UF1656;
            }
            set
            {
                OnUF1656Changing(value);
                ReportPropertyChanging("UF1656");
                // No bounds check: Int64.MinValue and Int64.MaxValue are both accepted and stored
                // unchanged.
                _UF1656 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1656");
                OnUF1656Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1656;
        partial void OnUF1656Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1656Changed();

        #endregion
        #region UF1657

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1657
        {
            // GetValueOrDefault on a null result yields DateTime.MinValue, so after that call a
            // null column and a stored MinValue look the same.
            get
            {
                return _UF1657;
            }
            set
            {
                OnUF1657Changing(value);
                ReportPropertyChanging("UF1657");
                _UF1657 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1657");
                OnUF1657Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1657;
        partial void OnUF1657Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1657Changed();

        #endregion
        #region UF1658

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1658
        {
            get
            {
                return _UF1658;
            }
            set
            {
                OnUF1658Changing(value);
                ReportPropertyChanging("UF1658");
                _UF1658 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1658");
                OnUF1658Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1658;
        /// <summary>
        /// The hook's parameter is Nullable&lt;Int32&gt;, so an implementation also sees null
        /// proposals and must check HasValue before reading Value.
        /// </summary>
        partial void OnUF1658Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1658Changed();

        #endregion
        #region UF1659

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1659
        {
            get
            {
                return _UF1659;
            }
            set
            {
                // The changing hook runs before validation; for strings with nulls allowed,
                // validation accepts everything, so any rejection of a value has to come from the
                // hook.
                OnUF1659Changing(value);
                ReportPropertyChanging("UF1659");
                _UF1659 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1659");
                OnUF1659Changed();
            }
        }
        private global::System.String _UF1659;
        partial void OnUF1659Changing(global::System.String value);
        partial void OnUF1659Changed();

        #endregion
        #region UF1660

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1660
        {
            get
            {
                return _UF1660;
            }
            set
            {
                OnUF1660Changing(value);
                ReportPropertyChanging("UF1660");
                _UF1660 = StructuralObject.SetValidValue(value, true);
                // Handlers subscribed to PropertyChanged run synchronously inside this call,
                // before the setter returns to its caller.
                ReportPropertyChanged("UF1660");
                OnUF1660Changed();
            }
        }
        private global::System.String _UF1660;
        partial void OnUF1660Changing(global::System.String value);
        partial void OnUF1660Changed();

        #endregion
        #region UF1661

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1661
        {
            get
            {
                return _UF1661;
            }
            set
            {
                OnUF1661Changing(value);
                ReportPropertyChanging("UF1661");
                _UF1661 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1661");
                // A write counts as finished only after this hook returns; a caller that catches
                // an exception from the setter cannot tell from the field alone which step failed.
                OnUF1661Changed();
            }
        }
        private global::System.String _UF1661;
        partial void OnUF1661Changing(global::System.String value);
        partial void OnUF1661Changed();

        #endregion
        #region UF1662

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1662
        {
            get
            {
                return _UF1662;
            }
            set
            {
                // Trace for UF1662 = 100 when it holds null: the hook gets 100 while the getter
                // still returns null, the change is reported, the field becomes 100, and then the
                // changed report and the Changed hook run.
                OnUF1662Changing(value);
                ReportPropertyChanging("UF1662");
                _UF1662 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1662");
                OnUF1662Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1662;
        partial void OnUF1662Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1662Changed();

        #endregion
        #region UF1663

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1663
        {
            get
            {
                return _UF1663;
            }
            set
            {
                OnUF1663Changing(value);
                ReportPropertyChanging("UF1663");
                // The first argument is returned and stored; the true flag only decides whether
                // null may pass and has no effect on non-null strings.
                _UF1663 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1663");
                OnUF1663Changed();
            }
        }
        private global::System.String _UF1663;
        partial void OnUF1663Changing(global::System.String value);
        partial void OnUF1663Changed();

        #endregion
        #region UF1664

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1664
        {
            get
            {
                return _UF1664;
            }
            set
            {
                OnUF1664Changing(value);
                ReportPropertyChanging("UF1664");
                _UF1664 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1664");
                OnUF1664Changed();
            }
        }
        /// <summary>
        /// Like every string field in the class, it has no initializer; nothing here turns an unset
        /// column into an empty string.
        /// </summary>
        private global::System.String _UF1664;
        partial void OnUF1664Changing(global::System.String value);
        partial void OnUF1664Changed();

        #endregion
        #region UF1665

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1665
        {
            get
            {
                return _UF1665;
            }
            set
            {
                // The changing report in the next step happens even when the hook has no body, so
                // omitting the hook never removes change tracking.
                OnUF1665Changing(value);
                ReportPropertyChanging("UF1665");
                _UF1665 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1665");
                OnUF1665Changed();
            }
        }
        private global::System.String _UF1665;
        partial void OnUF1665Changing(global::System.String value);
        partial void OnUF1665Changed();

        #endregion
        #region UF1666

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1666
        {
            get
            {
                return _UF1666;
            }
            set
            {
                OnUF1666Changing(value);
                ReportPropertyChanging("UF1666");
                // Neither report carries the new value; listeners of the events read it back
                // through the getter.
                _UF1666 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1666");
                OnUF1666Changed();
            }
        }
        private global::System.String _UF1666;
        partial void OnUF1666Changing(global::System.String value);
        partial void OnUF1666Changed();

        #endregion
        #region UF1667

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1667
        {
            get
            {
                return _UF1667;
            }
            set
            {
                // Setting this property inside a PropertyChanging handler of another column nests
                // this whole sequence inside that column's report.
                OnUF1667Changing(value);
                ReportPropertyChanging("UF1667");
                _UF1667 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1667");
                OnUF1667Changed();
            }
        }
        private global::System.String _UF1667;
        partial void OnUF1667Changing(global::System.String value);
        partial void OnUF1667Changed();

        #endregion
        #region UF1668

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1668
        {
            get
            {
                return _UF1668;
            }
            set
            {
                OnUF1668Changing(value);
                ReportPropertyChanging("UF1668");
                // Plain assignment of a reference; no lock is taken, so two threads writing the
                // same entity can interleave these steps.
                _UF1668 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1668");
                OnUF1668Changed();
            }
        }
        private global::System.String _UF1668;
        partial void OnUF1668Changing(global::System.String value);
        partial void OnUF1668Changed();

        #endregion
        #region UF1669

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1669
        {
            get
            {
                return _UF1669;
            }
            set
            {
                // Raises the PropertyChanging event only after OnUF1669Changing returns, so event
                // subscribers never see a value that the hook rejected.
                OnUF1669Changing(value);
                ReportPropertyChanging("UF1669");
                _UF1669 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1669");
                OnUF1669Changed();
            }
        }
        private global::System.String _UF1669;
        partial void OnUF1669Changing(global::System.String value);
        partial void OnUF1669Changed();

        #endregion
        #region UF1670

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1670
        {
            get
            {
                return _UF1670;
            }
            set
            {
                OnUF1670Changing(value);
                ReportPropertyChanging("UF1670");
                _UF1670 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1670");
                // The Changed hook receives no sender or event arguments; it is a direct method
                // call on this instance, unlike the event raised just before.
                OnUF1670Changed();
            }
        }
        private global::System.String _UF1670;
        partial void OnUF1670Changing(global::System.String value);
        partial void OnUF1670Changed();

        #endregion
        #region UF1671

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1671
        {
            get
            {
                return _UF1671;
            }
            set
            {
                OnUF1671Changing(value);
                ReportPropertyChanging("UF1671");
                _UF1671 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1671");
                OnUF1671Changed();
            }
        }
        /// <summary>
        /// Because the class carries DataContract with IsReference=true, this string field is
        /// serialized by value through the property while the entity itself is tracked by
        /// reference.
        /// </summary>
        private global::System.String _UF1671;
        partial void OnUF1671Changing(global::System.String value);
        partial void OnUF1671Changed();

        #endregion
        #region UF1672

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1672
        {
            get
            {
                return _UF1672;
            }
            set
            {
                OnUF1672Changing(value);
                ReportPropertyChanging("UF1672");
                // A value read from an Int32 column elsewhere can be assigned directly; 2147483647
                // widens to 2147483647L with no loss.
                _UF1672 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1672");
                OnUF1672Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1672;
        partial void OnUF1672Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1672Changed();

        #endregion
        #region UF1673

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1673
        {
            get
            {
                return _UF1673;
            }
            set
            {
                // Entering this setter with the value that is already stored is not detected; the
                // sequence runs the same as for a new value.
                OnUF1673Changing(value);
                ReportPropertyChanging("UF1673");
                _UF1673 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1673");
                OnUF1673Changed();
            }
        }
        private global::System.String _UF1673;
        partial void OnUF1673Changing(global::System.String value);
        partial void OnUF1673Changed();

        #endregion
        #region UF1674

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1674
        {
            get
            {
                return _UF1674;
            }
            set
            {
                OnUF1674Changing(value);
                ReportPropertyChanging("UF1674");
                // The base class does the state bookkeeping in this call; a subclass has no
                // override point in this setter between the report and the assignment.
                _UF1674 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1674");
                OnUF1674Changed();
            }
        }
        private global::System.String _UF1674;
        partial void OnUF1674Changing(global::System.String value);
        partial void OnUF1674Changed();

        #endregion
        #region UF1675

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1675
        {
            get
            {
                return _UF1675;
            }
            set
            {
                OnUF1675Changing(value);
                ReportPropertyChanging("UF1675");
                // An exception from a changing handler stops the setter before this line, so the
                // field can never hold a value for which the changing report failed.
                _UF1675 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1675");
                OnUF1675Changed();
            }
        }
        private global::System.String _UF1675;
        partial void OnUF1675Changing(global::System.String value);
        partial void OnUF1675Changed();

        #endregion
        #region UF1676

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1676
        {
            get
            {
                return _UF1676;
            }
            set
            {
                // Trace for UF1676 = null when it holds "b": the hook gets null while the getter
                // returns "b", the report runs, the field becomes null, then PropertyChanged fires
                // and OnUF1676Changed runs.
                OnUF1676Changing(value);
                ReportPropertyChanging("UF1676");
                _UF1676 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1676");
                OnUF1676Changed();
            }
        }
        private global::System.String _UF1676;
        partial void OnUF1676Changing(global::System.String value);
        partial void OnUF1676Changed();

        #endregion
        #region UF1677

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1677
        {
            get
            {
                return _UF1677;
            }
            set
            {
                OnUF1677Changing(value);
                ReportPropertyChanging("UF1677");
                _UF1677 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1677");
                // Runs even when no PropertyChanged subscriber exists, since it is called directly
                // and not through the event.
                OnUF1677Changed();
            }
        }
        private global::System.String _UF1677;
        partial void OnUF1677Changing(global::System.String value);
        partial void OnUF1677Changed();

        #endregion
        #region UF1678

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1678
        {
            get
            {
                return _UF1678;
            }
            set
            {
                OnUF1678Changing(value);
                ReportPropertyChanging("UF1678");
                _UF1678 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1678");
                // Listeners that track several columns can tell which one changed only by the name
                // sent here, which is "UF1678".
                OnUF1678Changed();
            }
        }
        private global::System.String _UF1678;
        partial void OnUF1678Changing(global::System.String value);
        partial void OnUF1678Changed();

        #endregion
        #region UF1679

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1679
        {
            get
            {
                return _UF1679;
            }
            set
            {
                OnUF1679Changing(value);
                ReportPropertyChanging("UF1679");
                // String arguments are accepted whatever their content; nothing in this setter
                // enforces a format.
                _UF1679 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1679");
                OnUF1679Changed();
            }
        }
        private global::System.String _UF1679;
        partial void OnUF1679Changing(global::System.String value);
        partial void OnUF1679Changed();

        #endregion
        #region UF1680

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1680
        {
            get
            {
                return _UF1680;
            }
            set
            {
                // The hook name and the property name differ only by the On prefix and Changing
                // suffix; a body for it must use exactly this signature, taking one String, to be
                // bound to the call.
                OnUF1680Changing(value);
                ReportPropertyChanging("UF1680");
                _UF1680 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1680");
                OnUF1680Changed();
            }
        }
        private global::System.String _UF1680;
        partial void OnUF1680Changing(global::System.String value);
        partial void OnUF1680Changed();

        #endregion
        #region UF1681

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1681
        {
            get
            {
                return _UF1681;
            }
            set
            {
                OnUF1681Changing(value);
                ReportPropertyChanging("UF1681");
                // Between the two reports the field changes exactly once, here; no other step of
                // this setter writes it.
                _UF1681 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1681");
                OnUF1681Changed();
            }
        }
        private global::System.String _UF1681;
        partial void OnUF1681Changing(global::System.String value);
        partial void OnUF1681Changed();

        #endregion
        #region UF1682

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1682
        {
            get
            {
                return _UF1682;
            }
            set
            {
                OnUF1682Changing(value);
                ReportPropertyChanging("UF1682");
                // A null passed here is never turned into an exception, because the flag allowing
                // null is true.
                _UF1682 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1682");
                OnUF1682Changed();
            }
        }
        private global::System.String _UF1682;
        partial void OnUF1682Changing(global::System.String value);
        partial void OnUF1682Changed();

        #endregion
        #region UF1683

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1683
        {
            get
            {
                // A DateTime assigned twice with equal ticks still reports twice, because the
                // setter never compares old and new values.
                return _UF1683;
            }
            set
            {
                OnUF1683Changing(value);
                ReportPropertyChanging("UF1683");
                _UF1683 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1683");
                OnUF1683Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1683;
        partial void OnUF1683Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1683Changed();

        #endregion
        #region UF1684

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1684
        {
            get
            {
                return _UF1684;
            }
            set
            {
                OnUF1684Changing(value);
                ReportPropertyChanging("UF1684");
                // UF1684 += 1 reads through the getter and writes through this setter; when the
                // column is null the lifted addition yields null, so it stays null while a change
                // is still reported.
                _UF1684 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1684");
                OnUF1684Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1684;
        partial void OnUF1684Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1684Changed();

        #endregion
        #region UF1685

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1685
        {
            get
            {
                return _UF1685;
            }
            set
            {
                // An implementation can inspect other properties of this entity from the hook, and
                // they reflect every assignment finished before this one.
                OnUF1685Changing(value);
                ReportPropertyChanging("UF1685");
                _UF1685 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1685");
                OnUF1685Changed();
            }
        }
        private global::System.String _UF1685;
        partial void OnUF1685Changing(global::System.String value);
        partial void OnUF1685Changed();

        #endregion
        #region UF1686

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1686
        {
            get
            {
                return _UF1686;
            }
            set
            {
                OnUF1686Changing(value);
                ReportPropertyChanging("UF1686");
                // Because validation cannot fail for a nullable string, the tracker's changing
                // report is never left without its matching changed report on account of this
                // call.
                _UF1686 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1686");
                OnUF1686Changed();
            }
        }
        private global::System.String _UF1686;
        partial void OnUF1686Changing(global::System.String value);
        partial void OnUF1686Changed();

        #endregion
        #region UF1687

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1687
        {
            get
            {
                return _UF1687;
            }
            set
            {
                OnUF1687Changing(value);
                ReportPropertyChanging("UF1687");
                _UF1687 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1687");
                // Runs once per assignment, so setting the column in a loop of ten iterations
                // calls it ten times.
                OnUF1687Changed();
            }
        }
        private global::System.String _UF1687;
        partial void OnUF1687Changing(global::System.String value);
        partial void OnUF1687Changed();

        #endregion
        #region UF1688

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1688
        {
            get
            {
                return _UF1688;
            }
            set
            {
                OnUF1688Changing(value);
                ReportPropertyChanging("UF1688");
                // A string built at run time and a literal with equal text are stored alike; the
                // setter does not intern or compare them.
                _UF1688 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1688");
                OnUF1688Changed();
            }
        }
        private global::System.String _UF1688;
        partial void OnUF1688Changing(global::System.String value);
        partial void OnUF1688Changed();

        #endregion
        #region UF1689

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1689
        {
            // Comparison operators on the result are lifted: if UF1689 holds null, both UF1689 < x
            // and UF1689 >= x are false.
            get
            {
                return _UF1689;
            }
            set
            {
                OnUF1689Changing(value);
                ReportPropertyChanging("UF1689");
                _UF1689 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1689");
                OnUF1689Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1689;
        partial void OnUF1689Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1689Changed();

        #endregion
        #region UF1690

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1690
        {
            get
            {
                return _UF1690;
            }
            set
            {
                OnUF1690Changing(value);
                ReportPropertyChanging("UF1690");
                // Passes the Nullable<Int64> unchanged; there is no narrowing, so any 64-bit value
                // assigned is the value stored.
                _UF1690 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1690");
                OnUF1690Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1690;
        partial void OnUF1690Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1690Changed();

        #endregion
        #region UF1691

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1691
        {
            get
            {
                return _UF1691;
            }
            set
            {
                OnUF1691Changing(value);
                ReportPropertyChanging("UF1691");
                // A long of 3000000000 cannot be assigned without a cast, and an unchecked cast
                // wraps it to -1294967296 before this setter ever runs.
                _UF1691 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1691");
                OnUF1691Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1691;
        partial void OnUF1691Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1691Changed();

        #endregion
        #region UF1692

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1692
        {
            get
            {
                return _UF1692;
            }
            set
            {
                // Called whether the caller passes a string or null; an implementation that wants
                // to forbid null can throw from here before anything is reported.
                OnUF1692Changing(value);
                ReportPropertyChanging("UF1692");
                _UF1692 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1692");
                OnUF1692Changed();
            }
        }
        private global::System.String _UF1692;
        partial void OnUF1692Changing(global::System.String value);
        partial void OnUF1692Changed();

        #endregion
        #region UF1693

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1693
        {
            get
            {
                return _UF1693;
            }
            set
            {
                OnUF1693Changing(value);
                ReportPropertyChanging("UF1693");
                // The stored reference is what the getter returns afterwards; the setter keeps no
                // separate copy.
                _UF1693 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1693");
                OnUF1693Changed();
            }
        }
        private global::System.String _UF1693;
        partial void OnUF1693Changing(global::System.String value);
        partial void OnUF1693Changed();

        #endregion
        #region UF1694

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1694
        {
            get
            {
                return _UF1694;
            }
            set
            {
                OnUF1694Changing(value);
                ReportPropertyChanging("UF1694");
                // The change tracker records the column as modified after the changing and changed
                // reports, not at this assignment.
                _UF1694 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1694");
                OnUF1694Changed();
            }
        }
        private global::System.String _UF1694;
        partial void OnUF1694Changing(global::System.String value);
        partial void OnUF1694Changed();

        #endregion
        #region UF1695

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1695
        {
            // Lifted equality: UF1695 == null is true exactly when HasValue is false, and UF1695
            // == 0 is false for a null column.
            get
            {
                return _UF1695;
            }
            set
            {
                OnUF1695Changing(value);
                ReportPropertyChanging("UF1695");
                _UF1695 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1695");
                OnUF1695Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1695;
        partial void OnUF1695Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1695Changed();

        #endregion
        #region UF1696

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // OnUF1696Changing can compare the proposed date with the current UF1696, for
                // example to refuse a date earlier than the stored one, because the field has not
                // changed yet.
                OnUF1696Changing(value);
                ReportPropertyChanging("UF1696");
                _UF1696 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1696");
                OnUF1696Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1696;
        partial void OnUF1696Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1696Changed();

        #endregion
        #region UF1697

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1697
        {
            get
            {
                return _UF1697;
            }
            set
            {
                OnUF1697Changing(value);
                ReportPropertyChanging("UF1697");
                _UF1697 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1697");
                // Runs after the PropertyChanged handlers; if one of them assigns UF1697 again,
                // that nested write finishes first and this hook then reads the latest value.
                OnUF1697Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1697;
        partial void OnUF1697Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1697Changed();

        #endregion
        #region UF1698

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1698
        {
            get
            {
                return _UF1698;
            }
            set
            {
                OnUF1698Changing(value);
                ReportPropertyChanging("UF1698");
                // Assigning a different string that has the same characters is indistinguishable
                // from a real change as far as the tracker and listeners are concerned.
                _UF1698 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1698");
                OnUF1698Changed();
            }
        }
        private global::System.String _UF1698;
        partial void OnUF1698Changing(global::System.String value);
        partial void OnUF1698Changed();

        #endregion
        #region UF1699

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1699
        {
            get
            {
                return _UF1699;
            }
            set
            {
                OnUF1699Changing(value);
                ReportPropertyChanging("UF1699");
                // Like the other string columns, a null here relies on the true flag; changing
                // that flag would make null assignments throw at this call.
                _UF1699 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1699");
                OnUF1699Changed();
            }
        }
        private global::System.String _UF1699;
        partial void OnUF1699Changing(global::System.String value);
        partial void OnUF1699Changed();

        #endregion
        #region UF1700

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1700
        {
            get
            {
                return _UF1700;
            }
            set
            {
                // The order of the four steps is fixed; a body for this hook cannot make the
                // setter skip the reports that follow it.
                OnUF1700Changing(value);
                ReportPropertyChanging("UF1700");
                _UF1700 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1700");
                OnUF1700Changed();
            }
        }
        private global::System.String _UF1700;
        partial void OnUF1700Changing(global::System.String value);
        partial void OnUF1700Changed();

        #endregion
        #region UF1701

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1701
        {
            get
            {
                return _UF1701;
            }
            set
            {
                OnUF1701Changing(value);
                ReportPropertyChanging("UF1701");
                // Writes the field in one assignment of a reference, so a reader on another thread
                // sees either the old string or the new one, never a mix.
                _UF1701 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1701");
                OnUF1701Changed();
            }
        }
        private global::System.String _UF1701;
        partial void OnUF1701Changing(global::System.String value);
        partial void OnUF1701Changed();

        #endregion
        #region UF1702

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1702
        {
            get
            {
                return _UF1702;
            }
            set
            {
                OnUF1702Changing(value);
                ReportPropertyChanging("UF1702");
                // Placed between the reports so the tracker's view of original and current values
                // matches what the getter returns before and after.
                _UF1702 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1702");
                OnUF1702Changed();
            }
        }
        private global::System.String _UF1702;
        partial void OnUF1702Changing(global::System.String value);
        partial void OnUF1702Changed();

        #endregion
        #region UF1703

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1703
        {
            get
            {
                return _UF1703;
            }
            set
            {
                OnUF1703Changing(value);
                ReportPropertyChanging("UF1703");
                _UF1703 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1703");
                // PropertyChanged is raised even if the stored string is the same as before, since
                // the setter does not check.
                OnUF1703Changed();
            }
        }
        private global::System.String _UF1703;
        partial void OnUF1703Changing(global::System.String value);
        partial void OnUF1703Changed();

        #endregion
        #region UF1704

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1704
        {
            get
            {
                return _UF1704;
            }
            set
            {
                // The hook runs on the caller's thread and inside the caller's stack, so
                // exceptions from it reach the code that assigned UF1704.
                OnUF1704Changing(value);
                ReportPropertyChanging("UF1704");
                _UF1704 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1704");
                OnUF1704Changed();
            }
        }
        private global::System.String _UF1704;
        partial void OnUF1704Changing(global::System.String value);
        partial void OnUF1704Changed();

        #endregion
        #region UF1705

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1705
        {
            get
            {
                return _UF1705;
            }
            set
            {
                OnUF1705Changing(value);
                ReportPropertyChanging("UF1705");
                // The same validation call serves every string column in this class; it depends
                // only on the flag, not on the column name.
                _UF1705 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1705");
                OnUF1705Changed();
            }
        }
        private global::System.String _UF1705;
        partial void OnUF1705Changing(global::System.String value);
        partial void OnUF1705Changed();

        #endregion
        #region UF1706

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1706
        {
            get
            {
                return _UF1706;
            }
            set
            {
                // Whatever the hook does, the next step reports "UF1706" as changing; the name
                // string fixes which member the tracker marks.
                OnUF1706Changing(value);
                ReportPropertyChanging("UF1706");
                _UF1706 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1706");
                OnUF1706Changed();
            }
        }
        private global::System.String _UF1706;
        partial void OnUF1706Changing(global::System.String value);
        partial void OnUF1706Changed();

        #endregion
        #region UF1707

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1707
        {
            get
            {
                return _UF1707;
            }
            set
            {
                OnUF1707Changing(value);
                ReportPropertyChanging("UF1707");
                // After this line, UF1707 returns the new value even if the following report
                // throws.
                _UF1707 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1707");
                OnUF1707Changed();
            }
        }
        private global::System.String _UF1707;
        partial void OnUF1707Changing(global::System.String value);
        partial void OnUF1707Changed();

        #endregion
        #region UF1708

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1708
        {
            get
            {
                return _UF1708;
            }
            set
            {
                OnUF1708Changing(value);
                ReportPropertyChanging("UF1708");
                _UF1708 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1708");
                // An implementation here that reads UF1708 sees the value now stored, because the
                // field was written two steps earlier.
                OnUF1708Changed();
            }
        }
        private global::System.String _UF1708;
        partial void OnUF1708Changing(global::System.String value);
        partial void OnUF1708Changed();

        #endregion
        #region UF1710

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1710
        {
            get
            {
                return _UF1710;
            }
            set
            {
                // Because this setter holds no state beyond the field, calling it on many entities
                // in a batch costs the same per entity.
                OnUF1710Changing(value);
                ReportPropertyChanging("UF1710");
                _UF1710 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1710");
                OnUF1710Changed();
            }
        }
        private global::System.String _UF1710;
        partial void OnUF1710Changing(global::System.String value);
        partial void OnUF1710Changed();

        #endregion
        #region UF1711

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1711
        {
            get
            {
                return _UF1711;
            }
            set
            {
                OnUF1711Changing(value);
                ReportPropertyChanging("UF1711");
                // When the entity is being added to a context, the tracker still keeps these
                // reports, so values set before SaveChanges are inserted with the row.
                _UF1711 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1711");
                OnUF1711Changed();
            }
        }
        private global::System.String _UF1711;
        partial void OnUF1711Changing(global::System.String value);
        partial void OnUF1711Changed();

        #endregion
        #region UF1712

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1712
        {
            get
            {
                return _UF1712;
            }
            set
            {
                OnUF1712Changing(value);
                ReportPropertyChanging("UF1712");
                // Nothing here checks that the entity belongs to a context; the call is made the
                // same way for attached and detached instances.
                _UF1712 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1712");
                OnUF1712Changed();
            }
        }
        private global::System.String _UF1712;
        partial void OnUF1712Changing(global::System.String value);
        partial void OnUF1712Changed();

        #endregion
        #region UF1713

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1713
        {
            get
            {
                return _UF1713;
            }
            set
            {
                OnUF1713Changing(value);
                ReportPropertyChanging("UF1713");
                // A string set here is not mirrored to any other column; each property of this
                // class owns only its own field.
                _UF1713 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1713");
                OnUF1713Changed();
            }
        }
        private global::System.String _UF1713;
        partial void OnUF1713Changing(global::System.String value);
        partial void OnUF1713Changed();

        #endregion
        #region UF1714

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1714
        {
            get
            {
                return _UF1714;
            }
            set
            {
                OnUF1714Changing(value);
                ReportPropertyChanging("UF1714");
                _UF1714 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1714");
                // Its only argument is the name; handlers that log changes can use it to tell
                // UF1714 apart from the other columns.
                OnUF1714Changed();
            }
        }
        private global::System.String _UF1714;
        partial void OnUF1714Changing(global::System.String value);
        partial void OnUF1714Changed();

        #endregion
        #region UF1715

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1715
        {
            get
            {
                return _UF1715;
            }
            set
            {
                // The hook receives exactly what the caller assigned; it runs before the
                // validation in the step after next.
                OnUF1715Changing(value);
                ReportPropertyChanging("UF1715");
                _UF1715 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1715");
                OnUF1715Changed();
            }
        }
        private global::System.String _UF1715;
        partial void OnUF1715Changing(global::System.String value);
        partial void OnUF1715Changed();

        #endregion
        #region UF1716

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1716
        {
            get
            {
                return _UF1716;
            }
            set
            {
                OnUF1716Changing(value);
                ReportPropertyChanging("UF1716");
                // The field is private, so code outside this class can change the column only
                // through this setter or by serialization.
                _UF1716 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1716");
                OnUF1716Changed();
            }
        }
        private global::System.String _UF1716;
        partial void OnUF1716Changing(global::System.String value);
        partial void OnUF1716Changed();

        #endregion
        #region UF1717

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1717
        {
            get
            {
                return _UF1717;
            }
            set
            {
                OnUF1717Changing(value);
                ReportPropertyChanging("UF1717");
                // A caller assigning from another UFPlaylist_1, for example a.UF1717 = b.UF1717,
                // ends with both entities sharing the same string reference.
                _UF1717 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1717");
                OnUF1717Changed();
            }
        }
        private global::System.String _UF1717;
        partial void OnUF1717Changing(global::System.String value);
        partial void OnUF1717Changed();

        #endregion
        #region UF1718

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1718
        {
            get
            {
                return _UF1718;
            }
            set
            {
                OnUF1718Changing(value);
                ReportPropertyChanging("UF1718");
                // A null stored here makes the getter return null; DataContractSerializer writes
                // that null value too, because DataMember does not omit default values unless told
                // to.
                _UF1718 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1718");
                OnUF1718Changed();
            }
        }
        private global::System.String _UF1718;
        partial void OnUF1718Changing(global::System.String value);
        partial void OnUF1718Changed();

        #endregion
        #region UF1729

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1729
        {
            // Returns the stored date or null; there is no conversion on the way out, so the Kind
            // read back is the Kind that was assigned.
            get
            {
                return _UF1729;
            }
            set
            {
                OnUF1729Changing(value);
                ReportPropertyChanging("UF1729");
                _UF1729 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1729");
                OnUF1729Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1729;
        partial void OnUF1729Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1729Changed();

        #endregion
        #region UF1730

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1730
        {
            get
            {
                return _UF1730;
            }
            set
            {
                OnUF1730Changing(value);
                ReportPropertyChanging("UF1730");
                // Nullable<Int64> values with and without a value both pass straight through to
                // the field.
                _UF1730 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1730");
                OnUF1730Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1730;
        partial void OnUF1730Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1730Changed();

        #endregion
        #region UF1731

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1731
        {
            get
            {
                return _UF1731;
            }
            set
            {
                OnUF1731Changing(value);
                ReportPropertyChanging("UF1731");
                // A column holding 5 and then assigned 5 again still reports a change and calls
                // both hooks, as no comparison takes place.
                _UF1731 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1731");
                OnUF1731Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1731;
        partial void OnUF1731Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1731Changed();

        #endregion
        #region UF1735

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1735
        {
            get
            {
                return _UF1735;
            }
            set
            {
                // Receives Nullable<Int64>; HasValue on value tells an implementation whether the
                // caller is clearing the column.
                OnUF1735Changing(value);
                ReportPropertyChanging("UF1735");
                _UF1735 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1735");
                OnUF1735Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1735;
        partial void OnUF1735Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1735Changed();

        #endregion
        #region UF1736

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1736Changing(value);
                ReportPropertyChanging("UF1736");
                // The DateTime value type is stored by value, so later changes to a caller's
                // variable do not affect the stored date.
                _UF1736 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1736");
                OnUF1736Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1736;
        partial void OnUF1736Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1736Changed();

        #endregion
        #region UF1737

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1737
        {
            get
            {
                return _UF1737;
            }
            set
            {
                OnUF1737Changing(value);
                ReportPropertyChanging("UF1737");
                _UF1737 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1737");
                // Called after PropertyChanged; code in it sees UF1737 already updated in both the
                // field and the tracker.
                OnUF1737Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1737;
        partial void OnUF1737Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1737Changed();

        #endregion
        #region UF1741

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // The hook sees the proposed date alongside the old one still in the field, so an
                // implementation can derive the size of the change, for example 24 hours between
                // two consecutive days.
                OnUF1741Changing(value);
                ReportPropertyChanging("UF1741");
                _UF1741 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1741");
                OnUF1741Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1741;
        partial void OnUF1741Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1741Changed();

        #endregion
        #region UF1743

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1743
        {
            get
            {
                return _UF1743;
            }
            set
            {
                OnUF1743Changing(value);
                ReportPropertyChanging("UF1743");
                _UF1743 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1743");
                // Runs only when the setter got past the store; when any handler before it throws,
                // this hook is skipped for that assignment.
                OnUF1743Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1743;
        partial void OnUF1743Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1743Changed();

        #endregion
        #region UF1842

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1842
        {
            get
            {
                return _UF1842;
            }
            set
            {
                // The hook runs for null assignments as well, so an implementation must check
                // value.HasValue before using value.Value.
                OnUF1842Changing(value);
                ReportPropertyChanging("UF1842");
                _UF1842 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1842");
                OnUF1842Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1842;
        partial void OnUF1842Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1842Changed();

        #endregion
        #region UF1845

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1845
        {
            get
            {
                return _UF1845;
            }
            set
            {
                OnUF1845Changing(value);
                ReportPropertyChanging("UF1845");
                // A value such as -1 is stored like any other; the setter gives negative numbers
                // no special meaning.
                _UF1845 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1845");
                OnUF1845Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1845;
        partial void OnUF1845Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1845Changed();

        #endregion
        #region UF1846

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1846
        {
            get
            {
                return _UF1846;
            }
            set
            {
                OnUF1846Changing(value);
                ReportPropertyChanging("UF1846");
                _UF1846 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1846");
                // The changed report carries no value; listeners re-read UF1846 and may see null
                // if that was assigned.
                OnUF1846Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1846;
        partial void OnUF1846Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1846Changed();

        #endregion
        #region UF1847

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1847Changing(value);
                ReportPropertyChanging("UF1847");
                // DateTime values outside a database column's range are not rejected by this
                // setter; they are stored in the field as assigned.
                _UF1847 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1847");
                OnUF1847Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1847;
        partial void OnUF1847Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1847Changed();

        #endregion
        #region UF1848

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1848
        {
            get
            {
                return _UF1848;
            }
            set
            {
                OnUF1848Changing(value);
                ReportPropertyChanging("UF1848");
                // The stored Nullable<Int64> is returned as is by the getter, so reading it right
                // after setting 0 gives 0, not null.
                _UF1848 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1848");
                OnUF1848Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1848;
        partial void OnUF1848Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1848Changed();

        #endregion
        #region UF1851

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1851
        {
            get
            {
                return _UF1851;
            }
            set
            {
                OnUF1851Changing(value);
                ReportPropertyChanging("UF1851");
                // Identical to the other nullable numeric columns: no flag, no transformation,
                // value stored as passed.
                _UF1851 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1851");
                OnUF1851Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1851;
        partial void OnUF1851Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1851Changed();

        #endregion
        #region UF1852

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Assigning DateTime.Now on two consecutive calls stores two different values, and
                // both assignments are reported.
                OnUF1852Changing(value);
                ReportPropertyChanging("UF1852");
                _UF1852 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1852");
                OnUF1852Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1852;
        partial void OnUF1852Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1852Changed();

        #endregion
        #region UF1853

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1853
        {
            get
            {
                return _UF1853;
            }
            set
            {
                OnUF1853Changing(value);
                ReportPropertyChanging("UF1853");
                // The field is overwritten by this assignment alone; earlier values are not kept
                // by this class, only by the change tracker if the entity is tracked.
                _UF1853 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1853");
                OnUF1853Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1853;
        partial void OnUF1853Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1853Changed();

        #endregion
        #region UF1858

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1858
        {
            get
            {
                return _UF1858;
            }
            set
            {
                OnUF1858Changing(value);
                ReportPropertyChanging("UF1858");
                // Int32 values of any sign are stored; -2147483648 is accepted like any other.
                _UF1858 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1858");
                OnUF1858Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1858;
        partial void OnUF1858Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1858Changed();

        #endregion
        #region UF1859

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1859Changing(value);
                ReportPropertyChanging("UF1859");
                // Null clears the date; after this line HasValue is false and the getter returns
                // null.
                _UF1859 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1859");
                OnUF1859Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1859;
        partial void OnUF1859Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1859Changed();

        #endregion
        #region UF1864

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1864
        {
            get
            {
                return _UF1864;
            }
            set
            {
                OnUF1864Changing(value);
                ReportPropertyChanging("UF1864");
                // Overflow cannot occur here, since the value is stored without arithmetic; any
                // overflow would happen in the caller's expression first.
                _UF1864 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1864");
                OnUF1864Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1864;
        partial void OnUF1864Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1864Changed();

        #endregion
        #region UF1865

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1865Changing(value);
                ReportPropertyChanging("UF1865");
                // The date is stored exactly as given; the time part is kept, nothing truncates it
                // to a day.
                _UF1865 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1865");
                OnUF1865Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1865;
        partial void OnUF1865Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1865Changed();

        #endregion
        #region UF1866

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1866
        {
            get
            {
                return _UF1866;
            }
            set
            {
                OnUF1866Changing(value);
                ReportPropertyChanging("UF1866");
                _UF1866 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1866");
                // Raises PropertyChanged for "UF1866" even when the new value equals the old one.
                OnUF1866Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1866;
        partial void OnUF1866Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1866Changed();

        #endregion
        #region UF1877

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1877Changing(value);
                ReportPropertyChanging("UF1877");
                // Receives Nullable<DateTime> from the caller unchanged; the hook call before it
                // cannot alter what is stored here.
                _UF1877 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1877");
                OnUF1877Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1877;
        partial void OnUF1877Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1877Changed();

        #endregion
        #region UF1893

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1893Changing(value);
                ReportPropertyChanging("UF1893");
                // The tracker sees the changing report from the step before, so it has already
                // captured the original date by this point.
                _UF1893 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1893");
                OnUF1893Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1893;
        partial void OnUF1893Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1893Changed();

        #endregion
        #region UF1906

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1906
        {
            get
            {
                return _UF1906;
            }
            set
            {
                OnUF1906Changing(value);
                ReportPropertyChanging("UF1906");
                // Values round-trip exactly: assigning 9007199254740993 and reading it back gives
                // 9007199254740993, since no floating-point conversion is involved.
                _UF1906 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1906");
                OnUF1906Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _UF1906;
        partial void OnUF1906Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1906Changed();

        #endregion
        #region UF1913

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnUF1913Changing(value);
                ReportPropertyChanging("UF1913");
                // If the entity is tracked, the date stored here is what SaveChanges sends for
                // this column.
                _UF1913 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1913");
                OnUF1913Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1913;
        partial void OnUF1913Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1913Changed();

        #endregion
        #region UF1925

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1925
        {
            get
            {
                return _UF1925;
            }
            set
            {
                OnUF1925Changing(value);
                ReportPropertyChanging("UF1925");
                // Last nullable column in the class; like the others it passes null and Int32
                // values unchanged into the field.
                _UF1925 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1925");
                OnUF1925Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _UF1925;
        partial void OnUF1925Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1925Changed();

        #endregion
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__34412BF1", "IpdBasedPlaylist")]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            // Looks up the reference through the RelationshipManager on every read, using the
            // relationship name and the role of the other end; .Value is the related
            // IpdBasedPlaylist, or null when none is related or it has not been loaded.
            get
            {
                // XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this
                // link, while DataMember lets DataContractSerializer include it; IsReference=true
                // on the class writes each object once, so a path back through IpdBasedPlaylist is
                // not repeated.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "IpdBasedPlaylist").Value;
            }
            // Assigning an IpdBasedPlaylist relates this entity to it, replacing any earlier one
            // because this end holds a single reference, and assigning null removes the
            // relationship; when one side is attached to a context and the other is not, Entity
            // Framework brings the other into that context.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            // Returns the EntityReference itself rather than its target, giving access to Load,
            // IsLoaded and EntityKey for the related playlist without reading its Value.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "IpdBasedPlaylist");
            }
            // DataMember makes DataContractSerializer write this reference and hand it back
            // through this setter when deserializing; Browsable(false) hides it from designer
            // property grids.
            set
            {
                // A null assignment is ignored and leaves the current reference in place; a
                // non-null one is attached under the same relationship name and role that the
                // getter uses, so all of these name strings must stay identical.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "IpdBasedPlaylist", value);
                }
            }
        }

        #endregion

    }
}
