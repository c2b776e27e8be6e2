/*
 * Generic old and new value pair for one change, tagged with a channel number and a destination
 * machine ID.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingValueMachineDestEventData<T>
    {
        Int32 ChannelNumber { get; }
        T NewValue { get; }
        T OldValue { get; }
        uint IdMachineDest { get; }
    }
}
