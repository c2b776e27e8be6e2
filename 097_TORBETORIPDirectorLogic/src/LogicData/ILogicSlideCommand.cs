/*
 * Timeline command whose only data is a signed int Offset for the slide.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicSlideCommand : ILogicTimelineCommand
#endregion
    {
	    int Offset { get; set; }
    }
}
