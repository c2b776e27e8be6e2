/*
 * Holds the parameters of a timeline copy or move as plain settable properties, with no
 * DataPrimitif wrappers. Each side is identified by a serial number and a timeline number. Flags
 * cover moving, forcing a delete on move, playlist conversion and deleting the original playlist.
 * It is a simple carrier that callers fill before use.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// class DACopyTimeLineInfo
    /// </summary>
    internal interface IDACopyTimeLineInfo
    {
        bool ConvertPlaylist
        {
            get;
            set;
        }
        bool DeleteOriginalPlaylist
        {
            get;
            set;
        }
        bool FromConvertPL
        {
            get;
            set;
        }
        int IDPlaylist
        {
            get;
            set;
        }
        int LSMNumPlaylist
        {
            get;
            set;
        }
        bool MoveForceDelete
        {
            get;
            set;
        }
        bool MoveTimeline
        {
            get;
            set;
        }
        int NumTimelineDestinationCopyTimeLine
        {
            get;
            set;
        }
        int NumTimelineSourceCopyTimeLine
        {
            get;
            set;
        }
        int OriginalPlaylistForConversion
        {
            get;
            set;
        }
        /// <summary>
        /// Serial numbers are uint while timeline numbers are int; each pairs with the matching
        /// Num...CopyTimeLine property to identify its side.
        /// </summary>
        uint SerialNumDestinationCopyTimeLine
        {
            get;
            set;
        }
        uint SerialNumSourceCopyTimeLine
        {
            get;
            set;
        }
        string TLName
        {
            get;
            set;
        }
        int UserID
        {
            get;
            set;
        }
        string VarID
        {
            get;
            set;
        }
    }
}
