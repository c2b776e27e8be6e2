#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFProfileDefinition")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UFProfileDefinition : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFProfileDefinition object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="assetTableName">Initial value of the AssetTableName property.</param>
        /// <param name="logTableName">Initial value of the LogTableName property.</param>
        /// <param name="logsheetTableName">Initial value of the LogsheetTableName property.</param>
        /// <param name="playlistTableName">Initial value of the PlaylistTableName property.</param>
        /// <param name="timeLineTableName">Initial value of the TimeLineTableName property.</param>
        /// <param name="editTableName">Initial value of the EditTableName property.</param>
        /// <param name="dC_ProductionTableName">Initial value of the DC_ProductionTableName property.</param>
        /// <param name="fieldName">Initial value of the FieldName property.</param>
        /// <param name="columnName">Initial value of the ColumnName property.</param>
        /// <param name="fieldType">Initial value of the FieldType property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="toBeDeleted">Initial value of the ToBeDeleted property.</param>
        public static UFProfileDefinition CreateUFProfileDefinition(global::System.Int32 id, global::System.String assetTableName, global::System.String logTableName, global::System.String logsheetTableName, global::System.String playlistTableName, global::System.String timeLineTableName, global::System.String editTableName, global::System.String dC_ProductionTableName, global::System.String fieldName, global::System.String columnName, global::System.Byte fieldType, global::System.DateTime creationDate, global::System.Byte toBeDeleted)
        {
            // The factory assigns every property mapped as non-nullable through its setter, so
            // each argument is validated as it is stored. Description is never assigned here and
            // stays null, which its IsNullable=true mapping allows.
            UFProfileDefinition uFProfileDefinition = new UFProfileDefinition();
            // Assignments run top to bottom, and a failing one throws out of the method. For
            // example, if logTableName is null, ID and AssetTableName are already set when
            // LogTableName's setter throws, and the half-filled object is never returned.
            uFProfileDefinition.ID = id;
            uFProfileDefinition.AssetTableName = assetTableName;
            uFProfileDefinition.LogTableName = logTableName;
            uFProfileDefinition.LogsheetTableName = logsheetTableName;
            uFProfileDefinition.PlaylistTableName = playlistTableName;
            uFProfileDefinition.TimeLineTableName = timeLineTableName;
            uFProfileDefinition.EditTableName = editTableName;
            uFProfileDefinition.DC_ProductionTableName = dC_ProductionTableName;
            uFProfileDefinition.FieldName = fieldName;
            uFProfileDefinition.ColumnName = columnName;
            uFProfileDefinition.FieldType = fieldType;
            uFProfileDefinition.CreationDate = creationDate;
            // CreationDate is stored exactly as the caller passes it; nothing here substitutes the
            // current time.
            uFProfileDefinition.ToBeDeleted = toBeDeleted;
            return uFProfileDefinition;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                // Getters return the backing field directly; no loading or conversion happens on
                // read.
                return _ID;
            }
            set
            {
                // The equality guard makes assigning the current ID a no-op: no hooks run and no
                // change is reported. Only this setter has such a guard, so re-assigning the same
                // key to a tracked entity is not reported as a key edit.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // This report must precede the field write so the state manager can record the
                    // old value. Because ID is the entity key, Entity Framework refuses the change
                    // here if the entity is attached and not newly added, and then the field is
                    // left untouched.
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type, SetValidValue has nothing to reject and hands
                    // the value back, keeping all scalar setters on one path.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    // The Changed hook runs only after the field holds the new value and the
                    // change has been reported.
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// ID defaults to 0 until set. Two instances with the same key value cannot both be
        /// attached to one context, because the state manager identifies entities by key.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Changing/Changed pairs are C# partial methods: if no other part of this class implements
        /// one, calls to it are removed, including evaluation of their arguments.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetTableName
        {
            get
            {
                return _AssetTableName;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the same string still
                // runs both hooks and sends both reports. The Changing hook receives the raw
                // incoming value, before validation.
                OnAssetTableNameChanging(value);
                // The string passed to the report calls must name a mapped property of this
                // entity; a mismatched name is rejected by Entity Framework.
                ReportPropertyChanging("AssetTableName");
                // Passing false tells SetValidValue the column is non-nullable, so a null value
                // throws a ConstraintException. By then the Changing hook and Changing report have
                // already run, but the field keeps its old value.
                _AssetTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AssetTableName");
                OnAssetTableNameChanged();
            }
        }
        /// <summary>
        /// Null until assigned. An instance made with new UFProfileDefinition() instead of the
        /// factory keeps null here, since only the setter enforces the non-null rule.
        /// </summary>
        private global::System.String _AssetTableName;
        partial void OnAssetTableNameChanging(global::System.String value);
        partial void OnAssetTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LogTableName
        {
            get
            {
                return _LogTableName;
            }
            set
            {
                OnLogTableNameChanging(value);
                ReportPropertyChanging("LogTableName");
                // Same non-null rule as AssetTableName. Only null is rejected; there is no length
                // or content check, so an empty string is stored.
                _LogTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LogTableName");
                OnLogTableNameChanged();
            }
        }
        private global::System.String _LogTableName;
        partial void OnLogTableNameChanging(global::System.String value);
        partial void OnLogTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LogsheetTableName
        {
            get
            {
                return _LogsheetTableName;
            }
            set
            {
                OnLogsheetTableNameChanging(value);
                ReportPropertyChanging("LogsheetTableName");
                // Like the other table-name setters, this one neither reads nor changes any other
                // property, so the seven table names can be assigned in any order.
                _LogsheetTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LogsheetTableName");
                OnLogsheetTableNameChanged();
            }
        }
        private global::System.String _LogsheetTableName;
        partial void OnLogsheetTableNameChanging(global::System.String value);
        partial void OnLogsheetTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PlaylistTableName
        {
            get
            {
                return _PlaylistTableName;
            }
            set
            {
                OnPlaylistTableNameChanging(value);
                ReportPropertyChanging("PlaylistTableName");
                // A null playlist table name is rejected here after OnPlaylistTableNameChanging
                // has already seen it. A hook implementation must not assume the value it receives
                // will be kept.
                _PlaylistTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlaylistTableName");
                OnPlaylistTableNameChanged();
            }
        }
        private global::System.String _PlaylistTableName;
        partial void OnPlaylistTableNameChanging(global::System.String value);
        partial void OnPlaylistTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TimeLineTableName
        {
            get
            {
                return _TimeLineTableName;
            }
            set
            {
                OnTimeLineTableNameChanging(value);
                ReportPropertyChanging("TimeLineTableName");
                // The notification strings repeat the property name verbatim, including its
                // capitalisation. A rename must update the property, both report calls and the
                // model mapping together.
                _TimeLineTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TimeLineTableName");
                OnTimeLineTableNameChanged();
            }
        }
        private global::System.String _TimeLineTableName;
        partial void OnTimeLineTableNameChanging(global::System.String value);
        partial void OnTimeLineTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EditTableName
        {
            get
            {
                return _EditTableName;
            }
            set
            {
                OnEditTableNameChanging(value);
                ReportPropertyChanging("EditTableName");
                // Same non-null validation as the other table names. The field is only overwritten
                // once SetValidValue returns.
                _EditTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EditTableName");
                OnEditTableNameChanged();
            }
        }
        private global::System.String _EditTableName;
        partial void OnEditTableNameChanging(global::System.String value);
        partial void OnEditTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DC_ProductionTableName
        {
            get
            {
                return _DC_ProductionTableName;
            }
            set
            {
                OnDC_ProductionTableNameChanging(value);
                ReportPropertyChanging("DC_ProductionTableName");
                // The underscore is part of the mapped name and must also appear in both
                // notification strings.
                _DC_ProductionTableName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DC_ProductionTableName");
                OnDC_ProductionTableNameChanged();
            }
        }
        private global::System.String _DC_ProductionTableName;
        partial void OnDC_ProductionTableNameChanging(global::System.String value);
        partial void OnDC_ProductionTableNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                OnFieldNameChanging(value);
                ReportPropertyChanging("FieldName");
                // FieldName is validated the same way as the table names: it must be non-null, and
                // any non-null text is accepted.
                _FieldName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FieldName");
                OnFieldNameChanged();
            }
        }
        private global::System.String _FieldName;
        partial void OnFieldNameChanging(global::System.String value);
        partial void OnFieldNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                OnColumnNameChanging(value);
                ReportPropertyChanging("ColumnName");
                // ColumnName is independent of FieldName here. Nothing in this class checks that
                // the two correspond or differ.
                _ColumnName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ColumnName");
                OnColumnNameChanged();
            }
        }
        private global::System.String _ColumnName;
        partial void OnColumnNameChanging(global::System.String value);
        partial void OnColumnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte FieldType
        {
            get
            {
                return _FieldType;
            }
            set
            {
                // Any byte from 0 to 255 is accepted, since there is no range check. With no
                // equality guard either, setting the same value still notifies.
                OnFieldTypeChanging(value);
                ReportPropertyChanging("FieldType");
                // A Byte cannot be null, so this validation step cannot fail.
                _FieldType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FieldType");
                OnFieldTypeChanged();
            }
        }
        private global::System.Byte _FieldType;
        partial void OnFieldTypeChanging(global::System.Byte value);
        partial void OnFieldTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                // The DateTime is stored as given, including its Kind; no time-zone conversion
                // happens here.
                _CreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until assigned, so an instance built without the factory carries
        /// that value unless CreationDate is set.
        /// </summary>
        private global::System.DateTime _CreationDate;
        partial void OnCreationDateChanging(global::System.DateTime value);
        partial void OnCreationDateChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Passing true makes this the only scalar setter that accepts null, matching its
                // IsNullable=true mapping. Clearing the description by assigning null is therefore
                // valid.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        /// <summary>
        /// Stays null unless set explicitly, because the factory never touches Description.
        /// </summary>
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte ToBeDeleted
        {
            get
            {
                return _ToBeDeleted;
            }
            set
            {
                OnToBeDeletedChanging(value);
                ReportPropertyChanging("ToBeDeleted");
                // Like FieldType, any byte value is stored unchecked, and a repeated assignment
                // still produces change reports.
                _ToBeDeleted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToBeDeleted");
                OnToBeDeletedChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Byte _ToBeDeleted;
        partial void OnToBeDeletedChanging(global::System.Byte value);
        partial void OnToBeDeletedChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_UFProfileDefinition", "CurrentUFValues")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CurrentUFValues> CurrentUFValues
        {
            // XmlIgnore and SoapIgnore keep the XML serializers from following this relationship.
            // DataMember, together with IsReference=true on the class, lets DataContract
            // serialization carry it while keeping shared objects single.
            get
            {
                // Each read asks the RelationshipManager for the collection tied to the
                // relationship and target role named in the strings, which must match the model.
                // Adding to or removing from the returned collection changes the relationship
                // itself.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "CurrentUFValues");
            }
            set
            {
                // A null assignment is silently ignored, leaving the current collection in place.
                // A non-null collection is adopted through InitializeRelatedCollection rather than
                // copied item by item; this is the path DataContract deserialization uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_UFProfileDefinition", "CurrentUFValues", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ProfileUFs_ProfileDefinition", "ProfileUFs")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ProfileUFs> ProfileUFs
        {
            get
            {
                // Same pattern as CurrentUFValues, but through the FK_ProfileUFs_ProfileDefinition
                // relationship and its ProfileUFs role. The relationship name must stay as written
                // to match the model.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProfileUFs>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "ProfileUFs");
            }
            set
            {
                // As with CurrentUFValues, setting null does nothing. Only a non-null collection
                // is handed to the RelationshipManager to become this entity's ProfileUFs
                // collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProfileUFs>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "ProfileUFs", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
#pragma warning restore 1591
