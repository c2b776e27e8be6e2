using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for inserting asset items created by a make-clip action into Pl, at the position
    /// given by DestGuid under ParentGuid.
    /// </summary>
    internal interface ILogicInsertAssetItemFromMakeClipParams : ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        System.Guid DestGuid { get; set; }
        System.Guid ParentGuid { get; set; }
		/// <summary>
		/// IpClipId to insert
		/// </summary>
		List<Int32> AssetItemIds {get; set;}
		/// <summary>
		/// Action when playlist element will be restored
		/// </summary>
		CIPRemoteConstants.ActionRestoreForElemPlaylist ActionForRestore { get; set; }
    }
}
