/*
 * Adds the pressed LogicRemoteKey; its Shift redeclares the inherited
 * ILogicReceivedCommandData.Shift.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.Logic.LogicRemote;

    interface ILogicRemoteKeyPressed : ILogicReceivedCommandData
    {
        LogicRemoteKey Key { get; }
        bool Shift { get; }
    }
}
