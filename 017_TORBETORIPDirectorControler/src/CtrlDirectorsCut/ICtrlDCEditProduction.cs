/*
 * Defines the controller for editing a DirectorsCut production as a WPF module. It holds a current
 * production, its parent production and a settable collection of selected bins, and offers OK and
 * Cancel commands.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlDataGridControl;
using TORBETOR.IPDirector.Controler.CtrlEdl;


namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut edit production interface
    /// </summary>
    internal interface ICtrlDCEditProduction : IGfxWPFModuleController
    {
        #region properties

        ICtrlDCProduction CurrentProduction { get; set; }
        /// <summary>
        /// Kept apart from CurrentProduction, so each can be read or assigned on its own.
        /// </summary>
        ICtrlDCProduction CurrentParentProduction { get; set; }

        /// <summary>
        /// Despite the singular name, this is an observable collection of bins, so more than one
        /// bin can be selected.
        /// </summary>
        ICtrlObservableCollection<ICtrlBin> SelectedBin { get; set; }
        #endregion

        #region Commands

        /// <summary>
        /// Both commands are get-only; only the implementer decides what each one runs.
        /// </summary>
        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }
        #endregion // Commands
    }

   




}
