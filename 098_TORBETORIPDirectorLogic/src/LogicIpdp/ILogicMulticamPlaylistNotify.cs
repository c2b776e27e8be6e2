using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Class ILogicMulticamPlaylistNotify

    /// <summary>
    /// Callback contract for playlist changes, matching the commands in
    /// ILogicMulticamPlaylistCommand. Each callback returns a ReturnCode and takes no out ticket.
    /// Only NotifyPlayListModified carries a ticket as input, so it is the only callback that can
    /// be tied back to the command that caused it. Element ranges use the same UInt32
    /// first/last/before ids as the commands. Flags such as _fromUndoRemote, _Merge, _IsTimeLine
    /// and _MMustBeReload are passed as raw bytes.
    /// </summary>
    interface ILogicMulticamPlaylistNotify
    {
        /// <summary>
        /// Receive notification when an element was added in the playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        ReturnCode NotifyElementInserted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, UInt32 _elemPlBefore, string _UmID, string _VarID);


        /// <summary>
        /// Receive notification when an element in a playlist  was modified in the playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        ReturnCode NotifyElementModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData);

        /// <summary>
        /// Receive notification when element(s) in a playlist was removed
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_fromUndoRemote"></param>
        ReturnCode NotifyElementRemoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, byte _fromUndoRemote);

        /// <summary>
        /// Receive notification when element(s) in a playlist was moved
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_elemPlBefore"></param>
        ReturnCode NotifyElementMoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, UInt32 _elemPlBefore);

        /// <summary>
        /// Receive notification when playlist was changed : flags or title
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistInfo"></param>
        ReturnCode NotifyPlayListModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, UInt32 _ticket);

        /// <summary>
        /// Receive notification when a playlist was cleared
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        ReturnCode NotifyPlayListCleared(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum);

        /// <summary>
        /// Receive notification when playlist was copied
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNumSource"></param>
        /// <param name="_playlistNumDest"></param>
        /// <param name="_Merge"></param>
        /// <param name="_IsTimeLine"></param>
        /// <param name="_MMustBeReload"></param>
        /// <param name="_idFirstElemCopy"></param>
        ReturnCode NotifyPlayListCopied(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNumSource, UInt16 _playlistNumDest, Byte _Merge, Byte _IsTimeLine, Byte _MMustBeReload, UInt32 _idFirstElemCopy);

        /// <summary>
        /// Receiver notification when aux track of a playlist was changed 
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_LsmClipID"></param>
        ReturnCode NotifyAuxTrackModified(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID);

        /// <summary>
        /// Receiver notification when aux track of a playlist was removed 
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        ReturnCode NotifyAuxTrackRemoved(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum);


    }
    #endregion
}
