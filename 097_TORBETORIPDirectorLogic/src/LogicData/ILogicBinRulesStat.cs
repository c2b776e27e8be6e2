using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A read-only pair of a date and an int count, Nb.
    /// </summary>
    internal interface ILogicBinRulesStat
    {
        DateTime Date { get; }
        int Nb { get; }
    }
}
