/*
 * Identifies a span of playlist elements to remove by a playlist ID and the first and last element
 * IDs, all as int.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoveElem : IDADataObjectBase<IDARemoveElem>
    {
        DataPrimitif<int> playlistID { get; }
        DataPrimitif<int> elemPLIDFirst { get; }
        DataPrimitif<int> elemPLIDLast { get; }
    }
}
