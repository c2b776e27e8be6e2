/*
 * Holds one row that links a user to a timeline as an Entity Framework EntityObject, keyed by
 * UserID and TimeLineID together and carrying an IsProprio flag. Each scalar setter calls
 * ReportPropertyChanging, then StructuralObject.SetValidValue, then ReportPropertyChanged. That
 * order lets the owning context's change tracker and any PropertyChanging or PropertyChanged
 * listeners see each recorded edit. TimeLine and Users keep no fields of their own: they read and
 * write the related entity through the RelationshipManager, using the FK_TimeLineAccess_TimeLine
 * and FK_TimeLineAccess_Users relationships.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLineAccess")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TimeLineAccess : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TimeLineAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="timeLineID">Initial value of the TimeLineID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static TimeLineAccess CreateTimeLineAccess(int userID, int timeLineID, bool isProprio)
        {
            // Sets only the three non-nullable members, through their setters. The key fields of a
            // fresh object hold 0, so userID 7 passes the equality guard and is reported, while
            // userID 0 is skipped because it equals the default. No listener can be attached yet,
            // so these notifications reach no one.
            TimeLineAccess timeLineAccess = new TimeLineAccess();
            timeLineAccess.UserID = userID;
            timeLineAccess.TimeLineID = timeLineID;
            timeLineAccess.IsProprio = isProprio;
            return timeLineAccess;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // An unchanged key value returns without any notification. Entity Framework
                // refuses edits to key members of an entity it tracks, so with this guard,
                // reassigning UserID 3 over 3 never reaches ReportPropertyChanging.
                if (_UserID != value)
                {
                    // The changing notice comes before the field write so the tracker can capture
                    // the old value, and the changed notice after it records the new one.
                    this.ReportPropertyChanging("UserID");
                    // For an int, SetValidValue returns the value as given, with no range check,
                    // so a negative ID is stored as is.
                    _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserID");
                }
            }
        }
        private int _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeLineID
        {
            get
            {
                return _TimeLineID;
            }
            set
            {
                // This is the second half of the composite key, so a row is identified only by the
                // pair, for example UserID 5 with TimeLineID 9.
                if (_TimeLineID != value)
                {
                    this.ReportPropertyChanging("TimeLineID");
                    _TimeLineID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeLineID");
                }
            }
        }
        private int _TimeLineID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                    // Unlike the key setters, this one has no equality check. Assigning true when
                    // the flag already holds true still raises both notifications and counts as an
                    // edit for the change tracker.
                    this.ReportPropertyChanging("IsProprio");
                    _IsProprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsProprio");
            }
        }
        private bool _IsProprio;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TimeLineAccess_TimeLine", "TimeLine")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TimeLine TimeLine
        {
            get
            {
                // Reads the related TimeLine through the EntityReference for
                // FK_TimeLineAccess_TimeLine. Value can be null when no related TimeLine is
                // attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLine").Value;
            }
            // Writing here sets the reference's Value, which also changes what TimeLineReference
            // returns. Assigning null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLine").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<TimeLine> TimeLineReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can Load it or read its EntityKey
                // without the related object. As a DataMember, it is serialized with the entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLine");
            }
            set
            {
                // A null value is ignored and the current reference stays in place. A non-null one
                // goes to InitializeRelatedReference, and DataContract deserialization reaches
                // that call through this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_TimeLine", "TimeLine", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TimeLineAccess_Users", "Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Users Users
        {
            get
            {
                // Works like TimeLine but uses the FK_TimeLineAccess_Users relationship and its
                // Users end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "Users").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "Users").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "Users");
            }
            set
            {
                // As with TimeLineReference, assigning null does nothing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "Users", value);
                }
            }
        }

        #endregion

    }
    #endregion

    #pragma warning restore 1591
}
