/*
 * A command that stores one LogicWheelBrake value in the m_WheelBrake field inherited from
 * SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using TORBETOR.IPDirector.Logic.LogicRemote;

	internal class SetWheelBrake : SendCommandData, ILogicSetWheelBrake
	{
		#region Constructor
		public SetWheelBrake(LogicWheelBrake _WheelBrake)
		{
			this.m_WheelBrake = _WheelBrake;
		}
		#endregion
	}
}
