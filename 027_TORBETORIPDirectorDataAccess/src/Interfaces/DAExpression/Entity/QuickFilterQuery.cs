/*
 * Maps one QuickFilterQuery row into the Entity Framework object layer. The row has a composite
 * key of QuickFilterID and Plugin, a required Request string, and a navigation to its QuickFilter
 * through the FK_QuickFilterQuery_QuickFilter association. Every scalar setter calls
 * ReportPropertyChanging before its store and ReportPropertyChanged after it, so the change
 * tracker can record the old and new values. The two key setters skip both calls when the value is
 * unchanged. QuickFilter and QuickFilterReference keep no field of their own; both go through the
 * RelationshipManager, so they always see the same related end.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="QuickFilterQuery")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class QuickFilterQuery : EntityObject
    {
        /// <summary>
        /// Fills only the three non-nullable members; the related QuickFilter stays unset until it
        /// is assigned or loaded. A null request makes the Request setter throw a
        /// ConstraintException, so the call returns nothing instead of a half-built entity.
        /// </summary>
        public static QuickFilterQuery CreateQuickFilterQuery(int quickFilterID, short plugin, string request)
        {
            QuickFilterQuery quickFilterQuery = new QuickFilterQuery();
            quickFilterQuery.QuickFilterID = quickFilterID;
            quickFilterQuery.Plugin = plugin;
            quickFilterQuery.Request = request;
            return quickFilterQuery;
        }
        /// <summary>
        /// First key part. The equality guard makes reassigning the current value a no-op.
        /// Reporting a key change on a tracked entity can be rejected by Entity Framework, so the
        /// guard keeps an equal write out of that path.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int QuickFilterID
        {
            get
            {
                return _QuickFilterID;
            }
            set
            {
                if (_QuickFilterID != value)
                {
                    ReportPropertyChanging("QuickFilterID");
                    _QuickFilterID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("QuickFilterID");
                }
            }
        }
        private int _QuickFilterID;
    
        /// <summary>
        /// Second key part, guarded the same way; being a short, it holds values from -32768
        /// through 32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short Plugin
        {
            get
            {
                return _Plugin;
            }
            set
            {
                if (_Plugin != value)
                {
                    ReportPropertyChanging("Plugin");
                    _Plugin = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Plugin");
                }
            }
        }
        private short _Plugin;
    
        /// <summary>
        /// Not a key, so it reports even when the new value equals the old. With false,
        /// SetValidValue throws on null after ReportPropertyChanging has already run, so _Request
        /// keeps its old value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Request
        {
            get
            {
                return _Request;
            }
            set
            {
                ReportPropertyChanging("Request");
                _Request = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Request");
            }
        }
        private string _Request;

        /// <summary>
        /// Reads and writes the Value of the shared EntityReference; the getter yields null while
        /// no QuickFilter is attached or loaded. XmlIgnore and SoapIgnore keep the XML and SOAP
        /// serializers off this navigation, while DataMember still includes it in data-contract
        /// output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_QuickFilterQuery_QuickFilter", "QuickFilter")]
        public QuickFilter QuickFilter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilter").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself rather than its Value. The setter ignores null, so
        /// assigning null leaves the current reference in place; any other reference is passed to
        /// InitializeRelatedReference on this entity's RelationshipManager.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<QuickFilter> QuickFilterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilter", value);
                }
            }
        }
    }
}
#pragma warning restore 1591
