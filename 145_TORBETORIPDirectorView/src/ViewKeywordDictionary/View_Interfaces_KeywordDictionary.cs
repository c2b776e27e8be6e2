/*
 * Declares four keyword dictionary views. IViewKeywordDictionary is the IGfxWPFModule, and the
 * tree chooser, new dictionary and rename keyword views extend IGfxDialogUserControl. All four are
 * IDisposable and expose their ICtrl controller through a get-only ControllerTyped.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlKeywordDictionary;

namespace TORBETOR.IPDirector.View.ViewKeywordDictionary
{
    #region IViewChooseDBTree

    internal interface IViewChooseDBTree : IGfxDialogUserControl, IDisposable
    {
        ICtrlChooseDBTree ControllerTyped { get; }

    }

    #endregion

    #region IViewKeywordDictionary

    /// <summary>
    /// The only module view in this file.
    /// </summary>
    internal interface IViewKeywordDictionary : IGfxWPFModule, IDisposable
    {
        ICtrlKeywordDictionary ControllerTyped { get; }

    }

    #endregion

    #region IViewNewDictionary

    internal interface IViewNewDictionary : IGfxDialogUserControl, IDisposable
    {
        ICtrlNewDictionary ControllerTyped { get; }

    }

    #endregion

    #region IViewRenameKeyword

    internal interface IViewRenameKeyword : IGfxDialogUserControl, IDisposable
    {
        /// <summary>
        /// Get-only, like the other three, so nothing here lets a caller swap the controller.
        /// </summary>
        ICtrlRenameKeyword ControllerTyped { get; }

    }
    #endregion
}
