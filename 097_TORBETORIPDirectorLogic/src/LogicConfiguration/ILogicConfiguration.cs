/*
 * Configuration management contract, inheriting ILogicMngtActionBase, that reads and saves
 * targets, XML units, nearline storages, users and layouts. Plain getters return lists directly.
 * Other members return ReturnCodeGeneric wrappers, most of them carrying a string, or a bare
 * ReturnCode. The target getters split targets by kind: CE, FCP, Braveren, group, shared drive,
 * XML and XT drives.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    internal interface ILogicConfiguration: ILogicMngtActionBase
    {
        List<ILogicTarget> GetAllTargets();
        List<ILogicTarget> GetCETargets();
        List<ILogicTarget> GetFCPTargets();
        List<ILogicTarget> GetBraverenTargets();
        List<ILogicTarget> GetGroupTargets();

        List<ILogicTarget> GetSharedDriveTargets();

        List<ILogicTarget> GetXMLDrives();
        List<ILogicTarget> GetXTDrives();

        /// <summary>
        /// Unlike GetAllXMLUnits, this returns its list wrapped in a ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<List<ILogicXMLUnit>> GetXMLUnits();
        List<ILogicXMLUnit> GetAllXMLUnits();

        List<ILogicStorage> GetNearlines();

        List<ILogicUser> GetUsers();

        List<ILogicUser> GetUserProfiles();

        List<ILogicLayout> GetAllLayouts();

        /// <summary>
        /// Takes two caller-supplied lists and returns a bool wrapped in a ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<bool> GetUsersLayouts(List<ILogicUser> _users, List<ILogicLayout> _layouts);

        ReturnCodeGeneric<string> LinkUsersLayouts(List<ILogicUser> _users, List<ILogicLayoutFolder> _layoutFolders);
        /// <summary>
        /// _cleanMode is passed alongside the new list; DeleteXMLUnits takes the same flag.
        /// </summary>
        ReturnCodeGeneric<string> SaveTargets(List<ILogicTarget> _newList, bool _cleanMode);
        ReturnCodeGeneric<string> SaveUsers(List<ILogicUser> _newList);
        ReturnCodeGeneric<string> SaveNearlines(List<ILogicStorage> _newList);
        ReturnCodeGeneric<string> DeleteXMLUnits(List<ILogicXMLUnit> _newList, bool _cleanMode);
        /// <summary>
        /// Takes two XML unit lists; the second is passed as _xsquareList.
        /// </summary>
        ReturnCodeGeneric<string> SaveXMLUnits(List<ILogicXMLUnit> _newList, List<ILogicXMLUnit> _xsquareList);
        ReturnCodeGeneric<string> ConfigureThumbnails(string _databaseServerIP);
        ReturnCodeGeneric<string> DeleteThumbnails();
        ReturnCodeGeneric<string> DeleteLayouts();
        ReturnCodeGeneric<string> UpdateXMLFileHistoryParameter(string _databaseServerIP);

        ReturnCodeGeneric<string> ClearLogExportPaths();
        /// <summary>
        /// Besides the ReturnCode, it hands back the auto-logout active flag and the disconnect
        /// time through out parameters.
        /// </summary>
        ReturnCode GetAutoLogoutParameters(out bool _isActive, out int _autoDisconnectTime);

        ReturnCodeGeneric<int> GetMaxClientDB();
        ReturnCodeGeneric<int> GetMaxIPLogger();

        List<ILogicLayoutFolder> GetAllLayoutFolders();

        /// <summary>
        /// Lists the layouts of the one layout folder it is given.
        /// </summary>
        List<ILogicLayout> GetAllLayoutFolderFiles(ILogicLayoutFolder _layoutFolder);
        ReturnCodeGeneric<string> ImportLayouts(List<ILogicLayoutFolder> _layoutFolders);
    }
}
#pragma warning restore 1591
