/*
 * Numbers the profile kinds, and the mixed-case names and METADATA reuse those values.
 */
namespace MetadataManager
{
    public enum PROFILETYPE {
        GENERIC = 0,
        ASSET = 1,
        PLAYLIST = 2,
        LOGSHEET = 3,
        LOG = 4,
        BIN = 5,
        TIMELINE = 6,
        /// <summary>
        /// Values continue from 7, so ANCILLARYKEYWORD is 7 and LOGSHEETAK is 14.
        /// </summary>
        ANCILLARYKEYWORD, MEDIA, NETWORK, PROGRAMME, Project, ROUTING, LOGSHEETUF, LOGSHEETAK, Asset = ASSET, Playlist = PLAYLIST, Logsheet = LOGSHEET, Log = LOG, Bin = BIN,
        Timeline = TIMELINE, METADATA = ASSET
    }
}
