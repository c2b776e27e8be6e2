using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicWaitingForm
{
    /// <summary>
    /// A queued operation shown while waiting; Guid identifies it to the waiting form.
    /// </summary>
    internal interface ILogicOperation
    {
        string Description { get; set; }	// ex: put an EBU UK label
        LogicOperationStatus Status { get; set; }	// operation state (Requested,Running, done,...)
        DateTime RequestedTime { get; set; } // time when requested
        DateTime StartTime { get; set; } // time when began to run
        DateTime EndTime { get; set; } // time when finished to run
        List<XMLReturnCode> Errors { get; set; } // when Status = LogicOperationStatus.Failed, lists the error
        Guid Guid { get; set; }
        LogicOperationType Type { get; set; }
        /// <summary>
        /// Percentage; a byte holds 0 to 255, so values above 100 are not prevented by the type.
        /// </summary>
        byte ProgressPct { get; set; } // 0 to 100
        /// <summary>
        /// Free slot for caller data.
        /// </summary>
        object Tag { get; set; }
    }
}
