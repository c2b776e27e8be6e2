/*
 * Declares file operations on media items passed as arrays of IDs, each request carrying the
 * caller's machine ID and application ID. Delete and metadata import return a ticket through an
 * out parameter. Move and copy take a destination directory ID and a user ID and return only a
 * ReturnCode. Cancel takes only a job ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientFileCommand

    interface ILogicIpClientFileCommand
    {
        ReturnCode DeleteFiles(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int[] _mediaItemIds, int _userID, out UInt32 _Ticket);
        ReturnCode MoveFiles(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _directoryID, int[] _mediaItemIds, int _userID);
        ReturnCode CopyFiles(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _directoryID,
                             int[] _mediaItemIds, int _userID);
        ReturnCode Cancel(int _jobID);
        /// <summary>
        /// Metadata import reads from _filePath into _destPath. A bool chooses whether to delete
        /// when a clip is not found, and _moveToFile is passed as a string.
        /// </summary>
        ReturnCode ImportMetadata(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, string _filePath, string _destPath, bool _deleteIfClipNotFound, string _moveToFile, out UInt32 _Ticket);
    }

    #endregion
}
