/*
 * Carries the parameters of a playlist conversion as plain settable values rather than wrappers:
 * the timeline name, audio settings, start timecode, destination bins as integer ids, and the
 * chosen ILogicDataTimelineStorage.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineConvertPlaylist
    {
        #region Properties

        LogicAudioConfiguration AudioConfiguration { get; set; }

        byte AudioType { get; set; }

        bool KeepOriginal { get; set; }

        byte LsmID { get; set; }

        List<int> SelectedBins { get; set; }

        TimeCode TcTrack { get; set; }

        string TimelineName { get; set; }

        string VarID { get; set; }

        ILogicDataTimelineStorage SelectedStorage { get; set; }

        #endregion
    }
}
