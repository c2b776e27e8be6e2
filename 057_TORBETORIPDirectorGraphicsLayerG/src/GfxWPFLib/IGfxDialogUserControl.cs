using System;
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Content of a dialog window: title, buttons and key handling, hosted by GfxWPFDialogModule.
    /// </summary>
    public interface IGfxDialogUserControl : IDisposable
    {
        Guid ParentWindowGuid { get; }
        object DataContext { get; }
        string WindowTitle { get; set; }
        List<GfxDialogButton> DialogButtons { get; }
        bool EnterGiveFocusToDefaultButton { get; }
        bool PreviewKeyDownSpecific(KeyEventArgs e, ButtonCommand _defaultButton);
        void RaiseClosed();
        event IPEvent<IGfxDialogUserControl, string>.IPEventEventHandler eWindowTitleChanged;
        event IPEvent<IGfxDialogUserControl, bool>.IPEventEventHandler eWindowClosed;
    }

    /// <summary>
    /// View model of a dialog; CloseForm closes the window that shows it.
    /// </summary>
    public interface IGfxDialogUserControlController : IGfxViewModelView
    {
        void CloseForm();
    }

    public delegate void WindowClosedDelegate(IGfxDialogUserControl _dialogUserControl);
    public delegate void WindowClosingDelegate();
    public delegate void ModuleCreatedDelegate(IGfxWPFModule _module);
    public delegate void ModuleClosedDelegate(IGfxWPFModule _module);
}
