/*
 * View contract for editing a logsheet's characteristics: the logsheet being edited, the metadata
 * profiles to choose from and the chosen one, and Browse, OK and Cancel commands.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogSheetCharacteristics : ICtrlLogicActionView
    {
        ICommand BrowseCommand { get; }

        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

        ICtrlLogsheet Logsheet { get; set; }

        /// <summary>
        /// Set-only: the view receives the profile list but cannot hand it back; the choice is read
        /// through SelectedLogsheetMetaDataProfile.
        /// </summary>
        ICollection<ICtrlMetaDataLogsheetMetaProfile> LogsheetMetaDataProfiles { set; }

        ICtrlMetaDataLogsheetMetaProfile SelectedLogsheetMetaDataProfile { get; set; }
    }
}
