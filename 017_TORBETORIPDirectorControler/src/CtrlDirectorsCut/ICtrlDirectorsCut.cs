/*
 * Defines the main DirectorsCut module controller. It has a settable DirectorsCut logic service
 * and two commands: one opens production management and one adds a scene.
 */
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;
using TORBETOR.IPDirector.Controler.CtrlDataGridControl;
using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlFilter;



namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut interface
    /// </summary>
    internal interface ICtrlDirectorsCut:
        IGfxWPFModuleController
    {
        #region properties

        /// <summary>
        /// The configuration and export controllers declare the same settable property, so the same
        /// logic instance type can be assigned to each one.
        /// </summary>
        ICtrlLogicDirectorsCutSF CtrlLogicDirectorsCutSF { get; set; }

        #endregion // properties
     
        #region Commands


        ICommand OpenProductionManagmentCommand { get; }
        ICommand AddSceneCommand { get; }


        #endregion // Commands

    


    }

}
