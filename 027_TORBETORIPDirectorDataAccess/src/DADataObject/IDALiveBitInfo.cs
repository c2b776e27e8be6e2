/*
 * Row of live playback state: the loaded channel, the current clip's ids, name, speed and
 * position, and the playlist's name, status and ids. Every member is settable and bound to a
 * column by DataPrimitif.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    // result of the IPlus.STP_GET_LIVE_BIT_INFO
    interface IDALiveBitInfo
    {
        // this is the loaded channel attribute of 
        // the NTViewingTable (channel loaded in the App)
        [DataPrimitif("ChannelName", NullPolicyTypes.NullIsTolerated)]
        string ChannelName { get; set; }

        [DataPrimitif("ClipLsmID", NullPolicyTypes.NullIsTolerated)]
        string ClipLsmID { get; set; }

        [DataPrimitif("ClipName", NullPolicyTypes.NullIsTolerated)]
        string ClipName { get; set; }

        /// <summary>
        /// The position and speed fields are plain shorts marked as not tolerating null, unlike the
        /// string fields, which all tolerate it.
        /// </summary>
        [DataPrimitif("ClipPosition", NullPolicyTypes.NullIsNotTolerated)]
        short ClipPosition { get; set; }

        [DataPrimitif("ClipSpeedD", NullPolicyTypes.NullIsNotTolerated)]
        short ClipSpeedD { get; set; }

        [DataPrimitif("ClipSpeedN", NullPolicyTypes.NullIsNotTolerated)]
        short ClipSpeedN { get; set; }

        [DataPrimitif("ClipUmID", NullPolicyTypes.NullIsTolerated)]
        string ClipUmID { get; set; }

        [DataPrimitif("ClipVarID", NullPolicyTypes.NullIsTolerated)]
        string ClipVarID { get; set; }

        [DataPrimitif("IpdPosition", NullPolicyTypes.NullIsNotTolerated)]
        short IpdPosition { get; set; }

        /// <summary>
        /// OnAirDate is held as a string, not a DateTime, so this type does no date parsing or
        /// formatting.
        /// </summary>
        [DataPrimitif("OnAirDate", NullPolicyTypes.NullIsTolerated)]
        string OnAirDate { get; set; }

        [DataPrimitif("PlaylistStatus", NullPolicyTypes.NullIsTolerated)]
        string PlaylistStatus { get; set; }

        [DataPrimitif("PlName", NullPolicyTypes.NullIsTolerated)]
        string PlName { get; set; }

        [DataPrimitif("PlUmID", NullPolicyTypes.NullIsTolerated)]
        string PlUmID { get; set; }

        [DataPrimitif("PlVarID", NullPolicyTypes.NullIsTolerated)]
        string PlVarID { get; set; }
    }
}
