using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    /// <summary>
    /// A job list contains a tape info (tape ID and plugged VTR) and
    /// a set of job items that can be executed in agregation:
    /// => only one tape to mount for a given VTR for all items of the list
    /// </summary>
    internal interface ILogicJobList
    {
        TimeCode TcIn { get; set; }
        int JobListId { get; set; }
        uint IpdpTicket { get; set; }
        List<ILogicJobItem> JobItems { get; }

        /// <summary>
        /// Returns an int; callers should check it rather than assume the item was added.
        /// </summary>
        int AddJobItem(ILogicJobItem jobItem);
    }
}
