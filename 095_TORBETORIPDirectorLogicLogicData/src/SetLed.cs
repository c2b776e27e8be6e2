/*
 * A command carrying a remote key, an LED colour and a blink mode, stored in fields inherited from
 * SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using TORBETOR.IPDirector.Logic.LogicRemote;

	internal class SetLed : SendCommandData, ILogicSetLed
	{
		#region Constructor
		public SetLed(LogicRemoteKey _RemoteKey, LogicLedColor _LedColor, LogicLedBlink _LedBlink)
		{
			this.m_RemoteKey = _RemoteKey;
			this.m_LedColor = _LedColor;
			this.m_LedBlink = _LedBlink;
		}
		#endregion
	}
}
