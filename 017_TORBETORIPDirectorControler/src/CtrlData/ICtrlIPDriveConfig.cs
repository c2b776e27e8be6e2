/*
 * Describes the IPDrive configuration: installation state, identity strings, status, near-line
 * access rights, excluded drives and default export settings.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIPDriveConfig
    {
        Boolean IsInstalled { get; set; }
        String WorkGroup { get; set; }
        String Version { get; set; }
        CtrlEnumStatus Status { get; set; }
        ICtrlObservableCollection<ICtrlNearLineAccessRightsEntry> NearLineAccessRights { get; }
        /// <summary>
        /// ExcludedDrives is a settable List of Char and ExcludedDriveList is a String;
        /// BuildExcludedDriveList is the only method, and the interface does not say which of the
        /// two it reads or fills.
        /// </summary>
        List<Char> ExcludedDrives { get; set; }
        void BuildExcludedDriveList();
        CIPRemoteConstants.XFileWrappingFormat DefaultWrappingFormat { get; set; }
        int DefaultXMLUnit { get; set; }
        String WorkstationDescription { get; set; }
        CIPRemoteConstants.PlExportType PLExportType { get; set; }
        String ExcludedDriveList { get; set; }
    }
}
