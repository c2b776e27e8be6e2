/*
 * Adds an int track number to ILogicTleGPI.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleClipGPI : ILogicTleGPI
    {
        int Track { get; set; }
    }
}
