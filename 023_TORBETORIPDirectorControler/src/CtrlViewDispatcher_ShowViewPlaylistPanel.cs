#region Usings

using System;
using System.Windows.Automation;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlPlaylistPanel;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.View;

#endregion

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher
    {
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Shows the playlist panel and wires it into the input dispatcher. Returns null when the
        /// panel form may not be shown or when any step throws; the exception is logged, not
        /// rethrown.
        /// </summary>
        private ICtrlPlaylistPanel ShowViewPlaylistPanel(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            ICtrlPlaylistPanel retValue = null;

            try
            {
                IViewPlaylistPanel view = null;
                // Nothing is created or registered unless this check passes, so a refused call has
                // no side effects.
                if (this.CanShowForm(CIPRemoteConstants.LayOutFormType.PLAYLIST_PANEL).ReturnValue)
                {
                    // 1 - GetFromPool.
                    ReturnCodeGeneric<IViewPlaylistPanel> r = GetFromPool<IViewPlaylistPanel>();
                    // The pooled view is reused when one is available; otherwise a new one is
                    // built for this creator.
                    if (r)
                    {
                        // 2.1 - Recuperation de la view du pool.
                        view = r.ReturnValue;
                    }
                    else
                    {
                        // 2.2 - Creation de la view.
                        view = ViewFactoryPublic.Instance.CreateViewPlaylistPanel(_creator);
                    }

                    // Wakeup is necessary to get the controller.
                    if (view.ControllerTyped == null)
                    {
                        // Taken only when the controller is missing, so a pooled view that already
                        // has one is not woken twice.
                        view.WakeUp();
                    }
                    retValue = view.ControllerTyped;

                    // 3 - ShowWPFModule.
                    bool isCalledFromExecuteLayout = _isCalledFromExecuteLayout;

                    // The view must be shown before the registrations below, because they key on
                    // its ParentWindowGuid.
                    ShowWPFModule(_windowOwner, false, view, _layoutForm, retValue,
                       true, null, null, null, false, false, isCalledFromExecuteLayout);

                    // 4 - Enregistre l'Input Computer
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);

                    // 5 - Enregistre l'ExchangeKeyHandler du PlaylistPanel
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeyHandler(view.ParentWindowGuid, retValue);

                    // 6 - Enregistre le PLayer inside
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CHANNELMANAGER(view.ParentWindowGuid,
                       view.ControllerTyped.CtrlLogicPlaylistSF.CtrlLogicPlayerSF);

                    // 7 - Enregistre la Playlist dans le shortcut dispatcher
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_PLAYLISTPANEL(view.ParentWindowGuid,
                       view.ControllerTyped.CtrlLogicPlaylistSF);
                }
            }
            catch (Exception e)
            {
                // A failure part way through can leave the view shown but only partly registered,
                // and retValue may already be set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif
    }
}
