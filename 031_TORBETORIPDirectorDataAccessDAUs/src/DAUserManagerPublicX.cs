/*
 * Plain data carriers that describe a publish request and the follow-up work it leaves behind.
 * ApplyPublishLogicActionToDo gathers that work: broadcast flags, nullable ids, one
 * BroadCastBinUpdatedLogicToDo, and two lists that callers fill with PerformBinRulesLogicToDo and
 * BroadCastRefreshGridToDo entries. PublishParameters bundles the inputs of a publish request.
 * None of the classes does anything beyond storing values and returning them.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal class ApplyPublishLogicActionToDo : IDAApplyPublishLogicActionToDo
    {
        /// <summary>
        /// The list is created along with the object and exposed only through a getter, so callers
        /// add entries to this same instance rather than replacing it. It starts empty, never null.
        /// </summary>
        private List<IDAPerformBinRulesLogicToDo> m_PerformBinRulesList = new List<IDAPerformBinRulesLogicToDo>();
        private List<IDABroadCastRefreshGridToDo> m_BroadCastRefreshGrid = new List<IDABroadCastRefreshGridToDo>();

        #region #IDAApplyPublishLogicActionToDo Members
        public IDABroadCastBinUpdatedLogicToDo BroadCastBinUpdated { get; set; }
        /// <summary>
        /// Nullable, so a caller can leave it without a value. The other int? members work the same
        /// way.
        /// </summary>
        public int? BroadcastTimelineIPUpdated { get; set; }
        public bool BroadCastBinPublished { get; set; }
        public bool BroadCastEventPublished { get; set; }
        public int? BroadcastPLUpdated { get; set; }
        public int? BroadCastKeywordGridPublished { get; set; }

        /// <summary>
        /// The getter hands out the live list rather than a copy, so anything added through it
        /// stays with this object.
        /// </summary>
        public List<IDAPerformBinRulesLogicToDo> PerformBinRulesList
        {
            get { return m_PerformBinRulesList; }
        }

        public List<IDABroadCastRefreshGridToDo> BroadCastRefreshGrid
        {
            get { return m_BroadCastRefreshGrid; }
        }
        #endregion
    }

    internal class BroadCastBinUpdatedLogicToDo : IDABroadCastBinUpdatedLogicToDo
    {
        private int m_elementID;
        private IDABin m_myBin;

        /// <summary>
        /// Both values are fixed at construction because the class has no setters. The bin
        /// reference is stored exactly as given, so a null bin stays null.
        /// </summary>
        public BroadCastBinUpdatedLogicToDo(int elementID, IDABin myBin)
        {
            m_elementID = elementID;
            m_myBin = myBin;
        }

        public int ElementID
        {
            get { return m_elementID; }
        }
        public IDABin Bin
        {
            get { return m_myBin; }
        }
    }

    internal class BroadCastRefreshGridToDo : IDABroadCastRefreshGridToDo
    {
        public int AssetId { get; set; }
        public bool IsClipUpdated { get; set; }

        public BroadCastRefreshGridToDo(int assetID, bool _isClipUpdated)
        {
            AssetId = assetID;
            IsClipUpdated = _isClipUpdated;
        }
    }

    internal class PerformBinRulesLogicToDo : IDAPerformBinRulesLogicToDo
    {
        public int ElementID { get; set; }
        public CIPRemoteConstants.PerformBinRulesEventElemType PerformBinRulesEventElemType { get; set; }

        /// <summary>
        /// The element type comes first and the id second, the reverse of the property order, so
        /// callers must pass the arguments in this order.
        /// </summary>
        public PerformBinRulesLogicToDo(CIPRemoteConstants.PerformBinRulesEventElemType _performBinRulesEventElemType, int _elementID)
        {
            this.ElementID = _elementID;
            this.PerformBinRulesEventElemType = _performBinRulesEventElemType;
        }
    }

    internal class PublishParameters : IDAPublishParameters
    {
        private DAElements m_Element;
        private int[] m_ElementIDs;
        private int[] m_GroupsPublished;
        private bool m_DeleteOldPublished;
        private IDAPublicationNotificationTarget m_NotificationTarget;

        /// <summary>
        /// The id and group arrays are stored by reference, not copied. Later changes to the
        /// caller's arrays therefore show through ElementIDs and GroupsPublished.
        /// </summary>
        public PublishParameters(DAElements _Element, int[] _ElementIDs, int[] _GroupsPublished, bool _DeleteOldPublished, IDAPublicationNotificationTarget _NotificationTarget)
        {
            m_Element = _Element;
            m_ElementIDs = _ElementIDs;
            m_GroupsPublished = _GroupsPublished;
            m_DeleteOldPublished = _DeleteOldPublished;
            m_NotificationTarget = _NotificationTarget;
        }

        /// <summary>
        /// Chains to the full constructor with a null notification target, so NotificationTarget
        /// returns null whenever this overload is used.
        /// </summary>
        public PublishParameters(DAElements _Element, int[] _ElementIDs, int[] _GroupsPublished, bool _DeleteOldPublished)
            : this(_Element, _ElementIDs, _GroupsPublished, _DeleteOldPublished, null)
        {
        }

        #region IDAPublishParameters Members

        public DAElements Element
        {
            get { return m_Element; }
        }

        public int[] ElementIDs
        {
            get { return m_ElementIDs; }
        }

        public int[] GroupsPublished
        {
            get { return m_GroupsPublished; }
        }

        public bool DeleteOldPublished
        {
            get { return m_DeleteOldPublished; }
        }

        public IDAPublicationNotificationTarget NotificationTarget
        {
            get { return m_NotificationTarget; }
        }

        #endregion
    }
}
