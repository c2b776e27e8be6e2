/*
 * Holds a Next flag and a Frame value as parameters for a shortcut move.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPerformMoveNLByShortcutParams
    {
        bool Next { get; set; }
        int Frame { get; set; }
    }
}
