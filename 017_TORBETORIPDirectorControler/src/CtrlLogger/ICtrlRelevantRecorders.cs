/*
 * View contract for choosing a logsheet's relevant recorders. It holds a logger network tree to
 * pick from, the chosen recorders each paired with their asset info, and a timecode association
 * type per media. Selections on both sides feed the Add, Remove and Clear commands, and further
 * commands display PM coverage and delete a logsheet asset.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlRelevantRecorders : ICtrlLogicActionView
    {
        ICommand AddCommand { get; }

        ICommand CancelCommand { get; }

        ICommand ClearSelectionCommand { get; }

        ICommand DisplayPMCoverageCommand { get; }

        ICommand OKCommand { get; }

        ICommand RemoveCommand { get; }

        ICommand DeleteLogsheetAssetCommand { get; }

        ICtrlLogsheet Logsheet { get; set; }

        ObservableCollection<ICtrlLoggerNetworkElem> LoggerNetworkTree { get ; set ;}

        /// <summary>
        /// Each pair links one relevant media to its own observable collection of asset infos, so
        /// one recorder entry can list several assets.
        /// </summary>
        ObservableCollection<KeyValuePair<ICtrlLogsheetRelevantMedia, ICtrlObservableCollection<ICtrlLogsheetAssetInfo>>> RevelantRecorder { get; set; }

        /// <summary>
        /// Maps each media to its association type; as a dictionary it allows each media only once
        /// as a key.
        /// </summary>
        Dictionary<ICtrlMedia, CIPRemoteConstants.AssociationType> MediaTCType { get; set; }

        bool AllowChange { get; set; }

        ObservableCollection<object> SelectedRecorderElements { get; set; }

        ObservableCollection<object> SelectedRevelantRecorderElements { get; set; }
    }
}
