/*
 * Logic-layer copy of a data-access record linking an asset's ID and name to a log's ID and source
 * name.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class LogAssetName : ILogicInternalLogAssetName
    {
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public int LogID { get; set; }
        public string SourceName { get; set; }

        protected string m_LogType = "LogicData";

        public LogAssetName()
        {
        }

        public LogAssetName(IDALogAssetName _da)
        {
            // A null source throws on the first read; the exception is logged and every value
            // keeps its default.
            try
            {
                AssetID = _da.AssetID;
                AssetName = _da.AssetName;
                LogID = _da.LogID;
                SourceName = _da.SourceName;
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
