/*
 * Exposes the GPI input settings as a get-only array.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInfoGPIIns
    {
        ILogicInfoGPIIn[] InfoGPIInList { get; }
    }
}
