/*
 * Generic old and new value pair for one change, keyed by an int source item ID.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingValueEventData<T>
    {
        Int32 SourceItemID { get; }
        T NewValue { get; }
        T OldValue { get; }
    }
}
