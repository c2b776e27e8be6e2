#region using
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoting
{
    /// <summary>
    /// Remote request to close every application: published as "CloseApp" over remoting, it raises
    /// eCloseApp in this process.
    /// </summary>
    public interface IInfraCloseApp_V2
    {
        event IPEvent<IInfraCloseApp_V2, bool>.IPEventEventHandler eCloseApp;

        void CloseAllApp();
    }
}
