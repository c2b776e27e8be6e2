/*
 * Defines the DirectorsCut productions module controller. It holds a nested-set tree of
 * productions, a current production and a list of selected productions, with OK and Cancel
 * commands and a method that sets a directory node from a production.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;



namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut productions interface
    /// </summary>
    internal interface ICtrlDCProductions : IGfxWPFModuleController
    {
        #region properties

        ICtrlNestedSetTree<ICtrlDCProduction> ProductionTree { get; set; }
        ICtrlDCProduction CurrentProduction { get; set; }
        /// <summary>
        /// The list is get-only: callers edit its contents instead of replacing it.
        /// </summary>
        List<ICtrlDCProduction> SelectedProductionList{ get; }

        #endregion // properties

        #region Commands

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        #endregion // Commands

        #region Public Methods
        /// <summary>
        /// Reports its outcome as a ReturnCode, which callers should check.
        /// </summary>
        ReturnCode SetDirectoryNode(ICtrlDCProduction _Production);
        #endregion // Public Methods
    }
}
