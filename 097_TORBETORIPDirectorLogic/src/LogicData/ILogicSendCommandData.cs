/*
 * Read-only data for a command sent to a remote: key, LED color and blink, wheel brake, mode and
 * position, and a timing multiplier byte.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicRemote;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSendCommandData
    {
		LogicRemoteKey RemoteKey			{ get; }
		LogicLedColor LedColor               { get; }
        LogicLedBlink LedBlink               { get; }
		LogicWheelBrake WheelBrake             { get; }
		/// <summary>
		/// The name starts with an underscore because a C# identifier cannot begin with a digit.
		/// </summary>
		byte _25msMultiplicator          { get; }
		LogicWheelMode WheelMode            { get; }
		byte WheelPostion             { get; }
    }
}
