/*
 * Adds five wrapped identifier fields to the playlist element identifier contract. From reads a
 * data-access identifier, To builds one back, and Clone returns object, so callers must cast its
 * result.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What IdentifiantPlaylistElem offers through this interface.
    /// </summary>
    internal interface ILogicInternalIdentifiantPlaylistElem : ILogicIdentifiantPlaylistElem
    {
        DataPrimitif<Guid> AssetGuid { get; }
        DataPrimitif<string> ClipLouthID { get; }
        DataPrimitif<int> Index { get; }
        DataPrimitif<int> PlaylistElemID { get; }
        DataPrimitif<string> VarID { get; }
        object Clone();
        void From(IDAIdentifiantPlaylistElem _obj);
        IDAIdentifiantPlaylistElem To();
    }
}
