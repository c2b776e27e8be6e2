/*
 * Configuration section that also runs as a background task. It holds this process's socket type,
 * the socket types that must be connected, a communication port, a stand-alone flag and a
 * workgroup, all filled by Load from the application and the network configuration data.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;


namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicAVSPConfig : ILogicConfig, ILogicNonGuiWorkingTask
    {
        LogicSocketStaticType MySocketStaticType { get; set; }
        List<LogicSocketStaticType> SocketStaticTypeMustBeConnected { get; set; }
        int IpdCommPort { get; set; }
        
        bool IsStandAlone { get; set; }
        
        string Workgroup { get; set; }

        ReturnCode Load(LogicApplicationList _appName, ILogicNetConfigurationData _netConfigData);
    }
}
