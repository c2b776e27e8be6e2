using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Class ILogicMulticamPlaylistCommand

     interface ILogicMulticamPlaylistCommand
    {
        #region Function GetOnePlaylist

        /// <summary>
        /// This function must be called to get a playlist description
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_PLNbr"></param>
        /// <param name="_Ticket"></param>
        ReturnCode GetOnePlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, int _PLNbr, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// This function must be called to get a playlist description with specific time stamp
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_PLNbr"></param>
        /// <param name="_Ticket"></param>
        ReturnCode GetOnePlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, int _PLNbr, out UInt32 _Ticket);

        #endregion

        #region Function GetAllPlaylist

        /// <summary>
        /// This function must be called to get all playlist description
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_PLNbr"></param>
        /// <param name="_Ticket"></param>
        ReturnCode GetAllPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int16 _PLNbr, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// This function must be called to get all playlist description with specific time stamp
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_PLNbr"></param>
        /// <param name="_Ticket"></param>
        ReturnCode GetAllPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int16 _PLNbr, out UInt32 _Ticket);

        #endregion

        #region Function StopNotifyEventPlaylist

        /// <summary>
        /// This function must be called to stop the notification of all playlists
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode StopNotifyEventPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// This function must be called to stop the notification of all playlists
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode StopNotifyEventPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, out UInt32 _Ticket);

        #endregion
        
        #region Function Playlist modification
        /// <summary>
        /// Change the title or the flag of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistInfo"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Change the title or the flag of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistInfo"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out UInt32 _Ticket);

        #endregion

        #region Function Playlist items handle
        /// <summary>
        /// Insert one item in a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlBefore"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode InsertElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Insert one item in a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlBefore"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode InsertElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// <summary>
        /// Modify one element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Modify one element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// <summary>
        /// Modify all values of an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode modifyAllElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Modify all value of an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode modifyAllElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// <summary>
        /// Remove an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Remove an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, out UInt32 _Ticket);

        #endregion


        #region Function Move Element Playlist
        /// <summary>
        /// Move an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_elemPlBefore"></param>
        /// <param name="_Ticket"></param>
        ReturnCode MoveElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, UInt32 _elemPlBefore, UInt32 _idInternalLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Move an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPlFirst"></param>
        /// <param name="_elemPlLast"></param>
        /// <param name="_elemPlBefore"></param>
        /// <param name="_Ticket"></param>
        ReturnCode MoveElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlFirst, UInt32 _elemPlLast, UInt32 _elemPlBefore, UInt32 _idInternalLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);

        #endregion
        #region Function AUX TRACK
        /// <summary>
        /// Create a new clip with the same renf of the auxtrack . Select it at the end of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyAuxTrackPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Create a new clip with the same renf of the auxtrack . Select it at the end of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ModifyAuxTrackPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID, out UInt32 _Ticket);

        /// <summary>
        /// Remove the aux track of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveAuxTrackPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Remove the aux track of the PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveAuxTrackPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out UInt32 _Ticket);

        #endregion
        #region Function ClearPlaylist
        /// <summary>
        /// This function must be called when modifying a single playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ClearPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out UInt32 _Ticket);

        /// Mutli TC
        /// <summary>
        /// This function must be called when modifying a single playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode ClearPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out UInt32 _Ticket);


        #endregion
        #region Function CopyPlaylist
        /// <summary>
        /// This function must be called when modifying a single playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode CopyPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _PlaylistSource, UInt16 _PlaylistDest, Byte _Merge, out UInt32 _Ticket);

        /// MultiTC
        /// <summary>
        /// This function must be called when modifying a single playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode CopyPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _PlaylistSource, UInt16 _PlaylistDest, Byte _Merge, out UInt32 _Ticket);
        #endregion

        #region Function CreateePlaylist
        /// <summary>
        /// Create a new playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistInfo"></param>
        /// <param name="_Ticket"></param>
        ReturnCode CreatePlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Create a new playlist
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistInfo"></param>
        /// <param name="_Ticket"></param>
        ReturnCode CreatePlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out UInt32 _Ticket);
        #endregion

        #region Function Playlist items handle
        /// <summary>
        /// Add one item in the end a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode appendElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);

        /// MultiTC
        /// <summary>
        /// Add one item in the end a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemPLData"></param>
        /// <param name="_Ticket"></param>
        ReturnCode appendElemPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out UInt32 _Ticket);
        #endregion
        #region Function Playlist items handle
        /// <summary>
        /// Insert a tag in an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode insertTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Insert a tag in an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode insertTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);


        /// <summary>
        /// Modify a tag in an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode modifyTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Modify a tag in an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode modifyTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);


        /// <summary>
        /// Remove a tag of an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode removeTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Remove a tag of an element of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_elemNum"></param>
        /// <param name="_tag"></param>
        /// <param name="_Ticket"></param>
        ReturnCode removeTagElem(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out UInt32 _Ticket);


        #endregion

        #region LnC


        /// <summary>
        /// convert a file to online
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode makeClipOnline(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, ushort _playlistNum, byte _Mode, Int32 _UserId, out UInt32 _Ticket);
        /// TC
        /// <summary>
        /// convert a file to online
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode makeClipOnline(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, ushort _playlistNum, byte _Mode, Int32 _UserId, out UInt32 _Ticket);
        #endregion

        #region Function Playlist items handle
        /// <summary>
        /// Add a loop in a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idFirstElemInLoop"></param>
        /// <param name="_idLastElemInLoop"></param>
        /// <param name="_nbRunLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode AddLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idFirstElemInLoop, UInt32 _idLastElemInLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Add a loop in a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idFirstElemInLoop"></param>
        /// <param name="_idLastElemInLoop"></param>
        /// <param name="_nbRunLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode AddLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idFirstElemInLoop, UInt32 _idLastElemInLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);


        /// <summary>
        /// Modify a loop of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idInternalLoop"></param>
        /// <param name="_nbRunLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode UpdateLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idInternalLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Modify a loop of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idInternalLoop"></param>
        /// <param name="_nbRunLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode UpdateLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idInternalLoop, UInt16 _nbRunLoop, out UInt32 _Ticket);


        /// <summary>
        /// Remove a loop of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idInternalLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idInternalLoop, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Remove a loop of a PL
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_playlistNum"></param>
        /// <param name="_idInternalLoop"></param>
        /// <param name="_Ticket"></param>
        ReturnCode RemoveLoop(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, UInt32 _idInternalLoop, out UInt32 _Ticket);


        #endregion

    }
    #endregion
}
