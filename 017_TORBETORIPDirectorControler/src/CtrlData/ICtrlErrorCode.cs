// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// An error code number with its message level and whether a retry is allowed.
    /// </summary>
    interface ICtrlErrorCode
    {
        bool CanRetry { get; }
        int CodeNumber { get; }
        CtrlUserMessageType Level { get; }
    }
}
