using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicIngest
{
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Logic action params that contains all parameters used to create ingest group action
    /// </summary>
    interface ILogicCreateIngestGroupParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Weekdays on which a recurring group records, within the From to To range.
        /// </summary>
        List<System.DayOfWeek> SelectedDays { get; set; }
        DateTime From { get; set; }
        DateTime To { get; set; }
        CIPRemoteConstants.GroupType GroupType { get; set; }
        string GroupGuid { get; set; }
        TimeCode StartTime { get; set; }

        /// <summary>
        /// Gets or sets the duration
        /// </summary>
        UInt32 Duration { get; set; }

        /// <summary>
        /// Gets or sets the frequence
        /// </summary>
        Int32 Frequence { get; set; }
    }
}
