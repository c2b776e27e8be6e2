/*
 * Settings for the synchronization service. The CdmToManage and DirectoriesToManage string lists
 * and the LsmToManage int list are each paired with a RessourceShareConfig. It also holds a
 * master-candidate flag, status and version. It can be cloned, compared, converted to and from
 * bytes, and read from or saved to one file path.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicSynchroDBConfig
    {
        List<string> CdmToManage { get; set; }
        ILogicSynchroDBConfig Clone();
        List<string> DirectoriesToManage { get; set; }
        bool Equals(object obj);
        void FromBytes(byte[] _data);
        bool IsInstalled { get; }
        List<int> LsmToManage { get; set; }
        bool MasterCandidate { get; set; }
        bool ReadConfigFile(String _FilePath);
        void SaveConfigFile(String _FilePath);
        CIPRemoteConstants.RessourceShareConfig ShareCDMConfig { get; set; }
        CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig { get; set; }
        CIPRemoteConstants.RessourceShareConfig ShareLsmConfig { get; set; }
        EnumStatus Status { get; set; }
        byte[] ToBytes();
        String Version { get; set; }
    }
}
