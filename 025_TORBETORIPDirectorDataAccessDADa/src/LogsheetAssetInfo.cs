/*
 * Holds an asset's name, protection flag, id and in and out limit time codes, with the online
 * value held as a string, not a status enum.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class LogsheetAssetInfo : IDALogsheetAssetInfo
	{
        public string AssetName { get; set; }
        public bool ProtectedMedia { get; set; }
        public int LogsheetAssetAssetID { get; set; }
        public TimeCode AssetLimitIn { get; set; }
        public TimeCode AssetLimitOut { get; set; }
        public string AssetOnline { get; set; }
	}
}
