/*
 * Pairs a target ID with an asset ID, and both can be set publicly.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class TargetIDAssetID : IDATargetIDAssetID
    {
        public int TargetID
        {
            get;
            set;
        }

        public int AssetID
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor with no parameters delegates to the two-argument constructor with 0 and
        /// 0, so both paths set the properties the same way.
        /// </summary>
        public TargetIDAssetID() : this(0, 0)
        {
        }

        public TargetIDAssetID(int _targetID, int _assetID)
        {
            this.TargetID = _targetID;
            this.AssetID = _assetID;
        }
    }
}
