/*
 * Describes the managing state of a directory resource as plain settable properties. These are an
 * ID, a resource type, a name, two uint synchronisation values, a watchdog timestamp, a management
 * mode and a UNC path.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADirectoryManaging
    {
        int ID
        {
            get;
            set;
        }
        CIPRemoteConstants.RessourceType RessourceType
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }
        uint SynchroRequestManaging
        {
            get;
            set;
        }
        uint SynchroManaging
        {
            get;
            set;
        }
        DateTime WatchDogManaging
        {
            get;
            set;
        }
        int ManagementMode
        {
            get;
            set;
        }

        string UncPath
        {
            get;
            set;
        }

        /// <summary>
        /// State and Accessible are nullable, so besides their enum or bool values either one may
        /// hold no value at all.
        /// </summary>
        Nullable<CIPRemoteConstants.StorageState> State
        {
            get;
            set;
        }
        Nullable<bool> Accessible
        {
            get;
            set;
        }
    }
}
