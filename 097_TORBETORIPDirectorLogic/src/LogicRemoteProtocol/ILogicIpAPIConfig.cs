/*
 * Settings for the API component: a ForceProxy flag, starting mode, status, version, workgroup and
 * workstation description. Like the other configs, it can be cloned, converted to and from bytes,
 * and read from or saved to a single file path.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicIpAPIConfig
    {
        ILogicIpAPIConfig Clone();
        bool ForceProxy { get; set; }
        void FromBytes(byte[] _data);
        bool IsInstalled { get; }
        bool ReadConfigFile(string _FilePath);
        void SaveConfigFile(string _FilePath);
        CIPRemoteConstants.IPWSState StartingMode { get; set; }
        EnumStatus Status { get; set; }
        byte[] ToBytes();
        string Version { get; set; }
        string WorkGroup { get; set; }
        string WorkstationDescription { get; set; }

    }
}
