/*
 * Batch contract: items are queued with AddCommand or AddCommandRange, cleared with ResetCommands
 * and dispatched through SendBatch, and each item type exposes its own Send.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicBatchCommand
{
    internal interface ILogicBatchCommand
    {
        void AddCommand(ILogicBatchCommandItem _BatchCommandItem);
        void AddCommandRange(List<ILogicBatchCommandItem> _BatchCommandItems);
        void ResetCommands();
        void SendBatch();
        void SendBatch(Boolean _DisableILogicTimeStamp);
    }

    internal interface ILogicBatchCommandItem
    {
        void Send();
    }
}
