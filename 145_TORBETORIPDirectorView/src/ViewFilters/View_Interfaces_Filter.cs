/*
 * Declares nine filter dialog-control views, each disposable with a get-only ControllerTyped. The
 * two using aliases bind ICtrlAssetItem and ICtrlSendTo to the CtrlFilters types. An alias
 * outranks names brought in by namespace imports, so a same-named type in another imported
 * namespace cannot make IViewAssetItem or IViewSendTo ambiguous.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilters;
using ICtrlAssetItem = TORBETOR.IPDirector.Controler.CtrlFilters.ICtrlAssetItem;
using ICtrlSendTo = TORBETOR.IPDirector.Controler.CtrlFilters.ICtrlSendTo;

namespace TORBETOR.IPDirector.View.ViewFilters
{
    #region IViewAssetItem

    internal interface IViewAssetItem : IGfxDialogUserControl, IDisposable
    {
        ICtrlAssetItem ControllerTyped { get; }

    }

    #endregion

    #region IViewCombo

    internal interface IViewCombo : IGfxDialogUserControl, IDisposable
    {
        ICtrlCombo ControllerTyped { get; }

    }

    #endregion

    #region IViewDate

    /// <summary>
    /// Distinct from IViewDate in ViewClipManager; only the namespace tells them apart, so code
    /// importing both must qualify it.
    /// </summary>
    internal interface IViewDate : IGfxDialogUserControl, IDisposable
    {
        ICtrlDate ControllerTyped { get; }

    }

    #endregion

    #region IViewDuration

    internal interface IViewDuration : IGfxDialogUserControl, IDisposable
    {
        ICtrlDuration ControllerTyped { get; }

    }

    #endregion

    #region IViewKeywords

    internal interface IViewKeywords : IGfxDialogUserControl, IDisposable
    {
        ICtrlKeywords ControllerTyped { get; }

    }

    #endregion

    #region IViewNumber

    internal interface IViewNumber : IGfxDialogUserControl, IDisposable
    {
        ICtrlNumber ControllerTyped { get; }

    }

    #endregion

    #region IViewSelectColumns

    internal interface IViewSelectColumns : IGfxDialogUserControl, IDisposable
    {
        ICtrlSelectColumns ControllerTyped { get; }

    }

    #endregion

    #region IViewSendTo

    /// <summary>
    /// Its ICtrlSendTo comes through the alias above, so it is always the CtrlFilters type.
    /// </summary>
    internal interface IViewSendTo : IGfxDialogUserControl, IDisposable
    {
        ICtrlSendTo ControllerTyped { get; }

    }

    #endregion

    #region IViewTimeCode

    internal interface IViewTimeCode : IGfxDialogUserControl, IDisposable
    {
        ICtrlTimeCode ControllerTyped { get; }

    }
    #endregion
}
