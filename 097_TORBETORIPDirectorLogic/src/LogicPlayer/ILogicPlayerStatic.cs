using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// LogicPlayer global functions
    /// </summary>
    internal interface ILogicPlayerStatic
    {      
        /// <summary>
        /// check TimeCode Ref Definition
        /// </summary>
        /// <param name="_lsmSerialNum">serial number of the server</param>
        /// <param name="_channelNum">channel number</param>
        /// <returns>true if TimeCode Ref Definition exist</returns>
        ReturnCodeGeneric<bool> IsPrvExist(uint _lsmSerialNum, int _channelNum);
        /// <summary>
        /// Returns the list wrapped in a ReturnCodeGeneric, so callers must check the return code
        /// before using the list.
        /// </summary>
        ReturnCodeGeneric<List<ILogicAsset>> GetTrainList();
        /// <summary>
        /// Get Recorder mode: TV / Broadcast
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="Cam"></param>
        /// <returns></returns>
        CIPRemoteConstants.TC_PRIMARY GetPrimaryType(uint _LsmSerialNum, char Cam);
        /// <summary>
        /// Get Recorder mode: TV / Broadcast
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_LsmID"></param>
        /// <param name="Cam"></param>
        /// <returns></returns>
        CIPRemoteConstants.TC_PRIMARY GetPrimaryType(uint _LsmSerialNum, int _LsmID, char Cam);
        /// <summary>
        /// Get last created clips
        /// </summary>
        /// <param name="_NbClips">max clips number</param>
        /// <returns>list of clips created</returns>
        ILogicClipSummary[] GetLastestCreatedClips(int _NbClips);
        /// <summary>
        /// Get last created clips
        /// </summary>
        /// <returns>list of clips created</returns>
        ILogicClipSummary[] GetLastestCreatedClips();
        /// <summary>
        /// Get all clips for the current TimeCode
        /// </summary>
        /// <param name="_NbClips">max clips number</param>
        /// <param name="_searchTC">search TimeCode</param>
        /// <returns></returns>
        ILogicClipSummary[] GetClipSearByCurrentTC(int _NbClips, TimeCode _searchTC);
        /// <summary>
        /// Get all clips for the current TimeCode
        /// </summary>
        /// <param name="_searchTC">search TimeCode</param>
        /// <returns></returns>
        ILogicClipSummary[] GetClipSearByCurrentTC(TimeCode _searchTC);

        /// <summary>
        /// Gets the first non-local player controller available.
        /// </summary>
        /// <returns>guid of first available non-local player controller, empty guid if none</returns>
        Guid GetExistingLoResPlayerControlerGuid();
        /// <summary>
        /// Get the current timecode of the first available non-local player controller
        /// </summary>
        /// <returns>current timecode of the first available non-local player controller</returns>
        TimeCodeGlobalInfo GetLoResPlayerControlerCurentTC();

        /// <summary>
        /// Get the guid of the on-air element of the default playlist
        /// </summary>
        Guid GetOnAirElemPlaylistGuidOfDefaultPlaylist(bool _InsertElem, int _AssetItemIDToInsert);
        /// <summary>
        /// When _OnlyWithIpAddress is true, channels without an IP address are left out;
        /// _RequestedMode filters by recorder mode.
        /// </summary>
        ReturnCodeGeneric<List<ILogicAsset>> GetRecorderChannelsAsset(bool _OnlyWithIpAddress, CIPRemoteConstants.Mode _RequestedMode);
        /// <summary>
        /// Fetches a single asset by its database ID, wrapped in a ReturnCodeGeneric that carries
        /// the outcome.
        /// </summary>
        ReturnCodeGeneric<ILogicAsset> GetAssetFromDB(int assetID);

        /// <summary>
        /// Gets or sets the last used grab path
        /// </summary>
        string LastUsedGrbPath { get; set; }

        /// <summary>
        /// Maps a byte number to its index form; both input and result are limited to the byte
        /// range 0 to 255.
        /// </summary>
        byte sGetNumIndexBasedOnNum(byte _Num);


        /// <summary>
        /// Overload with no filter arguments.
        /// </summary>
        ILogicChannelInfo[] GetRecorderChannels();

        /// <summary>
        /// Overload that can leave out channels without an IP address.
        /// </summary>
        ILogicChannelInfo[] GetRecorderChannels(bool _OnlyWithIpAddress);

        /// <summary>
        /// Overload that filters both by IP address presence and by recorder mode.
        /// </summary>
        ILogicChannelInfo[] GetRecorderChannels(bool _OnlyWithIpAddress, CIPRemoteConstants.Mode _RequestedMode);

        /// <summary>
        /// Read-only channel info, exposed apart from the recorder channel lists.
        /// </summary>
        ILogicChannelInfo AvhChannelInfo { get; }
    }  
}
