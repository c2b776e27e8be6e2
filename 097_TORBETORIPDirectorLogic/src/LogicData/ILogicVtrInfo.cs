using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Snapshot of one VTR (position, presets, running mode, device and status), as VtrInfo holds
    /// it; the VTR controller hands it out through CurrentVtrInfo.
    /// </summary>
    internal interface ILogicVtrInfo : ICloneable
    {
        string AutoEditError { get; set; }
        CIPRemoteConstants.VtrAutoEditMode AutoEditMode { get; set; }
        int Delta { get; set; }
        TimeCode InPreset { get; set; }
        bool IsAlive { get; set; }
        bool IsVitcLtcValid { get; set; }
        int JobItemID { get; set; }
        CIPRemoteConstants.SourceControlerLockType LockState { get; }
        string LtcDelta { get; set; }
        TimeCode OutPreset { get; set; }
        UInt32 PreRoll { get; set; }
        CIPRemoteConstants.VtrRunningMode RunningMode { get; set; }
        ILogicVtrStatus Status { get; set; }
        TimeCode Timecode { get; set; }
        string VitcDelta { get; set; }
        ILogicVtrDevice VtrDevice { get; set; }
        Byte VtrID { get; set; }
    }
}
