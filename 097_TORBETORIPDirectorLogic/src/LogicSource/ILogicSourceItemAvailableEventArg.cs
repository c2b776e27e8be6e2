/*
 * Source-item event argument that adds an Available flag.
 */
namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemAvailableEventArg : ILogicSourceItemEventArg
    {
        bool Available { get; set; }
    }
}
