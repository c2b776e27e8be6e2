/*
 * Holds the same span as IDARemoveElem, using ushort and uint widths, plus a HasChange flag.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoveElemLsm : IDADataObjectBase<IDARemoveElemLsm>
    {
        DataPrimitif<ushort> playlistID { get; }
        DataPrimitif<uint> elemPLIDFirst { get; }
        DataPrimitif<uint> elemPLIDLast { get; }

        bool HasChange { get; }
    }
}
