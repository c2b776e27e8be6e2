/*
 * Abstract base storing the values a wheel command may carry: speed as numerator over denominator,
 * an increment, and a brake setting.
 */
using RemoteController;

namespace WheelController
{
	public abstract class DoCommandData
    {
		internal short   m_SpeedN;
		internal ushort  m_SpeedD;
		internal int     m_Inc;
		internal RemoteController.WheelBrake m_WheelBrake;
		public DoCommandData(short _SpeedN, ushort _SpeedD, int _Inc, RemoteController.WheelBrake _WheelBrake)
		{
			m_SpeedN = _SpeedN;
			m_SpeedD = _SpeedD;
			m_Inc = _Inc;
			m_WheelBrake = _WheelBrake;
		} 
	}
}
