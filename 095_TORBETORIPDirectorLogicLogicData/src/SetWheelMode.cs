/*
 * A command storing a wheel mode and a position byte in fields inherited from SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using TORBETOR.IPDirector.Logic.LogicRemote;

	internal class SetWheelMode : SendCommandData, ILogicSetWheelMode
	{
		public SetWheelMode(LogicWheelMode _WheelMode, byte _WheelPostion)
		{
			this.m_WheelMode = _WheelMode;
			this.m_WheelPostion = _WheelPostion;
		}
	}
}
