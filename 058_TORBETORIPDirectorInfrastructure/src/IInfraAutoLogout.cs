using System;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate;

namespace TORBETOR.IPDirector.Infrastructure.InfraAutoLogout
{
    /// <summary>
    /// Logs the user out after a time without mouse or keyboard input in the registered windows
    /// (InfraStaticPublic.Instance.AutoLogout).
    /// </summary>
    public interface IInfraAutoLogout : IDisposable
    {
        bool IsActive { get; }

        TimeSpan TimeOut { get; }

        ReturnCode Activate(TimeSpan _timeOut, DelegateDo _callback);

        ReturnCode DeActivate();

        ReturnCode Register(Window _window);

        ReturnCode UnRegister(Window _window);
    }
}
