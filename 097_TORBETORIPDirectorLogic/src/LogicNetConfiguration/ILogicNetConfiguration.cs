using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicNetConfiguration
{
    /// <summary>
    /// Internal interface for ILogicNetConfiguration
    /// </summary>
    internal interface ILogicNetConfiguration : IDisposable
    {
        /// <summary>
        /// Occurs when the network configuration settings are loaded
        /// </summary>
        event IPEvent<ILogicNetConfiguration, ILogicNetConfigurationData>.IPEventEventHandler eConfigurationChanged;

        /// <summary>
        /// Initialize the network configuration and invoke the event eConfigurationChanged when done
        /// </summary>
        ReturnCodeGeneric<ILogicNetConfigurationData> LoadConfiguration(string _databaseServer, string _databaseName, string _userName, string _password);
    }
}
