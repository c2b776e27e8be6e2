/*
 * Identifies the kind of element a filter or grid works on.
 */
namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    public enum CtrlElementType
    {
        None                        = 0,
        Asset                       = 1,
        AssetItem                   = 2,
        Log                         = 3,
        Bin                         = 4,
        PlayList                    = 5,
        Logsheet                    = 6,
        Timeline                    = 7,
        Media                       = 8,
        TransfertMonitoringElement  = 9,
        Edit                        = 10,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALL = 11,
        CLIP = 12,
        /// <summary>
        /// PLAY_LIST and NONE share values with PlayList and None, so they compare as equal and
        /// ToString on 5 or 0 may return either name. The other added members take new values from
        /// 11 to 19.
        /// </summary>
        PLAY_LIST = PlayList,
        FOLDER = 13,
        STREAM = 14,
        NONE = None,
        ANY = 15,
        GROUP = 16,
        LIVE = 17,
        PROGRAM = 18,
        FILE = 19,
    }
}
