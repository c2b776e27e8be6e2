/*
 * Declares the ClientDB view contracts: five IGfxDialogUserControl views with a get-only
 * ControllerTyped, and IViewClientDB, a module view that also takes on the tree view drag-and-drop
 * commands from IViewTreeViewDragDrop. System.Windows.Input is imported for the ICommand type
 * those commands use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlClientDB;

namespace TORBETOR.IPDirector.View.ViewClientDB
{
    #region IViewBinRules

    internal interface IViewBinRules : IGfxDialogUserControl, IDisposable
    {
        ICtrlBinRulesWindow ControllerTyped { get; }

    }

    #endregion

    #region IViewChangeCDBColumnsOrder

    internal interface IViewChangeCDBColumnsOrder : IGfxDialogUserControl, IDisposable
    {
        ICtrlChangeCDBColumnsOrder ControllerTyped { get; }

    }

    #endregion

    #region IViewClientDB

    /// <summary>
    /// An internal interface may extend the public IViewTreeViewDragDrop, so every class
    /// implementing this view must also supply the three drag-and-drop commands.
    /// </summary>
    internal interface IViewClientDB : IGfxWPFModule, IDisposable, IViewTreeViewDragDrop
    {
        ICtrlClientDB ControllerTyped { get; }
        void Activated();
    }

    #endregion

    #region IViewDisplayBitmap

    internal interface IViewDisplayBitmap : IGfxDialogUserControl, IDisposable
    {
        ICtrlDisplayBitmap ControllerTyped { get; }

    }

    #endregion

    #region IViewOrganizeCDBColumns

    internal interface IViewOrganizeCDBColumns : IGfxDialogUserControl, IDisposable
    {
        ICtrlOrganizeCDBColumns ControllerTyped { get; }

    }

    #endregion

    #region IViewQuickTextSearchHelp

    internal interface IViewQuickTextSearchHelp : IGfxDialogUserControl, IDisposable
    {
        ICtrlQuickTextSearchHelp ControllerTyped { get; }

    }
    #endregion

    #region IViewTreeViewDragDrop

    /// <summary>
    /// Public, unlike the other interfaces here, so code outside this assembly can see it and reach
    /// the three commands.
    /// </summary>
    public interface IViewTreeViewDragDrop
    {
        #region THe following members are required to implement DragDrop in a TreeView

        // Those Members are required to implement the TreeView in a ViewClientDB

        ICommand DragDropAskedCommand { get; }
        /// <summary>
        /// Exposed as ICommand, so whoever binds or calls each action can invoke it through Execute
        /// and gate it through CanExecute.
        /// </summary>
        ICommand DragOverCommand { get; }
        ICommand DragDropCommand { get; }

        #endregion

    }
    #endregion
}
