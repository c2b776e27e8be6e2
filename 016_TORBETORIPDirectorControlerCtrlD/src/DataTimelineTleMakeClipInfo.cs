/*
 * Holds the settings for making a clip from a timeline: the source asset, the timecode video
 * format, the tape ID, the clip to create, and the bins, storage extensions, nearline directories,
 * targets and playlists chosen for it. The constructor calls Reset, so every collection starts
 * empty rather than null. From later copies in just the source asset ID and the video format from
 * a logic-layer object.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlData;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class DataTimelineTleMakeClipInfo : ICtrlDataTimelineTleMakeClipInfoInternal
    {
        public int SourceAssetItemID { get; set; }

        public CIPRemoteConstants.LSM_Video VideoFormatTc { get; set; }

        public string TapeID {get;set;}

        public bool ReplaceInTL {get;set;}

        public ICtrlClip ClipToCreate { get; set;}

        public ObservableCollection<ICtrlBin> SelectedBins { get; set; }

        public ObservableCollection<ICtrlStorageExtend> SelectedGigabitXTs { get; set; }

        public ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines { get; set; }

        public ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }

        public ObservableCollection<ICtrlStorageExtend> SelectedXTs { get; set; }

        public ObservableCollection<int> SendToPlaylistIds { get; set;}

        public int[] GroupsPublished { get; set; }

        public DataTimelineTleMakeClipInfo()
        {
            Reset();
        }

        public void Reset()
        {
            SourceAssetItemID = 0;
            // Reset puts the video format back to 50 Hz camera as its default.
            VideoFormatTc = CIPRemoteConstants.LSM_Video.LSM_Video_Cam_50Hz;
            ClipToCreate = null;
            // An empty array rather than null lets callers read its length without a null check.
            GroupsPublished = new int[0];
            SelectedBins = new ObservableCollection<ICtrlBin>();
            // Targets and nearlines come from the control factory rather than being created
            // directly, and each passes this class's name as its string argument.
            SelectedTargets = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>("DataTimelineTleMakeClipInfo");
            SelectedNearlines = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlDirectory, ICtrlInternalDirectory, ILogicDirectory>("DataTimelineTleMakeClipInfo");
            SendToPlaylistIds = new ObservableCollection<int>();
            TapeID = String.Empty;
            SelectedXTs = new ObservableCollection<ICtrlStorageExtend>();
            SelectedGigabitXTs = new ObservableCollection<ICtrlStorageExtend>();
            ReplaceInTL = false;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Only these two fields are copied; every other field keeps its current value.
        /// </summary>
        public void From(TORBETOR.IPDirector.Logic.LogicData.ILogicDataTimelineTleMakeClipInfo _obj)
        {
            SourceAssetItemID = _obj.SourceAssetItemID;
            VideoFormatTc = _obj.VideoFormatTc;
        }
    }
}
