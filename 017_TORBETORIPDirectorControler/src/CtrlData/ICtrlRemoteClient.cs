/*
 * Read-only view of one remote client machine: its mode, name, IP and workgroup, a version string
 * per installed component, running flags, one configuration object per component, and Message and
 * ToolTipMessage text. RequireApplicationStop is the only member with a setter. Three methods
 * answer port questions: AtLeastOnePortFree gives a yes or no, while GetFreePorts, which takes the
 * current port string, and GetUsedPorts return port names as lists of strings.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRemoteClient
    {
        CtrlClientModes                             ClientMode { get; }
        /// <summary>
        /// DataBase and DataBaseConfig further down share the ICtrlDataBase type but are separate
        /// members, so nothing here requires them to return the same object.
        /// </summary>
        ICtrlDataBase                               DataBase { get; }
        String                                      DataBaseServer { get; }
        String                                      IpAPIVersion { get; }
        String                                      IpDirectorConfigDatabaseVersion { get; }
        String                                      IPDirectorVersion { get; }
        String                                      IPDriveVersion { get; }
        String                                      IPSchedulerVersion { get; }
        Boolean                                     IsApiSupported { get; }
        /// <summary>
        /// isDoingOperation is the only lower-case member name here; bindings or reflection that
        /// refer to it by name must match that casing.
        /// </summary>
        Boolean                                     isDoingOperation { get; }
        Boolean                                     IsIpDirectorRunning { get; }
        Boolean                                     IsLocalMachine { get; }
        Boolean                                     IsRoutageRunning { get; }
        Boolean                                     IsSynchroDBRunning { get; }
        Boolean                                     IsVtrRunning { get; }
        String                                      MachineIP { get; }
        String                                      MachineName { get; }
        Boolean                                     MachineNeedsToBeRestarted { get; }
        /// <summary>
        /// The only settable member, so code outside the implementer can raise this flag;
        /// ICtrlSmallConfig declares a settable member of the same name.
        /// </summary>
        Boolean                                     RequireApplicationStop { get; set; }
        Int32                                       NumUser { get; }
        ICtrlRemoteInstallerInfos                   RemoteInstallerInfos { get; }
        ICtrlVtrEngineConfig                        VtrEngineConfig { get; }
        ICtrlRoutageConfig                          RoutageConfig { get; }
        ICtrlSynchroDBConfig                        SynchroDBConfig { get; }
        ICtrlIPDirectorConfig                       IPDirectorConfig { get; }
        ICtrlIPDriveConfig                          IPDriveConfig { get; }
        ICtrlIpAPIConfig                            IpAPIConfig { get; }
        ICtrlIPSchedulerConfig                      IPSchedulerConfig { get; }
        ICtrlDataBase                               DataBaseConfig { get; }
        String                                      RoutageVersion { get; }
        UInt32                                      SerialNumber { get; }
        /// <summary>
        /// Read-only here, whereas ICtrlSynchroDBConfig declares a settable ShareLsmConfig of the
        /// same RessourceShareConfig type.
        /// </summary>
        CIPRemoteConstants.RessourceShareConfig     ShareLsmConfig { get; }
        String                                      SynchroDBVersion { get; }
        String                                      WorkGroup { get; }
        String                                      Message { get; }
        String                                      ToolTipMessage { get; }

        Boolean                         AtLeastOnePortFree();
        /// <summary>
        /// GetFreePorts takes the current port as a String; whether that port appears in the
        /// returned list depends on the implementer, so check before relying on either case.
        /// </summary>
        List<String>                    GetFreePorts(String _current);
        List<String>                    GetUsedPorts();
    }
}
