/*
 * Declares the image capture settings page: a GrabOnGanged flag, a GrabToFile string and a
 * get-only SelectFolderCommand.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlImageCapture : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICtrlSettingBase<bool> GrabOnGanged { get; set; }
        /// <summary>
        /// A plain string; this contract makes no path check.
        /// </summary>
        ICtrlSettingBase<string> GrabToFile { get; set; }
        ICommand SelectFolderCommand { get; }
    }
}
