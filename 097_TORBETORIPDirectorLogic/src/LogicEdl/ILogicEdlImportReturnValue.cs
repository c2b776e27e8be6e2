/*
 * Defines the generic result of an ILogicEdl import as a list of produced items next to a list of
 * XMLReturnCode errors. One import can therefore report successes and failures together.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicEdlImportReturnValue<T>
    {
        List<T> Items { get; }
        List<XMLReturnCode> Errors { get; }
    }

    // The import results of ILogicEdl, one per kind of imported item.
    internal interface ILogicImportIpdBasedPlaylistsReturnValue : ILogicEdlImportReturnValue<ILogicIpdBasedPlaylistItem> { }
    internal interface ILogicImportTimelinesReturnValue : ILogicEdlImportReturnValue<ILogicDataTimeline> { }
    internal interface ILogicImportEditsReturnValue : ILogicEdlImportReturnValue<ILogicEdit> { }
}
