/*
 * Pairs a playlist with a position number through auto-properties that start as null and 0 and are
 * not validated.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class wsPlaylistInBin_V01 : IDAwsPlaylistInBin_V01
    {

        #region public member get/set
        #region IDAwsPlaylistInBin_V01 Members

        public IDAwsPlaylist_V01 DAwsPlaylist
        {
            get;
            set;
        }

        public int Position
        {
            get;
            set;
        }
        #endregion
        #endregion public member get/set
    }
}
