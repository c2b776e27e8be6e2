/*
 * Source-item event argument that also carries the ILogicSource itself.
 */
namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemSourceEventArg : ILogicSourceItemEventArg
    {
        ILogicSource Source { get; set; }
    }
}
