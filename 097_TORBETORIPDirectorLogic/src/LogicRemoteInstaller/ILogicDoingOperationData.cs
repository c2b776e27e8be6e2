/*
 * Progress data for an operation: in-progress and auto-mode flags, plus current and maximum
 * integer values.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    internal interface ILogicDoingOperationData 
    {
        bool OperationInProgress { get; set; }
        bool Automode { get; set; }
        int Value { get; set; }
        int MaxValue { get; set; }
    }
}
