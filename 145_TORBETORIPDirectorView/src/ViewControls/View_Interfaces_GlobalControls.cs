/*
 * Declares two shared views: an input data dialog control and a splash window contract.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlControls;

namespace TORBETOR.IPDirector.View.ViewControls
{
    #region IViewInputData

    internal interface IViewInputData : IGfxDialogUserControl, IDisposable
    {
        ICtrlInputData ControllerTyped { get; }

    }

    #endregion

    #region IViewSplash

    /// <summary>
    /// Extends neither an IGfx base nor IDisposable. Its Owner, Show, ShowDialog and Close
    /// signatures match WPF Window, so a Window subclass satisfies them with inherited members.
    /// </summary>
    internal interface IViewSplash
    {
        ICtrlSplash ControllerTyped { get; }
        Guid Guid { get; }
        Window Owner { get; set; }

        void Show();
        bool? ShowDialog();
        void Close();
    }
    #endregion
}
