/*
 * Bundles a timeline to be created with its bin ids, publishing group ids, estimated duration, LSM
 * timeline number and a ticket, all settable. TimelineID sits beside the Timeline reference, and
 * the interface does not keep the two in step.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineToCreate
    {
        #region Properties

        List<int> BinID { get; set; }

        TimeCode EstimatedDuration { get; set; }

        int[] PublishGroupID { get; set; }

        uint Ticket { get; set; }

        ILogicDataTimeline Timeline { get; set; }

        int TimelineID { get; set; }

        short TLLsmNum { get; set; }

        /// <summary>
        /// Used to hold information about the type of
        /// operation associated with the TimelineToCreate
        /// </summary>
        LogicTimelineToCreateTypeOperation TypeOp { get; set; }

        #endregion
    }
}
