/*
 * Holds the plain, settable parameters of a timeline conversion request: timeline name, VarID,
 * machine id, storage, bins, timecode and audio setup, with a flag to keep the original.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineConvertPlaylist
    {
// ReSharper disable InconsistentNaming
        CIPRemoteConstants.AudioConfiguration AudioConfiguration { get; set; }
        byte AudioType { get; set; }
        bool KeepOriginal { get; set; }
        byte LsmID { get; set; }
        /// <summary>
        /// Bins are given by integer id here, not as ICtrlBin objects as in ICtrlDataTimeline.
        /// </summary>
        List<int> SelectedBins { get; set; }
        uint SelectedStorage { get; set; }
        TimeCode TcTrack { get; set; }
        string TimelineName { get; set; }
        string VarID { get; set; }
// ReSharper restore InconsistentNaming
    }
}
