using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static data-access contract for directories on a storage: member lookup by ID or by path,
    /// scan bookkeeping, and path renames within the nested-set hierarchy. Results come back
    /// wrapped in return codes, so a caller checks the code before reading the value.
    /// </summary>
    internal interface IDADirectoryStatic
    {
        /// <summary>
        /// Retrieve the Move media Item Information for the specified directoryItem (DirectoryMemberIndex, MemberName, MemberID, StorageState, Path, FileWrapper, StorageID)
        /// </summary>
        /// <param name="_directoryID">the directory ID</param>
        /// <returns>ReturnCodeGeneric success contains a list of DAMoveMediaItemInfo</returns>
        ReturnCodeGeneric<IDAMoveMediaItemInfo> GetMoveMediaItemInfo(int _directoryID);

        /// <summary>
        /// Returns the directoryID from the full path ( storage uncPath + path ) of a director
        /// </summary>
        /// <param name="_fullPath">the full path (storage uncPath + path ) of the directory</param>
        /// <param name="_storageID">the storageID</param>
        /// <returns>Nullable&lt;int&gt;.</returns>
        ReturnCodeGeneric<int?> GetDirectoryFromFullPath(string _fullPath, int _storageID);

        /// <summary>
        /// Retrieve the directory members (files and folders) of a directory (identified by its id).
        ///  the list is indexed by the member name
        /// </summary>
        /// <param name="_directoryID">_directoryID : the directory id</param>
        /// <returns>a dic of directory member</returns>
        ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> GetDirectoryMemberFromID(int _directoryID);

        /// <summary>
        /// Retrieve the directory members (files and folders) of a directory (identified by its path).
        /// This method does NOT compute the filenames.
        /// This method only return directory members of type TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.DirectoryDateMemberType.FILE_DUAL and nonlinear nonclip only.
        /// the list is indexed by the member name
        /// </summary>
        /// <param name="_storageID">_storage id the directory  belongs to</param>
        /// <param name="_path"> the path of the directory</param>
        /// <returns>returns a dictionary list of all files in the directory indexed by the member name</returns>
        ReturnCodeGeneric<Dictionary<string, DirectoryDates>> GetDirectoryMemberFromPath(int _storageID, string _path);

        /// <summary>
        /// Retrieve the directory member (files and folders) of a directory (identified by its path).
        /// This method computes the filenames.
        /// This method return the directory members of any types and any contents.
        /// the list is indexed by the member name
        /// </summary>
        /// <param name="_storageID">_storage id the directory (path) belongs to</param>
        /// <param name="_path"> the path of the directory</param>
        /// <returns>returns a dictionary list of all files in the directory indexed by the member name</returns>
        ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> GetDirectoryMemberFromPathComplete(int _storageID, string _path);

        /// <summary>
        /// Retrieve the direcory found for the environnement indicated
        /// </summary>
        /// <param name="_fullPath"> the full path to search for</param>
        /// <param name="_storageState">determine depending on the filterget the type of filter to apply on result set</param>
        /// <returns>returns a list of all direcitory </returns>
        ReturnCodeGeneric<List<IDADirectory>> GetDirectoriesFromScan(string _fullPath, CIPRemoteConstants.StorageState _storageState);

        /// <summary>
        /// In case of unexpected crash during scanning of a storage, the scanInProgress flag is still true. resets it to false.
        /// </summary>
        /// <param name="_storageID">the storage ID</param>
        /// <returns>success or fail</returns>
        ReturnCode ResetScanInProgressForStorage(int _storageID);

        /// <summary>
        /// Setting all the marked to delete directory items to offlineState
        /// </summary>
        /// <param name="_storageID">the storage id to reset</param>
        /// <param name="_synchroDBID">The synchro DB ID.</param>
        ReturnCode SetDirectoryItemsToOffline(int _storageID, uint _synchroDBID);

        /// <summary>
        /// Updates the path for the directories hierarchies inferior  and superior to oldpath to the new path, this updates the inf sup/ and fullinf sup of the direcotries belonging to hierarchy assets
        /// </summary>
        /// <param name="_oldPath">the old path</param>
        /// <param name="_newPath">the new path</param>
        /// <param name="_left">left</param>
        /// <param name="_right">right</param>
        /// <returns>success or fail</returns>
        ReturnCode UpdatePath(string _oldPath, string _newPath, int _left, int _right);

        /// <summary>
        /// Takes only a storage ID, so any disabling acts per storage and not on a single
        /// directory.
        /// </summary>
        ReturnCode DisableDirectory(int _storageID);

        /// <summary>
        /// Updates the path for the directories hierarchies inferior  and superior to oldpath to the new path, this updates the inf sup/ and fullinf sup of the directories belonging to hierarchy assets
        /// </summary>
        /// <param name="dbTransaction">The database transaction</param>
        /// <param name="_oldPath">the old path</param>
        /// <param name="_newPath">the new path</param>
        /// <param name="_StorageID">the storage id to change the path</param>
        /// <returns>success or fail</returns>
        ReturnCodeGeneric<int> UpdatePath(IDADBTransaction dbTransaction, string _oldPath, string _newPath, int _StorageID);

        /// <summary>
        /// Updates the name.
        /// </summary>
        /// <param name="dbTransaction">The database transaction.</param>
        /// <param name="_StorageID">The storage ID.</param>
        /// <param name="_newName">New name of the storage.</param>
        ReturnCodeGeneric<int> UpdateName(IDADBTransaction dbTransaction, int _StorageID, string _newName);


        /// <summary>
        /// update the value of the scanInProgress flag for the given storage ID item
        /// </summary>
        /// <param name="_state">the new state</param>
        /// <param name="_storageID"> the storage ID on which we update the flag</param>
        /// <returns>Success or failure</returns>
        ReturnCode UpdateScanInProgress(bool _state, int _storageID);

        /// <summary>
        /// Retrieve the directory ID from full path.
        /// </summary>
        /// <param name="_fullPath">The full path.</param>
        /// <returns>directory ID</returns>
        ReturnCodeGeneric<int?> GetDirectoryIDFromFullPath(string _fullPath);

        /// <summary>
        /// Retrieve max right in directory hierarchy
        /// </summary>
        /// <returns>max right plus 1 or null if problem occurs</returns>
        ReturnCodeGeneric<int?> GetDirectoryMaxRight();
    }
}
