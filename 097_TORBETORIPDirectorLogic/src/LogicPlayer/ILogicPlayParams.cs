/*
 * Declares the parameters for a play action on the shared action-parameter base: speed values,
 * priority and mode flags, and a wheel mode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPlayParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Nullable, unlike SpeedN and SpeedD, so this speed can be left unset.
        /// </summary>
        short? Speed { get; set; }
        short SpeedN { get; set; }
        ushort SpeedD { get; set; }
        bool HiPriority { get; set; }
        bool EditMode { get; set; }
        bool IsPlayVar { get; set; }
        bool CheckLimit { get; set; }
        CIPRemoteConstants.RemoteBWheelMode WheelMode { get; set; }
    }
}
