/*
 * Contract for the small setup configurator: initialization, loading XML config files,
 * primary-server and workgroup checks, and database load, save, restore and availability checks.
 * It also covers IPScheduler job setup and closing the server connection, plus state properties, a
 * flag and one event. Most database calls return a ReturnCodeGeneric, so a caller reads the result
 * code. It is IDisposable. LogicScenario lists the modify, clean and standalone modes.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;

namespace TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator
{
    interface ILogicSmallSetupConfigurator : System.IDisposable
    {
        #region Init

        void Init();

        #endregion

        #region XML files

        void LoadConfigFiles();

        #endregion

        #region Server

        void Load();

        bool IsPrimaryServer(string _address);
        bool IsWorkgroup(string _workgroupName);

        #endregion

        #region IsAuthenticated

        /// <summary>
        /// Only UserAuthentified and PrimaryServer have no setter here; the other state properties
        /// can be written by callers.
        /// </summary>
        bool UserAuthentified { get;}
        bool DatabaseAvailable { get; set; }

        string DatabaseName { get; set; }
        string PrimaryServer { get;}

        string LocalIP { get; set; }
        string LocalMachineName { get; set; }

        #endregion

        #region Remote connection

        ILogicRemoteClient CurrentRemoteClient { get; set; }

        #endregion

        #region Db Information

        /// <summary>
        /// The login and password go in as plain strings, and the loaded settings come back as an
        /// ILogicSmallConfig.
        /// </summary>
        ReturnCodeGeneric<ILogicSmallConfig> LoadDbInformation(string _dbName, string _dbServer, string _login, string _password);
        ReturnCodeGeneric<bool> IsDatabaseAvailable(string _dbName, string _dbServer);
        ReturnCodeGeneric<string> SaveDbInformation(ILogicSmallConfig _smallConfig);
        ReturnCodeGeneric<bool> GetWarnings(ILogicSmallConfig _smallConfig);
        ReturnCodeGeneric<bool> RestoreDatabase(string _fileName, string _dbName, string _dbServer, string _login, string _password);
        ReturnCodeGeneric<string> ConfigureIPSchedulerJobs();
        ReturnCodeGeneric<bool> CloseConnectionToServer(ILogicSmallConfig _smallConfig);

        /// <summary>
        /// _clean selects between two refresh modes; the result is a new ILogicSmallConfig wrapped
        /// in a return code.
        /// </summary>
        ReturnCodeGeneric<ILogicSmallConfig> RefreshListXmlUnits(bool _clean);

        string GetCleanDatabasePath();

        #endregion

        #region Flags

        bool AutoAskInfo { get; set; }

        #endregion

        #region Event

        /// <summary>
        /// The sender is the configurator and the argument an ILogicRemoteClient, the same type as
        /// CurrentRemoteClient.
        /// </summary>
        event IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient>.IPEventEventHandler eCloseConnectionToServer;

        #endregion
    }

    #region LogicScenario

    /// <summary>
    /// Modify is set to 0, so Clean is 1 and StandAlone is 2 by implicit numbering.
    /// </summary>
    internal enum LogicScenario : int
    {
        Modify = 0, // user click on Modify
        Clean, // user click Clean
        StandAlone
    }

    #endregion
}
