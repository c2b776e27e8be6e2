/*
 * Holds a list of int steps and returns the next or previous one for a given int.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTlePlaySteps
    {
        int GetNext(int _param);
        int GetPrev(int _param);
        List<int> Steps { get; }
    }
}
