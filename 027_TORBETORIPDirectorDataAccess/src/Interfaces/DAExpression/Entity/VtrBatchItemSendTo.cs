/*
 * Records one send-to target of a VtrBatchItem, keyed by the triple VtrBatchItemID, Type and
 * SendToID, with an optional FullPath. Key setters report to the change tracker only when the
 * value differs, while FullPath reports on every assignment. The VtrBatchItem navigation property
 * and its EntityReference both resolve through the FK_VtrBatchItemSendTo_VtrBatchItem association.
 * This is the same association behind VtrBatchItem.VtrBatchItemSendTo.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VtrBatchItemSendTo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VtrBatchItemSendTo : EntityObject
    {
        /// <summary>
        /// FullPath is not a parameter and stays null. The other three values go through the key
        /// setters, so a new instance given all zeros raises no notifications.
        /// </summary>
        public static VtrBatchItemSendTo CreateVtrBatchItemSendTo(global::System.Int32 vtrBatchItemID, global::System.Byte type, global::System.Int32 sendToID)
        {
            return new VtrBatchItemSendTo {VtrBatchItemID = vtrBatchItemID, Type = type, SendToID = sendToID};
        }
        /// <summary>
        /// With a three-part key, one item can have several entries that differ only in Type or
        /// only in SendToID, but no two entries with all three values equal.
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
        private Byte _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                if (_Type != value)
                {
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                }
            }
        }
        private Int32 _SendToID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Int32 SendToID
        {
            get
            {
                return _SendToID;
            }
            set
            {
                if (_SendToID != value)
                {
                    ReportPropertyChanging("SendToID");
                    _SendToID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SendToID");
                }
            }
        }
        /// <summary>
        /// Passing true lets SetValidValue accept null, matching IsNullable = true. An empty string
        /// is stored as given.
        /// </summary>
        private String _FullPath;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String FullPath
        {
            get
            {
                return _FullPath;
            }
            set
            {
                ReportPropertyChanging("FullPath");
                _FullPath = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullPath");
            }
        }
        /// <summary>
        /// A null assignment is skipped, so this reference cannot be replaced by null. To clear the
        /// link, set VtrBatchItem to null, which writes Value.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<VtrBatchItem> VtrBatchItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItem", value);
                }
            }
        }
        /// <summary>
        /// The ignore attributes exclude this from XML and SOAP output, but the data contract
        /// serializer still includes it. There, IsReference=true handles the cycle back through the
        /// item's VtrBatchItemSendTo collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItem")]
        public VtrBatchItem VtrBatchItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemSendTo_VtrBatchItem", "VtrBatchItem").Value = value;
            }
        }
    }
}
