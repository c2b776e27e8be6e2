/*
 * Adds the released LogicRemoteKey; its Shift redeclares the inherited
 * ILogicReceivedCommandData.Shift.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.Logic.LogicRemote;

    interface ILogicRemoteKeyReleased : ILogicReceivedCommandData
    {
        LogicRemoteKey Key { get; }
        bool Shift { get; }
    }
}
