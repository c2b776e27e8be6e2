/*
 * Timeline command carrying a second element, an ExtendedIRQ value and the Track it applies to.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicRollCommand : ILogicTimelineCommand
#endregion
    {
        ILogicDataTimelineElem Element2 { get; set; }
        uint ExtendedIRQ { get; set; }
        ushort Track { get; set; }
    }
}
