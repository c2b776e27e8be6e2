using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for inserting asset items into Pl, at the position given by DestGuid under
    /// ParentGuid.
    /// </summary>
    internal interface ILogicInsertAssetItemParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        System.Guid DestGuid { get; set; }
        System.Guid ParentGuid { get; set; }
		/// <summary>
		/// IpClipId to insert, could be several in Archive with createClip -> only one with other elememnts
		/// </summary>
		List<Int32> AssetItemID { get; set;}
        /// <summary>
        /// for third party playlist manager,  defines the element id
        /// </summary>
        String ThirdPartyID { get; set; }
        /// <summary>
        /// Six free custom text fields stored with the element.
        /// </summary>
        String CustomField1 { get; set; }
        String CustomField2 { get; set; }
        String CustomField3 { get; set; }
        String CustomField4 { get; set; }
        String CustomField5 { get; set; }
        String CustomField6 { get; set; }
        /// <summary>
        /// GUID for the new element.
        /// </summary>
        System.Guid ElemGuid { get; set; }
        /// <summary>
        /// Restore action for each asset item, keyed by asset item ID.
        /// </summary>
        Dictionary<int, CIPRemoteConstants.ActionRestoreForElemPlaylist> assetItemActionRestoreForElemPlaylist { get; set; }
    }
}
