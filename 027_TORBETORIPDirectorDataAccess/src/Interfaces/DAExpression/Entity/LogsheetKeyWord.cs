/*
 * Models the assignment of a keyword to a logsheet as an Entity Framework entity keyed on
 * LogsheetID and KWID, with a byte Num stored alongside. Setters report every write to the object
 * context, and key setters do so only when the value differs. Two navigation pairs reach the
 * related Keyword and Logsheet through the RelationshipManager, using the association names
 * FK_EventKeyWord_KeyWord and FK_EventKeyWord_Event. CreateLogsheetKeyWord sets the three required
 * scalars.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contextes
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetKeyWord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogsheetKeyWord : EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Create a new LogsheetKeyWord object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        /// <param name="kWID">Initial value of the KWID property.</param>
        /// <param name="num">Initial value of the Num property.</param>
        public static LogsheetKeyWord CreateLogsheetKeyWord(int logsheetID, int kWID, byte num)
        {
            // Num is a byte, so callers can only pass 0 to 255. A larger int has to be cast first,
            // and outside a checked context that cast wraps silently, for example (byte)300
            // becomes 44.
            return new LogsheetKeyWord() { LogsheetID = logsheetID, KWID = kWID, Num = num };
        }

        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                // The guard skips writes of an equal value. Changing this key on an entity the
                // context tracks makes Entity Framework throw, so set it before attaching.
                if (_LogsheetID != value)
                {
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        private int _LogsheetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int KWID
        {
            get
            {
                return _KWID;
            }
            set
            {
                // This is the second half of the composite key, with the same guard and rule as
                // LogsheetID. A logsheet can hold a given KWID only once under this key.
                if (_KWID != value)
                {
                    ReportPropertyChanging("KWID");
                    _KWID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KWID");
                }
            }
        }
        private int _KWID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Num
        {
            get
            {
                return _Num;
            }
            set
            {
                // Not a key, so there is no equality guard, and assigning the current number still
                // raises both notifications.
                ReportPropertyChanging("Num");
                _Num = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Num");
            }
        }
        private byte _Num;

        #endregion

        #region Propriétés de navigation
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventKeyWord_KeyWord", "Keyword")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Keyword Keyword
        {
            get
            {
                // Reads the Keyword reference of the FK_EventKeyWord_KeyWord association. It
                // returns null when the keyword has not been loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "Keyword").Value;
            }
            // Assigning a keyword sets the relationship, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "Keyword").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Keyword> KeywordReference
        {
            get
            {
                // Gives access to the underlying EntityReference, for example to call Load before
                // reading Keyword.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "Keyword");
            }
            set
            {
                // A null value is ignored and leaves the current reference. A non-null reference
                // is connected through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "Keyword", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventKeyWord_Event", "Logsheet")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Logsheet Logsheet
        {
            get
            {
                // Reads the Logsheet role of the FK_EventKeyWord_Event association. It is null
                // until the logsheet is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "Logsheet").Value;
            }
            // Assigning a logsheet sets this relationship, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Logsheet> LogsheetReference
        {
            get
            {
                // This is the same EntityReference the Logsheet property reads through, so
                // IsLoaded here shows whether Logsheet can return a value without loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "Logsheet");
            }
            set
            {
                // As with KeywordReference, a null value is dropped rather than clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "Logsheet", value);
                }
            }
        }

        #endregion
    }
}
