/*
 * Maps an integer error ID back to its ILogicErrorCode.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicErrorCodeStatic
    {
        ILogicErrorCode GetErrorCodeFromErrorID(int _ErrorID);


    }
}
