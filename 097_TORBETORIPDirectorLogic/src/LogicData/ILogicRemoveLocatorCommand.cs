/*
 * Timeline command that identifies a locator both by its Index and by an int TC.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicRemoveLocatorCommand : ILogicTimelineCommand
#endregion
    {
	    int Index { get; set; }
	    int TC { get; set; }
    }
}
