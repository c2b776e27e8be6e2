using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Locates clips and elements across networked video servers and storage.
    /// </summary>
    internal interface IDAVirtualElemStatic
    {
        /// <summary>
        /// Returns all groupVarIDs of storage
        /// </summary>
        ReturnCode GetGroupVarIDOfStorageXT( ref List<int> _xts, ref List<string> _groups , 
            ref Dictionary<int , List<int>> _groupStorageOnlineDico, ref Dictionary<int, List<int>> _groupStorageOfflineDico );
        


        /// <summary>
        /// For a given assetItemID, returns the varID of the corresponding VirtualElem.
        /// </summary>
        ReturnCodeGeneric<string> GetVirtualVarIDOfAssetItem(int _assetItemID);


        /// <summary>
        /// Checks whether an Elem with same priTC in object storage DB exists.
        /// </summary>
        /// <returns>Returns an IDAIdentifiantPlaylistElem, which contains the identifiantSMXT and the clipInRef</returns>
        ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> GetIdentifiantsPlaylistElem(int _elemID);


        /// <summary>
        /// For a given assetItemID, gets a list of all PlaylistIDs and their corresponding PlaylistSerialNums, that are concerned
        /// by a Restore on the clip (there is a VortexTrigger containing the varID of the asset that's not on Online storage).
        /// </summary>
        ReturnCodeGeneric<List<IDADisplayPaylistConcernedByRestore>> GetPlaylistConcernedByRestoreAsset(int _assetItemID, DAModeID modeId);

        /// <summary>
        /// Maps each matching asset item ID to the element serial numbers found on the given
        /// storage.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, List<uint>>> GetMatchingElems(int _StorageID, CIPRemoteConstants.AssetItemType _AssetItemType);


        /// <summary>
        /// Gets the valid ElemPosition for given AssetItemID
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, uint>> GetMatchingElem(int _assetItemID, bool _checkNetworkXTOnly, bool DueToARetrimOfTheClip, bool _fromDeleteClipInAsset = false , int _assetID = -1);



        /// <summary>
        /// _oldFieldIn is the previous in-point, passed so tag information can be checked against
        /// it.
        /// </summary>
        void CheckTagInfo(IDAIpdBasedPlaylistElem curElem, uint _oldFieldIn, bool _isTrain);


        /// <summary>
        /// Return true if the network element belongs to an activeGroupVarID
        /// </summary>
        ReturnCodeGeneric<bool> BelongsToGroupVarID( uint _LsmSerialNum );
    }
}
