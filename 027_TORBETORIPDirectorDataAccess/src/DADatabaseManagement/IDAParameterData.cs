/*
 * Describes one parameter passed to ExecuteProcedure; only Value has a setter, and the other four
 * members are read-only.
 */
using System.Data;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADatabaseManagement
{
    #region Declaration

    internal interface IDAParameterData
    {
        string Name { get; }
        object Value { get; set; }
        ParameterDirection Direction { get; }
        SqlDbType SqlDbType { get; }
        int Size { get; }
    }

    #endregion
}
