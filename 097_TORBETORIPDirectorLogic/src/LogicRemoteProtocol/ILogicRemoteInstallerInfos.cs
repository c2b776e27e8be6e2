/*
 * Identity of one installer instance: client mode, machine name, serial number, a serial-number
 * parameter string, version and a restart-needed flag. ClientModes is a flags enum whose zero
 * value is Ipdirector. The infos convert to and from bytes, and SaveConfig takes no path.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicRemoteInstallerInfos
    {
        ILogicRemoteInstallerInfos Clone();
        ClientModes ClientMode { get; set; }
        bool Equals(object obj);
        String TorbetorSerialNumberParameters { get; set; }
        void FromBytes(byte[] _data);
        string MachineName { get; set; }
        bool MachineNeedsToBeRestarted { get; set; }
        void SaveConfig();
        uint SerialNumber { get; set; }
        byte[] ToBytes();
        String Version { get; set; }
    }
}
