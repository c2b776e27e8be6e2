/*
 * Declares the parameter shapes for timeline actions; each one inherits ILogicActionParamsBase and
 * adds only settable properties. Similar identifiers come in differing widths across them. For
 * example, SerialNumber is a uint in recorder assignment and stop-copy but an int in channel
 * assignment, so values moving between them need explicit casts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    #region ILogicAppendTimelineParams

    /// <summary>
    /// Identifies the timeline by an int TlId, the same key type the export parameters use.
    /// </summary>
    interface ILogicAppendTimelineParams : ILogicActionParamsBase
    {
        int TlId { get; set; }
        TimeCode TcForLastTransition { get; set; }
    }
    #endregion

    #region ILogicAssignRecorderParams

    /// <summary>
    /// Recorder assignment uses a uint serial number and a byte number, while channel assignment
    /// below uses int for both its serial number and its index.
    /// </summary>
    interface ILogicAssignRecorderParams : ILogicActionParamsBase
    {
        uint SerialNumber { get; set; }
        byte Num { get; set; }
        string Name { get; set; }
    }
    #endregion

    #region ILogicAssignChannelParams

    interface ILogicAssignChannelParams : ILogicActionParamsBase
    {
        int SerialNumber { get; set; }
        int ChannelIndex { get; set; }
        Guid ParentWindowGuid { get; set; }
    }
    #endregion

    #region ILogicClearTimelineParams

    /// <summary>
    /// Clear, create and merge black each take only a whole ILogicDataTimeline object rather than
    /// an ID.
    /// </summary>
    interface ILogicClearTimelineParams : ILogicActionParamsBase
    {
        ILogicDataTimeline Timeline { get; set; }
    }
    #endregion

    #region ILogicConvertPlaylistParams

    /// <summary>
    /// Carries both a playlist ID and a ConvertPlaylistArg object, plus LockList and E2AMode
    /// switches passed alongside the uint SerialNum.
    /// </summary>
    interface ILogicConvertPlaylistParams : ILogicActionParamsBase
    {
        int PlaylistID { get; set; }
        uint SerialNum { get; set; }
        bool LockList { get; set; }
        bool E2AMode { get; set; }
        ILogicDataTimelineConvertPlaylist ConvertPlaylistArg { get; set; }
    }
    #endregion

    #region ILogicCopyShortLongParams

    interface ILogicCopyShortLongParams : ILogicActionParamsBase
    {
        int ID { get; set; }
        bool Short { get; set; }
    }
    #endregion

    #region ILogicCopyTimelineParams

    /// <summary>
    /// The largest parameter set: the timeline to copy, a new uint serial number and a byte user
    /// number. It adds flags for copying clips, copying short and moving, with MoveForceDelete
    /// separate from Move, and gives bin targets as an int array.
    /// </summary>
    interface ILogicCopyTimelineParams : ILogicActionParamsBase
    {
        ILogicDataTimeline Timeline { get; set; }
        uint NewTLSerialNumber { get; set; }
        byte NumUser { get; set; }
        bool CopyWithClips { get; set; }
        bool CopyShort { get; set; }
        int[] BinIds { get; set; }
        int LsmID { get; set; }
        bool Move { get; set; }
        bool MoveForceDelete { get; set; }
    }
    #endregion

    #region ILogicCreateTimelineParams

    interface ILogicCreateTimelineParams : ILogicActionParamsBase
    {
        ILogicDataTimeline Timeline { get; set; }
    }
    #endregion

    #region ILogicDeleteTimelineParams

    /// <summary>
    /// Accepts several timeline IDs at once; Force and DeleteClips are independent flags.
    /// </summary>
    interface ILogicDeleteTimelineParams : ILogicActionParamsBase
    {
        List<int> TimelineIDS { get; set; }
        bool Force { get; set; }
        bool DeleteClips { get; set; }
    }
    #endregion

    #region ILogicE2ACommitAllTLEParams

    interface ILogicE2ACommitAllTLEParams : ILogicActionParamsBase
    {
        Guid ParentWindowGuid { get; set; }
    }
    #endregion

    #region ILogicE2AGotoLocatorParams

    interface ILogicE2AGotoLocatorParams : ILogicActionParamsBase
    {
        bool Next { get; set; }
    }
    #endregion

    #region ILogicE2AGotoTCParams

    interface ILogicE2AGotoTCParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
    }
    #endregion

    #region ILogicE2ALockParams

    interface ILogicE2ALockParams : ILogicActionParamsBase
    {
        bool Lock { get; set; }
    }
    #endregion

    #region ILogicE2APreloadTimelineParams

    /// <summary>
    /// IRQ is a uint, the same type that _IrqIn and _IrqOut use in the OSD set in and set out
    /// parameters.
    /// </summary>
    interface ILogicE2APreloadTimelineParams : ILogicActionParamsBase
    {
        uint IRQ { get; set; }
    }
    #endregion

    #region ILogicE2ASpeedNudgingParams

    interface ILogicE2ASpeedNudgingParams : ILogicActionParamsBase
    {
        bool Increase { get; set; }
    }
    #endregion

    #region ILogicExportTimelineParams

    interface ILogicExportTimelineParams : ILogicActionParamsBase
    {
        int TlId { get; set; }
        string TlName { get; set; }
    }
    #endregion

    #region ILogicImportTimelineParams

    /// <summary>
    /// FileNames is an array, so one import request can name several files for a single serial
    /// number and instance number.
    /// </summary>
    interface ILogicImportTimelineParams : ILogicActionParamsBase
    {
        uint LsmSerialNum { get; set; }
        byte InstanceNum { get; set; }
        string[] FileNames { get; set; }
    }
    #endregion

    #region ILogicInsertBlankParams

    interface ILogicInsertBlankParams : ILogicActionParamsBase
    {
        TimeCode Duration { get; set; }
    }
    #endregion

    #region ILogicInsertParams

    /// <summary>
    /// Insert and overwrite take the same single ILogicDataTimelineElem property, so one element
    /// object can feed either.
    /// </summary>
    interface ILogicInsertParams : ILogicActionParamsBase
    {
        ILogicDataTimelineElem TimelineElem { get; set; }
    }
    #endregion

    #region ILogicLoadTimeLineByLsmIdParams

    /// <summary>
    /// Loading names a timeline by an int LsmID together with a bin ID and an SQLId.
    /// </summary>
    interface ILogicLoadTimeLineByLsmIdParams : ILogicActionParamsBase
    {
        int LsmID { get; set; }
        int BinId { get; set; }
        int SQLId { get; set; }
        Guid ParentWindowGuid { get; set; }
    }
    #endregion

    #region ILogicMatchFrameParams

    /// <summary>
    /// A match frame is located by an int clip ID and a TimeCode, with TcPrimary selecting a
    /// CIPRemoteConstants.TC_PRIMARY value.
    /// </summary>
    interface ILogicMatchFrameParams : ILogicActionParamsBase
    {
        int ClipID { get; set; }
        TimeCode Tc { get; set; }
        CIPRemoteConstants.TC_PRIMARY TcPrimary { get; set; }
    }
    #endregion

    #region ILogicMatchFrameReplaceParams

    /// <summary>
    /// Unlike plain match frame, the replace form takes a whole timeline element plus an Alt flag.
    /// </summary>
    interface ILogicMatchFrameReplaceParams : ILogicActionParamsBase
    {
        ILogicDataTimelineElem TimelineElem { get; set; }
        bool Alt { get; set; }
    }
    #endregion


    #region ILogicMergeBlackParams

    interface ILogicMergeBlackParams : ILogicActionParamsBase
    {
        ILogicDataTimeline Timeline { get; set; }
    }
    #endregion

    #region ILogicMuteTrackParams

    /// <summary>
    /// Tracks is a signed 16-bit Int16, whereas track selection below takes a single byte Track.
    /// </summary>
    interface ILogicMuteTrackParams : ILogicActionParamsBase
    {
        bool Muted { get; set; }
        Int16 Tracks { get; set; }
    }
    #endregion

    #region ILogicOSDChangeModeParams

    interface ILogicOSDChangeModeParams : ILogicActionParamsBase
    {
        byte Mode { get; set; }
    }
    #endregion

    #region ILogicOSDOnAirParams

    interface ILogicOSDOnAirParams : ILogicActionParamsBase
    {
        bool OnAir { get; set; }
    }
    #endregion

    #region ILogicOSDSetInParams

    /// <summary>
    /// The property name begins with an underscore, so implementations must declare _IrqIn exactly
    /// as written.
    /// </summary>
    interface ILogicOSDSetInParams : ILogicActionParamsBase
    {
        uint _IrqIn { get; set; }
    }
    #endregion

    #region ILogicOSDSetOutParams

    interface ILogicOSDSetOutParams : ILogicActionParamsBase
    {
        uint _IrqOut { get; set; }
    }
    #endregion

    #region ILogicOverwriteParams

    interface ILogicOverwriteParams : ILogicActionParamsBase
    {
        ILogicDataTimelineElem TimelineElem { get; set; }
    }
    #endregion

    #region ILogicPlayBellaParams

    interface ILogicPlayBellaParams : ILogicActionParamsBase
    {
        int JogNbr { get; set; }
        bool Forward { get; set; }
        bool Player { get; set; }
    }
    #endregion

    #region ILogicPlayPauseParams

    interface ILogicPlayPauseParams : ILogicActionParamsBase
    {
        bool FromShuttleBellaKeyboard { get; set; }
    }
    #endregion

    #region ILogicSelectTrackParams

    interface ILogicSelectTrackParams : ILogicActionParamsBase
    {
        byte Track { get; set; }
    }
    #endregion

    #region ILogicSetConfigForTrimModeParams

    interface ILogicSetConfigForTrimModeParams : ILogicActionParamsBase
    {
        bool AudioFromPGM1 { get; set; }
    }
    #endregion

    #region ILogicSetConfigParams

    interface ILogicSetConfigParams : ILogicActionParamsBase
    {
        bool Player { get; set; }
    }
    #endregion

    #region ILogicSetE2AModeParams

    /// <summary>
    /// Switching E2A mode carries the target state and a parent window Guid, as channel assignment,
    /// E2A commit and load by Lsm ID also do.
    /// </summary>
    interface ILogicSetE2AModeParams : ILogicActionParamsBase
    {
        bool E2AActive { get; set; }
        Guid ParentWindowGuid { get; set; }
    }
    #endregion

    #region ILogicStopCopyTimelineParams

    /// <summary>
    /// Stopping a copy names both the timeline and a uint serial number, matching the
    /// NewTLSerialNumber type of the copy parameters.
    /// </summary>
    interface ILogicStopCopyTimelineParams : ILogicActionParamsBase
    {
        ILogicDataTimeline Timeline { get; set; }
        uint SerialNumber { get; set; }
    }
    #endregion

    #region ILogicSwitchModeParams

    interface ILogicSwitchModeParams : ILogicActionParamsBase
    {
        bool PlayerSelected { get; set; }
    }
    #endregion
}
