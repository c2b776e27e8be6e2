/*
 * Source-item event argument that adds a HasControl flag.
 */
namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemHasControlEventArg : ILogicSourceItemEventArg
    {
        bool HasControl { get; set; }
    }
}
