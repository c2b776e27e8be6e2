/*
 * Event data for a received VTR command: the LogicCommand2 code is read-only, and the payload
 * bytes are set through SetData.
 */
namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    internal interface ILogicSonyCommandEventArgs
    {
        LogicCommand2 Command2
        {
            get;
        }
        void SetData(byte[] data);
        string ToString();
    }
}
