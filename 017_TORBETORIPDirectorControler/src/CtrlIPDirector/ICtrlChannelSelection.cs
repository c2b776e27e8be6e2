/*
 * Declares the view-model contract for a channel selection dialog. It has commands to add, remove,
 * clear, confirm or cancel, and a channel type held both as a LsmChannelType enum value and as two
 * strings. It also holds a network tree of channels and separate collections for the selected
 * elements and the current channel entries.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPDirector
{
    interface ICtrlChannelSelection : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand AddCommand { get; }

        System.Windows.Input.ICommand CancelCommand { get; }

        CIPRemoteConstants.LsmChannelType ChannelType { get; set; }

        string ChannelTypeValue { get; set; }

        string ChannelTypeWizard { get; set; }

        System.Windows.Input.ICommand ClearSelectionCommand { get; }

        System.Windows.Input.ICommand OKCommand { get; }

        System.Windows.Input.ICommand RemoveCommand { get; }

        ObservableCollection<ICtrlChannelNetworkElem> ChannelNetworkTree { get; set; }

        /// <summary>
        /// Typed as ObservableCollection of object, so it can hold whatever item type the bound
        /// view selects, not only ICtrlChannelInfo entries.
        /// </summary>
        ObservableCollection<object> SelectedChannelElements { get; set; }

        ObservableCollection<ICtrlChannelInfo> CurrentChannelElements { get; set; }
        #endregion Interface

        #endregion public Commands
    }
}
