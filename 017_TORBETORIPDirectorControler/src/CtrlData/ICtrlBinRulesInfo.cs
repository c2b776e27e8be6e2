namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;

    /// <summary>
    /// Editing model for bin rules. Post process values are set and read as strings through
    /// methods, not properties.
    /// </summary>
    internal interface ICtrlBinRulesInfo
    {
        string BinRulesPath { get; set; }

        DateTime ValidityTo { get; set; }

        DateTime ValidityFrom { get; set; }

        string FilterRulesClips { get; set; }

        /// <summary>
        /// Read-only flag that goes with FilterRulesClips.
        /// </summary>
        bool IsFilterRulesClips { get; }

        ICtrlObservableCollection<ICtrlTarget> SelectedTargetsClips { get; set; }

        ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines { get; set; }

        void SetPostProcessAsset(string _value);

        string GetPostProcessAsset();

        void SetPostProcessPlaylist(string _value);

        string GetPostProcessPlaylist();

        bool ProtectClipWhenInsertedInBin { get; set; }

        bool SelectedDefaultArchive { get; set; }

        string FilterRulesPlaylist { get; set; }

        bool IsFilterRulesPlaylist { get; }

        ICtrlObservableCollection<ICtrlTarget> SelectedTargetsPlaylist { get; set; }

        string FilterRulesTimeline { get; set; }

        bool IsFilterRulesTimeline { get; }

        ICtrlBin CurrentBin { get; set; }

        /// <summary>
        /// True is user set to set filter on Asset in invalid Bin
        /// </summary>
        bool ApplyFilterRulesToExistingClips { get; set; }

        /// <summary>
        /// True is user set to set filter on Playlist in invalid Bin
        /// </summary>
        bool ApplyFilterRulesToExistingPlaylist { get; set; }

        /// <summary>
        /// True is user set to set filter on Timeline in invalid Bin
        /// </summary>
        bool ApplyFilterRulesToExistingTimeline { get; set; }
    }
}
