/*
 * Combines the client database tree view model with logic-action and view-model roles. It also
 * exposes the user manager, the DBActiveX logic and the filter logic objects. Callers mark clips
 * and edits as loaded or unloaded by Guid and read a ReturnCode from each call. Three commands
 * carry the drag-ask, drag-over and drop steps to the view.
 */
namespace TORBETOR.IPDirector.Controler.CtrlDBActiveX
{
    using TORBETOR.IPDirector.Controler.CtrlClientDB;
    using TORBETOR.IPDirector.Controler.CtrlLogicAction;
    using TORBETOR.IPDirector.Controler.CtrlLogicDBActiveXSL;
    using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
    using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Windows.Input;

    internal interface ICtrlDBActiveX : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, ICtrlClientDBTreeVM, IGfxViewModelSL, IGfxViewModelBase
    {

        ICtrlLogicUserManagerSF CtrlLogicUserManagerSF { get; }

        ICtrlLogicDBActiveXSL CtrlLogicDBActiveXSL { get; }

        /// <summary>
        /// Clips and edits have separate load and unload methods, so each Guid must be passed to
        /// the method that matches its kind.
        /// </summary>
        ReturnCode SetClipLoaded(Guid _clip);

        ReturnCode SetClipUnloaded(Guid _clip);

        ReturnCode SetEditLoaded(Guid _edit);

        ReturnCode SetEditUnloaded(Guid _edit);

        ICtrlLogicFilterSF CtrlLogicFilterSF { get; }

        /// <summary>
        /// The three drag commands are read-only, so a view binds to them but cannot replace them.
        /// </summary>
        ICommand DragDropAskedCommand { get; }

        ICommand DragOverCommand { get; }

        ICommand DragDropCommand { get; }
    }
}
