/*
 * Internal shuttle handler contract with layout support and an event whose arguments are a remote
 * exchange object and a boolean.
 */
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    internal interface ICtrlShuttleProHandlerInternal: ICtrlShuttleProHandler, ICtrlLogicLayout
    {
        /// <summary>
        /// Event to say that channel info changed
        /// </summary>
        event IPEvent<ICtrlExchangeRemote, bool>.IPEventEventHandler eChannelInfoChanged;
    }
}
