/*
 * Read-only view of connection settings that DatabaseConnection uses to build and set up its
 * connection, plus Clone for another database.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal interface IDataBaseInfo
    {
        string ConnectionString { get; }
        string DataBaseName { get; }
        string DatabaseVersion { get; }
        string Server { get; }
        string ServerNameWithoutInstance { get; }
        int TimeOut { get; }
        int Periode { get; }
        string UserName { get; }
        IDataBaseInfo Clone(string _newName, string _newVersion);
    }
}
