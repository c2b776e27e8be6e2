/*
 * Declares the internal contract of the virtual-element logic, extending ILogicVirtualElem with
 * operations that choose a clip for IpdBased playlist elements and react to asset item changes.
 * The three CheckForTheBest overloads take the elements as an id array, a single data object or a
 * list, and each also takes a playlist serial number, a storage and the same two flags.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicVirtualElem
{
    #region Internal interface for LogicVirtualElem

    internal interface ILogicVirtualElemInternal : ILogicVirtualElem
    {
        void CheckForTheBest(int[] _elemIDs, uint _PlaylistSN, IDAStorage _localXT,
                                                bool _dueToARetrimOfTheClip,
                                                bool _sendCheckPlaylistModification);
        void CheckForTheBest(IDAIpdBasedPlaylistElem _elem, uint _PlaylistSN, IDAStorage _localXT,
                                                bool _dueToARetrimOfTheClip, 
                                                bool _sendCheckPlaylistModification);
        void CheckForTheBest(List<IDAIpdBasedPlaylistElem> _elemList, uint _PlaylistSN, IDAStorage _localXT,
                                                bool _dueToARetrimOfTheClip,
                                                bool _sendCheckPlaylistModification);
        /// <summary>
        /// The GetMatchingElem overloads take an asset item id and return a bool inside
        /// ReturnCodeGeneric; only the longer forms take the network-only, retrim and
        /// modification-notification flags.
        /// </summary>
        ReturnCodeGeneric<bool> GetMatchingElem(int _assetItemID);
        ReturnCodeGeneric<bool> GetMatchingElem(int _assetItemID, bool _checkNetworkXTOnly, bool DueToARetrimOfTheClip, bool SendCheckPlaylistModification);
        ReturnCodeGeneric<bool> GetMatchingElem(int _assetItemID, bool DueToARetrimOfTheClip, bool SendCheckPlaylistModification);
        void GetMatchingElems(uint _LsmSerialNum, int _StorageID, CIPRemoteConstants.AssetItemType _AssetItemType);
        ReturnCodeGeneric<int> GiveMeBestClip(IDAIpdBasedPlaylistElem _elem, uint _PlaylistSN, IDAStorage _localXT);
        /// <summary>
        /// Callers may pass only the asset item id; _fromDeleteClipInAsset then defaults to false
        /// and _assetID to -1.
        /// </summary>
        void RefreshInfoDBOfElemConcernedByClipUpdated(int _assetItemID, bool _fromDeleteClipInAsset = false, int _assetID = -1);
    }
    #endregion
}
