/*
 * Unlike the dialog contracts in this namespace, this one extends IGfxWPFModuleController rather
 * than ICtrlLogicActionView. It exposes an observable collection of tag infos, a WidthTagWindow
 * integer, and edit, go-to and remove commands.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlTagList : IGfxWPFModuleController
    {
        ObservableCollection<ICtrlIpdBasedPlaylistTagInfo> Tags { get; set; }
        int WidthTagWindow { get; set; }
        ICommand EditCommand { get; }
        ICommand GotoCommand { get; }
        ICommand RemoveCommand { get; }
    }
}
