/*
 * Holds playlist item and element IDs, an LSM serial number, and asset and asset item IDs, all of
 * which can be set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PlaylistItemIDLsmNumPlaylistElemID : IDAPlaylistItemIDLsmNumPlaylistElemID
    {
        public int PlaylistItemID
        {
            get;
            set;
        }

        public int PlaylistElemID
        {
            get;
            set;
        }

        public uint LsmSerialNum
        {
            get;
            set;
        }

        public int AssetID
        {
            get;
            set;
        }

        public int AssetItemID
        {
            get;
            set;
        }

        /// <summary>
        /// Sets all five members to 0. These are the values C# already gives by default, so the
        /// object ends up the same as with an empty constructor.
        /// </summary>
        public PlaylistItemIDLsmNumPlaylistElemID()
        {
            this.PlaylistItemID = 0;
            this.PlaylistElemID = 0;
            this.LsmSerialNum = 0;
            this.AssetID = 0;
            this.AssetItemID = 0;
        }

    }
}
