/*
 * A received wheel shuttle event built on ReceivedCommandData with UnSync, false, the wheel
 * position and turn bytes and an empty payload. Pos, Turn and Shift read the inherited m_WheelPos,
 * m_WheelTurn and m_Shift fields.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class WheelShuttle : ReceivedCommandData, ILogicWheelShuttle
	{
		#region Constructor
		public WheelShuttle(byte _WheelPos, byte _WheelTurn, bool _Shift)
			: base(LogicCommandData.UnSync, false, _WheelPos, _WheelTurn, new byte[] { })
		{
		}
		#endregion

		#region Properties
		#region ILogicWheelShuttle Members

		public byte Pos
		{
			get
			{
				return this.m_WheelPos;
			}
		}

		public byte Turn
		{
			get
			{
				return this.m_WheelTurn;
			}
		}

		public bool Shift
		{
			get
			{
				return this.m_Shift;
			}
			set
			{
				this.m_Shift = value;
			}
		}
		#endregion
		#endregion
	}
}
