/*
 * Action parameters giving a ushort post-roll type and a NextBreak flag.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetPostRollParams : ILogicActionParamsBase
    {
        ushort PostRollType { get; set; }
        bool NextBreak { get; set; }
    }
}
