/*
 * Plain settable holder for an asset item's ID, name and limit duration time code, with a source
 * item ID and source ID that may be null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemLimitDuration : IDAAssetItemLimitDuration
    {


        #region IDAAssetItemLimitDuration Members

        public int ID { get; set; }
        public string Name { get; set; }
        public TimeCode LimitDuration { get; set; }
        public int? SourceItemID { get; set; }
        public int? SourceID { get; set; }

        #endregion
    }
}
