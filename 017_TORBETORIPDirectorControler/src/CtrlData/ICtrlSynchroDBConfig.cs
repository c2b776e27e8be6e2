/*
 * Settings and state of the SynchroDB component, reached through
 * ICtrlRemoteClient.SynchroDBConfig. It holds get-only string collections of CDMs and directories
 * to manage, install and master-candidate flags, three RessourceShareConfig values for CDM,
 * directory and LSM sharing, a Status and a Version.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSynchroDBConfig
    {
        ICtrlObservableCollection<string> CdmToManage { get; }
        ICtrlObservableCollection<string> DirectoriesToManage { get; }
        bool IsInstalled { get; set; }
        bool MasterCandidate { get; set; }
        CIPRemoteConstants.RessourceShareConfig ShareCDMConfig { get; set; }
        CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig { get; set; }
        CIPRemoteConstants.RessourceShareConfig ShareLsmConfig { get; set; }
        CtrlEnumStatus Status { get; set; }
        string Version { get; set; }
    }
}
