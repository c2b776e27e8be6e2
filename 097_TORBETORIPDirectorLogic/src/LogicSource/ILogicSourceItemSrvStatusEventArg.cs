/*
 * Source-item event argument that adds a LogicCdm2SrvStatus value.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicSourceItemSrvStatusEventArg : ILogicSourceItemEventArg
    {
        LogicCdm2SrvStatus Status { get; set; }

    }
}
