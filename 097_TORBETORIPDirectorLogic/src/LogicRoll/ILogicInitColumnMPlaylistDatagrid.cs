/*
 * Read-only contract that exposes one column value as a string through _ColumnStringValue.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicInitColumnMPlaylistDatagrid
    {
        string _ColumnStringValue { get; }
    }
}
