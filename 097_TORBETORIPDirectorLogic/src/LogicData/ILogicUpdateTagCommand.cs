/*
 * Declares what a tag update carries: the tag itself as an ILogicDataTimelineTag and OldParam as a
 * raw byte array, both readable and settable.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What UpdateTagCommand offers through this interface.
    /// </summary>
    internal interface ILogicUpdateTagCommand
    {
        ILogicDataTimelineTag Tag { get; set; }
        /// <summary>
        /// OldParam is a plain byte array; this contract fixes no length for it.
        /// </summary>
        byte[] OldParam { get; set; }
    }
}
