/*
 * Source-item event argument that adds a LogicCdm2EncStatus value.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemEncStatusEventArg : ILogicSourceItemEventArg
    {
        LogicCdm2EncStatus Status { get; set; }

    }
}
