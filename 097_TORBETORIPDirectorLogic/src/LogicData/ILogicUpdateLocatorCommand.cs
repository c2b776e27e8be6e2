/*
 * Declares what a locator update exposes: two int timecode values, TC and NewTC, an int Index and
 * a string Description, each readable and settable.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What UpdateLocatorCommand offers through this interface.
    /// </summary>
    internal interface ILogicUpdateLocatorCommand
    {
        int TC { get; set; }
        int NewTC { get; set; }
        int Index { get; set; }
        string Description { get; set; }
    }
}
