/*
 * A settable bundle of configuration choices. It holds the database server address and name and
 * the workgroup name. Bool options select which kinds of change to apply. Lists hold users and
 * profiles, targets, layouts and layout folders, XML units, nearlines, remote clients and
 * warnings.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSmallConfig
    {
        string DatabaseServerIPAddress {get; set;}
        string DatabaseServerName {get; set;}
        string WorkgroupName {get; set;}
        bool ForceReordering {get; set;}
        bool RequireApplicationStop {get; set;}
        bool ChangeDatabase {get; set;}
        bool ChangeWorkgroup {get; set;}
        bool ModifyPorts {get; set;}
        bool ModifyIPDrive {get; set;}
        bool CheckUncheckClients {get; set;}
        bool ApplyAllUpdates { get; set; }
        bool CleanMode { get; set; }
        bool OtherXmlUnits { get; set; }
        /// <summary>
        /// Users and UserProfiles share the ILogicUser element type but are kept as separate lists.
        /// </summary>
        List<ILogicUser> Users { get; set; }
        List<ILogicTarget> Targets { get; set; }
        List<ILogicLayout> Layouts { get; set; }
        List<ILogicXMLUnit> XMLUnits { get; set; }
        List<ILogicStorage> Nearlines { get; set; }
        List<ILogicRemoteClient> RemoteClients { get; set; }
        /// <summary>
        /// The same element type as RemoteClients, held in its own list so the selection stays
        /// apart from the full set.
        /// </summary>
        List<ILogicRemoteClient> SelectedRemoteClients { get; set; }
        List<ILogicUser> UserProfiles { get; set; }
        List<ILogicSmallConfigWarning> Warnings { get; set; }
        List<ILogicLayoutFolder> LayoutFolders { get; set; }
    }
}
