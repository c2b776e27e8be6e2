/*
 * Declares the parameters for inserting tree-structured elements into a destination playlist, with
 * flags for import origin and for sending a playlist modification check.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for playlist insertion with elem linked : EP < 4.10 or Gang
    internal interface ILogicInsertPlaylistElemListParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem DestPlaylist { get; set; }
        Guid DestGuid { get; set; }
        Guid ParentGuid { get; set; }
        /// <summary>
        /// Each entry is a nested-set tree node wrapping an element, not a flat element.
        /// </summary>
        List<ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem>> ElemsToInsert { get; set; }
        bool FromImport { get; set; }

        bool SendCheckPlaylistModification { get; set; }
    }
}
