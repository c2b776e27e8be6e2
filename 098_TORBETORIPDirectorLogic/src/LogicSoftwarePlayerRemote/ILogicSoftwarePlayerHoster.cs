/*
 * Declares registration and unregistration of a remote player object from a parameter set. It also
 * exposes those parameters and a close-app event, and is disposable.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote
{
    internal interface ILogicSoftwarePlayerHoster : System.IDisposable
    {
        ILogicSoftwarePlayerParameters Parameters { get; }
        IPEvent<ILogicSoftwarePlayerRemoteObject, string> eCloseApp { get; }

        void RegisterRemoteObject(ILogicSoftwarePlayerParameters _parameters);
        void UnRegisterRemoteObject();
    };

}
