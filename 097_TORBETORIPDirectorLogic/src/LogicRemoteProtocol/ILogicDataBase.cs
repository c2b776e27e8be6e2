/*
 * Database connection settings: server, database name, user name and password, plus a read-only
 * machine name. They travel as bytes through ToBytes and FromBytes. ReadFromConfigFile and
 * SaveConfigFile take no path, unlike the other config types.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicDataBase : IComparable
    {
        ILogicDataBase Clone();
        bool Equals(object obj);
        void FromBytes(byte[] _data);
        string GetDatabaseVersion();
        string MachineName { get; }
        void ReadFromConfigFile();
        void SaveConfigFile();
        string Server { get; set; }
        string DataBaseName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        byte[] ToBytes();
        string ToString();
    }
}
