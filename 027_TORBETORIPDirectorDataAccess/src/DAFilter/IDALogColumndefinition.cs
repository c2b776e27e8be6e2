/*
 * One log column definition: its name, its filter column type and the read-only IDAColumns it
 * covers.
 */
using System.Collections.ObjectModel;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDALogColumndefinition
    {
        string name { get; }
        DAFilterColumnTypeEnum FilterColumnType { get; }
        ReadOnlyCollection<IDAColumn> Columns { get; } 
    }
}
