/*
 * Declares the controller contract for managing profiles and logsheet profiles. It holds profile
 * and active-profile collections, logsheet profiles with single and multiple selections, two
 * search strings, and commands to create, update, delete and export logsheet profiles. It also
 * exposes three events and an ICtrlLogicMetaDataSL instance. It extends IGfxWPFModuleController,
 * not the IGfxViewModelSL that the dialog contracts in these files use.
 */
using System.Collections.Generic;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL;

namespace TORBETOR.IPDirector.Controler.CtrlMetaData
{
    internal interface ICtrlProfileManagement : ICtrlLogicActionView, IGfxWPFModuleController
    {
        System.Windows.Input.ICommand NewLogsheetProfileCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand DeleteLogSheetProfileCommand { get; }
        System.Windows.Input.ICommand ExportSelectedLogSheetProfilesCommand { get; }
        System.Windows.Input.ICommand UpdateLogsheetProfileCommand { get; }
        string SearchProfile { get; set; }
        string SearchLogsheetProfiles { get; set; }
        ICtrlObservableCollection<ICtrlMetaDataProfile> Profiles { get; set; }
        ICtrlObservableCollection<ICtrlMetaDataProfile> ActiveProfiles { get; set; }
        ICtrlMetaDataProfile SelectedProfile { get; set; }
        /// <summary>
        /// Non-generic IList, so items come back as object and callers must cast them to the type
        /// they expect; SelectedLogsheetProfiles works the same way.
        /// </summary>
        IList SelectedProfiles { get; set; }
        ObservableCollection<ICtrlMetaDataLogsheetMetaProfileExtend> LogsheetProfiles { get; set; }
        ICtrlMetaDataLogsheetMetaProfileExtend SelectedLogsheetProfile { get; set; }
        IList SelectedLogsheetProfiles { get; set; }

        // Data boundings
        ICtrlLogicMetaDataSL CtrlLogicMetaDataSL { get; }

        // EVENTS
        event IPEvent<ICtrlProfileManagement, ICtrlMetaDataLogsheetMetaProfile>.IPEventEventHandler eNewLogsheetProfile;
        event IPEvent<ICtrlProfileManagement, ICtrlMetaDataLogsheetMetaProfile>.IPEventEventHandler eDeleteUpdate;
        /// <summary>
        /// Carries IEmpty as its payload, so handlers get only the sender, unlike the two events
        /// above, which pass an ICtrlMetaDataLogsheetMetaProfile.
        /// </summary>
        event IPEvent<ICtrlProfileManagement, IEmpty>.IPEventEventHandler eDeleteLogSheet;
    }
}
