/*
 * Declares broadcast commands that announce changes to directories and files in storage, each
 * addressed by a storage ID plus a directory ID or a path. A directory update carries both the old
 * and the new full path. The failed file delete is the only member that also takes a machine ID,
 * an application ID, a media item ID and a ticket.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientDirectoryCommand

    interface ILogicIpClientDirectoryCommand
    {
        ReturnCode BroadcastDirectoryCreated(int _ParentDirectoryID, int _ParentStorageID, string _Path);
        ReturnCode BroadcastDirectoryUpdated(int _DirectoryID, int _StorageID, string _OldFullPath, string _NewFullPath);
        ReturnCode BroadcastDirectoryDeleted(int _DirectoryID, int _StorageID, string _FullPath);
        ReturnCode BroadcastFileCreated(int _StorageID, string _FilePath);
        ReturnCode BroadcastFileUpdated(int _StorageID, string _FilePath);
        ReturnCode BroadcastFileDeleted(int _StorageID, string _FilePath);
        ReturnCode BroadcastFileDeletedFailed(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _mediaItemID, UInt32 _ticket);
        ReturnCode BroadcastRescanDirectory(int _DirectoryID, int _StorageID, byte _SubDirectory);
        /// <summary>
        /// This overload adds a _FullRescan byte next to _SubDirectory. Both options are passed as
        /// bytes, not bools.
        /// </summary>
        ReturnCode BroadcastRescanDirectory(int _DirectoryID, int _StorageID, byte _SubDirectory, byte _FullRescan);
        /// <summary>
        /// Stopping a rescan needs only the directory ID and the storage ID, without the rescan
        /// options.
        /// </summary>
        ReturnCode BroadcastStopRescanDirectory(int _DirectoryID, int _StorageID);
    }

    #endregion
}
