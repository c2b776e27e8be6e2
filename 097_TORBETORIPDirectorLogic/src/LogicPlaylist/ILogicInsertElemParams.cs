using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for insert action for playlist - RecW SubGUI
    internal interface ILogicInsertElemParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// Playlist that receives ElemsToInsert. The elements go under ParentDestGuid, placed after
        /// PrevElemDestGuid.
        /// </summary>
        ILogicIpdBasedPlaylistItem Playlist { get; set; }
        
        /// <summary>
		/// Elements to insert - need to be set in cache
		/// </summary>
        List<ILogicIpdBasedPlaylistElem> ElemsToInsert { get; set; }

		/// <summary>
		/// Parent element dest guid
		/// </summary>
        Guid ParentDestGuid { get; set; }
        
		/// <summary>
        /// Indicate where elem to be inserted
		/// </summary>
        Guid PrevElemDestGuid { get; set; }

        /// <summary>
        /// Controls whether a modification check is sent after the insert.
        /// </summary>
        bool SendCheckModification { get; set; }

        /// <summary>
        /// True, you need to call GetPropertyPlaylistElem, and get again ElemsToInsert. False, GetProperty not needed
        /// </summary>
        bool GetSettings { get; set; }
        /// <summary>
        /// Restore action per element, keyed by an int. The key is the element's position in
        /// ElemsToInsert, so reordering the list breaks the mapping.
        /// </summary>
        Dictionary<int, CIPRemoteConstants.ActionRestoreForElemPlaylist> assetItemActionRestoreForElemPlaylist { get; set; }
    }
}
