/*
 * Extends ILogicBatchItemSendTo with settable fields naming one send-to target of a VTR batch
 * item: full path, ID, type, value, and the batch item ID. It also adds saving, mapping to and
 * from IDAVtrBatchItemSendTo, cloning, and lookup of the target.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What BatchItemSendTo offers through this interface.
    /// </summary>
    internal interface ILogicInternalBatchItemSendTo : ILogicBatchItemSendTo
    {
        string SendItemFullPath { get; set; }
        int SendItemID { get; set; }
        CIPRemoteConstants.VtrBatchItemSentToType SendItemType { get; set; }
        string SendItemValue { get; set; }
        int VtrBatchItemID { get; set; }
        /// <summary>
        /// Save returns the data-access object wrapped in ReturnCodeGeneric, not a plain bool or
        /// the object alone.
        /// </summary>
        ReturnCodeGeneric<IDAVtrBatchItemSendTo> Save();
        void From(IDAVtrBatchItemSendTo _obj);
        IDAVtrBatchItemSendTo To();
        object Clone();
        /// <summary>
        /// GetSendItem wraps the target in ReturnCodeGeneric and reports three default-target flags
        /// as out parameters. Callers must pass variables or discards for all three.
        /// </summary>
        ReturnCodeGeneric<ILogicSendTo> GetSendItem(out bool _isDefaultArchive, out bool _isDefaultBin, out bool _isDefaultPlayList);
    }
}
