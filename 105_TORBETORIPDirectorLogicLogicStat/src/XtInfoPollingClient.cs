/*
 * Implements ILogicXtInfoPollingClient with no state and an empty Close.
 */
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class XtInfoPollingClient : ILogicXtInfoPollingClient
    {
        public void Close()
        {
        }
    }
}
