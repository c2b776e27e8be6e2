using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraAutomation
{
    /// <summary>
    /// The object that an application publishes for remote automation (AutomationConfig registers it
    /// under "RemoteOperation"). No operation of it is called in the code here.
    /// </summary>
    public interface IInfraRemoteOperation
    {
    }

    /// <summary>
    /// Information on a controller, made by InfraFactoryPublic.CreateIInfraCtrlInfo.
    /// </summary>
    public interface IInfraCtrlInfo
    {
    }

    internal class RemoteOperation : MarshalByRefObject, IInfraRemoteOperation
    {
    }
}
