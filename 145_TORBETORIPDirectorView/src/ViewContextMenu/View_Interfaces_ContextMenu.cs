/*
 * Declares the context menu contracts. None of them extends an IGfx base or exposes
 * ControllerTyped. The menu base exposes its open state and data context, and the two submenus
 * only receive values.
 */
using System;

using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.View.ViewContextMenu
{

    #region IViewAutoSendContextMenu

    internal interface IViewAutoSendContextMenu
    {
        ICtrlObservableCollection<ICtrlTarget> Targets
        {
            get;
            set;
        } 
        ICtrlObservableCollection<ICtrlTarget> SelectedTargets
        {
            get;
            set;
        }
    }
    #endregion

    #region IViewContextMenu

    internal interface IViewContextMenuBase : IDisposable
    {
        bool IsOpen { get; set; }
        ICtrlContextMenuBase MenuItemsDataContext { get; }
        /// <summary>
        /// Also declared by IDisposable; a single public void Dispose() in the implementing class
        /// satisfies both.
        /// </summary>
        void Dispose();
    }
    #endregion

    #region IViewSubMenuBackupNearline

    internal interface IViewSubMenuBackupNearline : IDisposable
    {
        /// <summary>
        /// Set-only: the submenu is given these IDs and their element type, and nothing can read
        /// them back through this interface; IViewSubMenuSendTo has the same shape.
        /// </summary>
        System.Collections.Generic.List<System.Int32> CurrentIDs { set; }
        TORBETOR.IPDirector.Controler.CtrlFilter.CtrlElementType IDsElementType { set; }
    }
    #endregion

    #region IViewSubMenuSendTo

    internal interface IViewSubMenuSendTo : IDisposable
    {
        System.Collections.Generic.List<System.Int32> CurrentIDs { set; }
        TORBETOR.IPDirector.Controler.CtrlFilter.CtrlElementType IDsElementType { set; }
    }
    #endregion

}
