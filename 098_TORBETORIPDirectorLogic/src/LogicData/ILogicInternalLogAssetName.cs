/*
 * Pairs an asset ID and name with a log ID and source name as plain settable values, with no
 * wrappers or conversion members.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What LogAssetName offers through this interface.
    /// </summary>
    internal interface ILogicInternalLogAssetName : ILogicLogAssetName
    {
        int AssetID { get; set; }
        string AssetName { get; set; }
        int LogID { get; set; }
        string SourceName { get; set; }
    }
}
