/*
 * Plain settable holder linking a log ID to an asset's ID and name and the name of its source.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LogAssetName : IDALogAssetName
    {

        #region IDALogAssetName Members

        public int LogID { get; set; }
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public string SourceName { get; set; }

        #endregion


    }
}
