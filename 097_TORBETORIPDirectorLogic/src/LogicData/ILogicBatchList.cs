using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A cloneable batch list with a read-only ID and settable description, name, date and status.
    /// Its status uses the same VtrBatchStatus enum as ILogicBatchItem.Status.
    /// </summary>
    internal interface ILogicBatchList : ICloneable
    {
        int ID { get; }

        string Description { get; set; }

        string Name { get; set; }

        DateTime Date { get; set; }

        CIPRemoteConstants.VtrBatchStatus Status { get; set; }
    }
}
