/*
 * Represents one keyword attached to a VtrBatchItem, identified by the pair VtrBatchItemID and
 * KeywordID, with Position as its only non-key value. Scalar setters report to the change tracker
 * around SetValidValue. The two key setters skip all reporting when the value is unchanged. The
 * Keyword and VtrBatchItem navigation properties, and their EntityReference forms, read and write
 * through the RelationshipManager using the association names declared in the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VtrBatchItemKeyword")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VtrBatchItemKeyword : EntityObject
    {
        /// <summary>
        /// The initializer passes through the setters. On a new instance both IDs start at 0, so a
        /// keywordID of 0 leaves KeywordID untouched and raises no notification, with the same end
        /// value.
        /// </summary>
        public static VtrBatchItemKeyword CreateVtrBatchItemKeyword(global::System.Int32 vtrBatchItemID, global::System.Int32 keywordID, global::System.Int16 position)
        {
            return new VtrBatchItemKeyword {VtrBatchItemID = vtrBatchItemID, KeywordID = keywordID, Position = position};
        }
        /// <summary>
        /// Because the key is the pair of IDs, a given keyword can be linked to a given item only
        /// once. A second row with both IDs equal would have the same entity key.
        /// </summary>
        private Int32 _VtrBatchItemID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 VtrBatchItemID
        {
            get
            {
                return _VtrBatchItemID;
            }
            set
            {
                if (_VtrBatchItemID != value)
                {
                    ReportPropertyChanging("VtrBatchItemID");
                    _VtrBatchItemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VtrBatchItemID");
                }
            }
        }
        private Int32 _KeywordID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 KeywordID
        {
            get
            {
                return _KeywordID;
            }
            set
            {
                if (_KeywordID != value)
                {
                    ReportPropertyChanging("KeywordID");
                    _KeywordID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KeywordID");
                }
            }
        }
        /// <summary>
        /// Position is not part of the key, so reordering keywords changes only this value. It
        /// raises notifications even when the number stays the same.
        /// </summary>
        private Int16 _Position;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int16 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
            }
        }
        /// <summary>
        /// KeywordReference and Keyword share one EntityReference. A null assignment to
        /// KeywordReference is skipped, whereas assigning null to Keyword clears the link through
        /// Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Keyword> KeywordReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "Keyword");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "Keyword", value);
                }
            }
        }
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemKeyword_KeyWord", "Keyword")]
        public Keyword Keyword
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "Keyword").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "Keyword").Value = value;
            }
        }
        /// <summary>
        /// This end belongs to the association whose other end is VtrBatchItem.VtrBatchItemKeyword.
        /// Setting it and adding this row to that collection are two views of the same link.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VtrBatchItem> VtrBatchItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItem", value);
                }
            }
        }
        /// <summary>
        /// The ignore attributes hide this from XML and SOAP serialization, but it stays a data
        /// member. Because IsReference=true is set on both classes, the back link to the item does
        /// not loop.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItem")]
        public VtrBatchItem VtrBatchItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_VtrBatchItem", "VtrBatchItem").Value = value;
            }
        }
    }
}
