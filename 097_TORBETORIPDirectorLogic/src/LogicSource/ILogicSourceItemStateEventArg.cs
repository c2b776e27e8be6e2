/*
 * Source-item event argument that adds the recorder's LogicStateRecorder state.
 */
using TORBETOR.IPDirector.Logic.LogicRecorder;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemStateEventArg : ILogicSourceItemEventArg
    {
        LogicStateRecorder State { get; set; }
    }
}
