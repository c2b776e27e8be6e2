/*
 * Exposes the GPI output settings as a get-only array.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInfoGPIOuts
    {
        ILogicInfoGPIOut[] InfoGPIOutList { get; }
    }
}
