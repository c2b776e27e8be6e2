using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Links a batch item, by VtrBatchItemID, to a target described by path, type, ID and value.
    /// GetSendItem turns that description into an ILogicSendTo wrapped in a ReturnCodeGeneric.
    /// </summary>
    internal interface ILogicBatchItemSendTo : ICloneable
    {
        int VtrBatchItemID { get; set; }
        string SendItemFullPath { get; set; }
        CIPRemoteConstants.VtrBatchItemSentToType SendItemType { get; set; }
        int SendItemID { get; set; }
        string SendItemValue { get; set; }
        /// <summary>
        /// C# requires the implementation to assign all three out flags before returning, so a
        /// caller always gets values for default archive, bin and playlist, even when the wrapped
        /// result reports a failure.
        /// </summary>
        ReturnCodeGeneric<ILogicSendTo> GetSendItem(out bool _isDefaultArchive, out bool _isDefaultBin, out bool _isDefaultPlayList);
    }
}
