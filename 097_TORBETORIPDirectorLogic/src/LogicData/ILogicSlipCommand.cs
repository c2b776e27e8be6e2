/*
 * Timeline command whose only data is a signed int Offset for the slip.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicSlipCommand : ILogicTimelineCommand
#endregion
    {
	    int Offset { get; set; }
    }
}
