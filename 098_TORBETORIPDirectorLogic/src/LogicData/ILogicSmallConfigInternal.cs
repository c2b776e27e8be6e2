/*
 * Internal small-configuration view. It gathers workgroup and database server names, several lists
 * of users, targets, layouts, XML units, nearlines and remote clients, and a set of boolean
 * options, all settable, plus Clone.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SmallConfig offers through this interface.
    /// </summary>
    internal interface ILogicSmallConfigInternal : ILogicSmallConfig
    {
        /// <summary>
        /// Clone returns object, so callers must cast the copy back.
        /// </summary>
        object Clone();
        string WorkgroupName { get; set; }
        string DatabaseServerName { get; set; }
        string DatabaseServerIPAddress { get; set; }
        List<ILogicUser> Users { get; set; }
        List<ILogicTarget> Targets { get; set; }
        List<ILogicLayout> Layouts { get; set; }
        List<ILogicXMLUnit> XMLUnits { get; set; }
        List<ILogicStorage> Nearlines { get; set; }
        List<ILogicRemoteClient> RemoteClients { get; set; }
        /// <summary>
        /// SelectedRemoteClients is a separate list of the same type as RemoteClients. Nothing in
        /// this interface keeps the two in step.
        /// </summary>
        List<ILogicRemoteClient> SelectedRemoteClients { get; set; }
        /// <summary>
        /// UserProfiles uses the same ILogicUser type as Users but is a separate list.
        /// </summary>
        List<ILogicUser> UserProfiles { get; set; }
        List<ILogicSmallConfigWarning> Warnings { get; set; }
        List<ILogicLayoutFolder> LayoutFolders { get; set; }
        /// <summary>
        /// Ten independent bool flags follow. Each is set on its own, and this interface enforces
        /// no combination between them.
        /// </summary>
        bool ForceReordering { get; set; }
        bool RequireApplicationStop { get; set; }
        bool ChangeDatabase { get; set; }
        bool ChangeWorkgroup { get; set; }
        bool ModifyPorts { get; set; }
        bool ModifyIPDrive { get; set; }
        bool CheckUncheckClients { get; set; }
        bool ApplyAllUpdates { get; set; }
        bool CleanMode { get; set; }
        bool OtherXmlUnits { get; set; }
    }
}
