/*
 * Declares the DBActiveX module view, which exposes its ICtrlDBActiveX controller and a
 * right-button event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlDBActiveX;

namespace TORBETOR.IPDirector.View.ViewDBActiveX
{
    #region IViewDBActiveX

    internal interface IViewDBActiveX : IGfxWPFModule, IDisposable
    {
        ICtrlDBActiveX ControllerTyped { get; }
        /// <summary>
        /// Same signature as the WPF UIElement tunneling preview event, so an element implementing
        /// this interface satisfies it with its inherited event.
        /// </summary>
        event MouseButtonEventHandler PreviewMouseRightButtonDown;

    }

    #endregion 
}
