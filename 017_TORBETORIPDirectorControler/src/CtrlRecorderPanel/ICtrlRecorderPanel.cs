/*
 * Declares a recorder panel controller that exposes its recorder logic, a current style string and
 * an event that carries a style string.
 */
using System;
using System.ComponentModel;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlRecorderPanel
{
    interface ICtrlRecorderPanel : IGfxWPFModuleController, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; }

        string CurrentStyle { get; set; }

        event Infrastructure.InfraLibrary.IPEvent<ICtrlRecorderPanel, string>.IPEventEventHandler eCurrentStyleChanged;

        /// <summary>
        /// Lets callers raise PropertyChanged on demand rather than only from a setter.
        /// </summary>
        void ForceRaisePropertyChanged();
    }
}
