/*
 * Settings for the drive component: workgroup, version, status, near-line access rights, excluded
 * drives held as characters, default wrapping format and XML unit, workstation description and
 * export type. It can be cloned, converted to and from bytes, and read from or saved to one file
 * path. ReadConfigFile returns a bool result.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicIPDriveConfig
    {
        bool IsInstalled { get; }
        string WorkGroup{ get; set; }
        string Version { get; set; }
        EnumStatus Status { get; set; }
        List<ILogicNearLineAccessRightsEntry> NearLineAccessRights { get; set; }
        List<char> ExcludedDrives { get; set; }
        CIPRemoteConstants.XFileWrappingFormat DefaultWrappingFormat { get; set; }
        Int32 DefaultXMLUnit { get; set; }
        string WorkstationDescription { get; set; }
        CIPRemoteConstants.PlExportType PLExportType { get; set; }

        ILogicIPDriveConfig Clone();
        void FromBytes(byte[] _data);
        bool ReadConfigFile(string _FilePath);
        void SaveConfigFile(string _FilePath);
        byte[] ToBytes();
    }
}
