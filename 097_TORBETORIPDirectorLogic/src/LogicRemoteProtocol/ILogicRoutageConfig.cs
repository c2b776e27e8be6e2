/*
 * Routing settings: lists of available and active connections, the user number, and four integer
 * link settings (PcLink, PcLinkUp, XtLink, XtLinkUp). It also holds an IsAvhPresent flag, a
 * MatricePhysicalToLogical byte array, a trace flag, the shared config file name, workgroup and
 * description. ReadConfigFile takes config, debug and matrix paths, while SaveConfigFile takes
 * only config and matrix paths.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicRoutageConfig
    {
        List<ILogicConnection> AvailableConnections { get; set; }
        ILogicRoutageConfig Clone();
        List<ILogicConnection> Connections { get; set; }
        bool DisplayTrace { get; set; }
        void FromBytes(byte[] _data);
        bool IsAvhPresent { get; set; }
        bool IsInstalled { get; }
        byte[] MatricePhysicalToLogical { get; set; }
        ushort NumUser { get; set; }
        int PcLink { get; set; }
        int PcLinkUp { get; set; }
        bool ReadConfigFile(String _FilePath, String _DebugFilePath, String _MatriceUsbPath);
        void SaveConfigFile(String _FilePath, String _MatriceUsbPath);
        String SharedConfigFile { get; set; }
        EnumStatus Status { get; set; }
        byte[] ToBytes();
        String Version { get; set; }
        String WorkGroup { get; set; }
        String WorkstationDescription { get; set; }
        int XtLink { get; set; }
        int XtLinkUp { get; set; }

    }
}
