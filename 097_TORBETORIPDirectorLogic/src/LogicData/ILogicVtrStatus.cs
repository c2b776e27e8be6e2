/*
 * Declares a VTR status as twenty boolean flags (play, stop, record, shuttle, jog and the like), a
 * raw Status byte array and a tape direction. Clone copies it, and From fills it from an
 * IDAVtrStatus data-access object.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What VtrStatus offers through this interface.
    /// </summary>
    internal interface ILogicVtrStatus
    {
        Boolean IsCassetteOut { get; set; }
        Boolean IsCueUpComplete { get; set; }
        Boolean IsEditMode { get; set; }
        Boolean IsFastForward { get; set; }
        Boolean IsHardError { get; set; }
        Boolean IsJog { get; set; }
        Boolean IsLocal { get; set; }
        Boolean IsLocked { get; set; }
        Boolean IsNoCtrl { get; set; }
        Boolean IsPlay { get; set; }
        Boolean IsPrerollOrCueUp { get; set; }
        Boolean IsRecord { get; set; }
        Boolean IsReferenceVideoMissing { get; set; }
        Boolean IsRewind { get; set; }
        Boolean IsSearch { get; set; }
        Boolean IsShuttle { get; set; }
        Boolean IsStandByOn { get; set; }
        Boolean IsStill { get; set; }
        Boolean IsStop { get; set; }
        Boolean IsVar { get; set; }
        /// <summary>
        /// Status keeps the raw bytes next to the decoded flags; both are settable independently
        /// through this contract.
        /// </summary>
        Byte[] Status { get; set; }
        CIPRemoteConstants.VtrTapeDirection TapeDirection { get; set; }
        Object Clone();
        /// <summary>
        /// From has no matching To here, so this contract only loads from IDAVtrStatus and offers
        /// no way back.
        /// </summary>
        void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrStatus _obj);
    }
}
