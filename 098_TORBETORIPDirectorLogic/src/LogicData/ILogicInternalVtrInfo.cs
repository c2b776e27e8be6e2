/*
 * Holds the state of one VTR as plain settable values: lock and running modes, current timecode,
 * in and out presets, preroll, deltas, status and device. From, To and Clone handle the
 * data-access form. LockState is the only member without a setter.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What VtrInfo offers through this interface.
    /// </summary>
    internal interface ILogicInternalVtrInfo : ILogicVtrInfo
    {
        CIPRemoteConstants.SourceControlerLockType LockState { get; }
        string AutoEditError { get; set; }
        CIPRemoteConstants.VtrAutoEditMode AutoEditMode { get; set; }
        int Delta { get; set; }
        TimeCode InPreset { get; set; }
        bool IsAlive { get; set; }
        bool IsVitcLtcValid { get; set; }
        int JobItemID { get; set; }
        /// <summary>
        /// LtcDelta and VitcDelta are strings, while Delta is an int.
        /// </summary>
        string LtcDelta { get; set; }
        TimeCode OutPreset { get; set; }
        /// <summary>
        /// PreRoll is a UInt32, so it cannot be negative.
        /// </summary>
        UInt32 PreRoll { get; set; }
        CIPRemoteConstants.VtrRunningMode RunningMode { get; set; }
        ILogicVtrStatus Status { get; set; }
        TimeCode Timecode { get; set; }
        string VitcDelta { get; set; }
        ILogicVtrDevice VtrDevice { get; set; }
        Byte VtrID { get; set; }
        Object Clone();
        void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfo _obj);
        TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfo To();
    }
}
