/*
 * Collects what is needed to create a clip: the clip itself, its source asset item id, tape id and
 * timecode video format, and whether it replaces content in the timeline. It also holds the
 * destinations the clip goes to: bins, XT and GigabitXT storages, nearline directories, targets,
 * published groups and playlists.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineTleMakeClipInfo
    {
        void Dispose();
        ICtrlClip ClipToCreate { get; set; }
        /// <summary>
        /// Published groups are a plain int array, while SendToPlaylistIds uses an
        /// ObservableCollection of ids.
        /// </summary>
        int[] GroupsPublished { get; set; }
        bool ReplaceInTL { get; set; }
        void Reset();
        ObservableCollection<ICtrlBin> SelectedBins { get; set; }
        ObservableCollection<ICtrlStorageExtend> SelectedGigabitXTs { get; set; }
        ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines { get; set; }
        ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }
        ObservableCollection<ICtrlStorageExtend> SelectedXTs { get; set; }
        ObservableCollection<int> SendToPlaylistIds { get; set; }
        int SourceAssetItemID { get; set; }
        string TapeID { get; set; }
        CIPRemoteConstants.LSM_Video VideoFormatTc { get; set; }    

    }
}
