/*
 * Declares the view of print parameters: preview and logsheet flags, the parameter data, and
 * cancel, preview and print commands, on top of the shared action view and view model contracts.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.ComponentModel;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlPrintManager
{
    interface ICtrlPrintParameters : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        //Properties
        bool IsPreview { get; set; }

        /// <summary>
        /// Write-only: callers can set it but cannot read it back.
        /// </summary>
        bool IsForLogsheet { set; }
        
        ICtrlPrintParametersData PrintParametersData { get; set; }

        //Commands
        ICommand CancelCommand { get; }
        ICommand PreviewCommand { get; }
        ICommand PrintCommand { get; }
    }
}
