/*
 * Handler signatures for before-call, after-call and call-exception notices, each taking a sender
 * and its own args type.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public delegate void BeforeMethodCallEventHandler(object _sender, BeforeMethodCallEventArgs _e);

    public delegate void AfterMethodCallEventHandler(object _sender, AfterMethodCallEventArgs _e);

    public delegate void MethodCallExceptionEventHandler(object _sender, MethodCallExceptionEventArgs _e);
}
