/*
 * Declares the swap-audio configuration page: add, rename and delete commands, and a list of
 * ICtrlConfigSwapAudio entries with a collection view.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using System.ComponentModel;
using System.Collections.ObjectModel;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLSwapAudio : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand AddConfigurationCommand { get; } 
        ICommand RenameConfigurationCommand{ get; } 
        ICommand DeleteConfigurationCommand { get; } 
        /// <summary>
        /// The list and its view are both get-only, so entries change through the collection
        /// itself, not by replacing it.
        /// </summary>
        ObservableCollection<ICtrlConfigSwapAudio> SwapAudioConfigList { get; } 
        ICollectionView SwapAudioConfigListView { get; } 
    }
}
