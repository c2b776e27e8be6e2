/*
 * Exposes one database utility: restoring a database from a file onto a named server and database,
 * using the given user and password.
 */
using System.Data.Entity;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Microsoft.CSharp;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDADBUtilStatic
    {
        ReturnCode RestoreDatabase(string _fileName, string _serverName, string _databaseName, string _user, string _password);
    }
}
