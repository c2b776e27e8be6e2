using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.LogicFactory.PlaylistElemValidator;

using TORBETOR.IPDirector.LogicFactory.Media;
using TORBETOR.IPDirector.LogicFactory.MediaEventValidator;
using TORBETOR.IPDirector.Logic.Subset;
using TORBETOR.IPDirector.LogicFactory.Settings;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LicenseData;
using TORBETOR.IPDirector.Logic.EffectData;
using TORBETOR.IPDirector.Logic.SerializationData;
using DateTickets = TORBETOR.IPDirector.Logic.LogicData.ILogicChannelDateTicketTableEntry;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicJournal;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for playlist insertion with elem linked : EP < 4.10 or Gang
    internal interface ILogicInsertPlaylistElemListParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// Elements arrive as nested-set tree nodes, so the parent and child structure is kept
        /// through the insert.
        /// </summary>
        ILogicIpdBasedPlaylistItem DestPlaylist { get; set; }
        Guid DestGuid { get; set; }
        Guid ParentGuid { get; set; }
        List<ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem>> ElemsToInsert { get; set; }
        /// <summary>
        /// Marks inserts that come from an import.
        /// </summary>
        bool FromImport { get; set; }

        bool SendCheckPlaylistModification { get; set; }
    }
}
