/*
 * Declares the view of a remote layout form: a close command and the selected RemoteBLayout, on
 * top of the shared action view and view model contracts.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlRemote
{
    interface ICtrlLayoutForm : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        #region ICtrlLayoutForm member

        ICommand CloseCommand { get; }
        CIPRemoteConstants.RemoteBLayout Layout { get; set; }
        #endregion
    }
}
