/*
 * Cloneable set of identifiers for one playlist element: asset Guid, ClipLouthID, index, element
 * ID and VarID, each wrapped in DataPrimitif.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIdentifiantPlaylistElem : ICloneable
    {
        DataPrimitif<Guid> AssetGuid { get; }
        DataPrimitif<string> ClipLouthID { get; }
        DataPrimitif<int> Index { get; }
        DataPrimitif<int> PlaylistElemID { get; }
        DataPrimitif<string> VarID { get; }
    }
}
