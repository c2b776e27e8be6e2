/*
 * Configuration for the main application. It holds status and version, auto-start flags for five
 * companion services, display devices, channels, remote configurations, a byte array named
 * MatricePhysicalToLogical, and the DatabaseVersion and SPVersionTouse strings. It can be cloned,
 * compared and converted to and from bytes. It is read from and saved to two files: the main
 * config and a channel-management file.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicIPDirectorConfig
    {
        EnumStatus Status { get; set; }
        String Version { get; set; }
        bool AutoStartIPScheduler { get; set; }
        bool AutoStartVtrEngine { get; set; }
        bool AutoStartCdm2Encoder { get; set; }
        bool AutoStartIPDrive { get; set; }
        bool AutoStartIPApi { get; set; }
        List<ILogicVideoDisplayInformation> aVideoDisplayDevice { get; set; }
        List<ILogicChannelInformation> aChannelInformation { get; set; }
        List<ILogicRemoteConfig> RemoteConfigList { get; set; }
        byte[] MatricePhysicalToLogical { get; set; }
        string DatabaseVersion { get; set; }
        string SPVersionTouse { get; set; }
        ILogicIPDirectorConfig Clone();
        bool Equals(object obj);
        void FromBytes(byte[] _data);
        bool IsInstalled { get; }
        bool ReadConfigFile(String _FilePathIpDirector, String _FilePathChannelManagement);
        /// <summary>
        /// This overload also takes a matrix file path and a config version string. The shorter
        /// overload takes only the two config paths.
        /// </summary>
        bool ReadConfigFile(String _FilePathIpDirector, String _FilePathChannelManagement, String _MatriceUsbPath, string _IpDirectionConfigVersion);
        void SaveConfigFile(String _FilePathIpDirector, String _FilePathChannelManagement);
        void SaveConfigFile(String _FilePathIpDirector, String _FilePathChannelManagement, string _MatriceUsbPath);
        byte[] ToBytes();
    }
}
