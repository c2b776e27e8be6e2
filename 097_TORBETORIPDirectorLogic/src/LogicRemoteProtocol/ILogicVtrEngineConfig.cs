/*
 * Settings for the engine service: VTR entries, an IsAvhPresent flag, a MatricePhysicalToLogical
 * byte array, status and version. ReadConfigFile takes a matrix path as well as the config path,
 * but SaveConfigFile takes only the config path.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicVtrEngineConfig
    {
        ILogicVtrEngineConfig Clone();
        bool Equals(object obj);
        void FromBytes(byte[] _data);
        bool IsAvhPresent { get; set; }
        bool IsInstalled { get; }
        byte[] MatricePhysicalToLogical { get; set; }
        bool ReadConfigFile(String _FilePath, String _MatriceUsbPath);
        void SaveConfigFile(String _FilePath);
        EnumStatus Status { get; set; }
        byte[] ToBytes();
        String Version { get; set; }
        List<ILogicVtrEntryConfig> VtrEntries { get; set; }
    }
}
