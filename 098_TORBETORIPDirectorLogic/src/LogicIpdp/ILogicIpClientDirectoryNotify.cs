/*
 * Declares notifications about directory and file records. Directory creation and update carry an
 * IDADirectory object, while deletion passes only the ID. File events are keyed by media item ID,
 * and file deletion has targeted success and failure forms carrying a ticket next to a broadcast
 * form.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientDirectoryNotify

    interface ILogicIpClientDirectoryNotify
    {
        ReturnCode BroadCastDirectoryCreated(int _ID, int _ParentID, IDADirectory _NewDirectory);
        ReturnCode BroadCastDirectoryUpdated(int _ID, IDADirectory _UpdatedDirectory);
        ReturnCode BroadCastDirectoryDeleted(int _ID);
        /// <summary>
        /// Takes no arguments, so the call itself does not name which records changed.
        /// </summary>
        ReturnCode BroadCastChangedMadeByRemoteInstaller();
        ReturnCode BroadcastFileCreated(int _mediaItemID);
        ReturnCode BroadcastFileUpdated(int _mediaItemID);
        ReturnCode FileDeletedFailed(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _mediaItemID, UInt32 _ticket);
        ReturnCode FileDeleted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _mediaItemID, UInt32 _ticket);
        ReturnCode BroadcastFileDeleted(int _mediaItemID);
    }

    #endregion
}
