/*
 * Maps one row of a link between a user and a target as an Entity Framework entity. Its key is the
 * pair UserID and TargetID, and it also carries the IsProprio flag. Each scalar setter wraps its
 * change in ReportPropertyChanging and ReportPropertyChanged so the object context's change
 * tracker sees it. The Target and Users properties read and write through the entity's
 * RelationshipManager. Each uses the same relationship name and role strings as its matching
 * Reference property, so both views work on one related end.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "TargetAccess")]
    public class TargetAccess : EntityObject
    {
        /// <summary>
        /// Backing fields for the two key parts and the flag; code here writes them only inside the
        /// setters, after the changing notification is raised.
        /// </summary>
        private int _UserID;
        private int _TargetID;
        private bool _IsProprio;

        /// <summary>
        ///     Create a new TargetAccess object.
        /// </summary>
        public static TargetAccess CreateTargetAccess(int userID, int targetID, bool isProprio)
        {
            // Assigns through the property setters rather than the fields, so the notifications
            // fire; a zero id equals the field default and is skipped by the setter's equality
            // check.
            return new TargetAccess { UserID = userID, TargetID = targetID, IsProprio = isProprio };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // Skipping equal values means assigning the same id raises no notification, so the
                // change tracker does not see a change.
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                // Same rule as UserID: an unchanged value raises no notification.
                if (_TargetID != value)
                {
                    ReportPropertyChanging("TargetID");
                    _TargetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TargetID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool IsProprio
        {
            get
            {
                return _IsProprio;
            }
            set
            {
                // There is no equality check here, so assigning the current value still raises
                // both notifications.
                ReportPropertyChanging("IsProprio");
                _IsProprio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnitAccess_BackupUnit",
            "Target")]
        public Target Target
        {
            get
            {
                // Value is whatever the relationship end currently holds; this getter does not
                // query the store, so it is null until the related Target is loaded or assigned.
                return
                    ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference
                        <Target>(
                            "TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit", "Target").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Target
                        >("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit",
                            "Target").Value =
                    value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Target> TargetReference
        {
            get
            {
                // Returns the EntityReference itself, on the same relationship end as the Target
                // property, so callers can call Load or check IsLoaded.
                return
                    ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference
                        <Target>
                        ("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit", "Target");
            }
            set
            {
                // A null value is ignored; a non-null one is attached with
                // InitializeRelatedReference, which also lets data-contract deserialization
                // restore the reference through this DataMember setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference
                        <Target>(
                            "TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit", "Target", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnitAccess_Users",
            "Users")]
        public Users Users
        {
            get
            {
                // Same pattern as Target, but for the Users end; a null result means the user is
                // neither loaded nor assigned.
                return
                    ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference
                        <Users>(
                            "TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Users
                        >("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users",
                            "Users").Value =
                    value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return
                    ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference
                        <Users>
                        ("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users", "Users");
            }
            set
            {
                // As with TargetReference, a null value leaves the relationship untouched instead
                // of clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference
                        <Users>(
                            "TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users", "Users", value);
                }
            }
        }
    }
}
