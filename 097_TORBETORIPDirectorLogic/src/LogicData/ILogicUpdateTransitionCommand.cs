/*
 * Declares the data of a transition update on top of ILogicTimelineCommand: effect duration, type
 * and position, the SpeedN and SpeedD pair also found on the speed update, an array of GPI tags
 * and a transition Guid.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What UpdateTransitionCommand offers through this interface.
    /// </summary>
    internal interface ILogicUpdateTransitionCommand : ILogicTimelineCommand
    {
        ushort EffectDuration { get; set; }
        byte EffectType { get; set; }
        ushort EffectPos { get; set; }
        short SpeedN { get; set; }
        ushort SpeedD { get; set; }
        /// <summary>
        /// GPIs uses the same ILogicDataTimelineTag type that the tag update carries.
        /// </summary>
        ILogicDataTimelineTag[] GPIs { get; set; }
        Guid TransitionGUID { get; set; }
    }
}
