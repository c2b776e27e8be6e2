/*
 * Command payload types: speedData turns a numerator over denominator into a double speed, and
 * DoPlay, DoStep and DoLock each fill the shared DoCommandData fields, passing zero or default for
 * those they don't expose.
 */
using System;
using RemoteController;

namespace WheelController
{
	public class speedData
	{
		private short m_SpeedN;
		private ushort m_SpeedD;
		private double m_Speed;
	    public ushort SpeedD { get { return m_SpeedD; } }
	    public short SpeedN { get { return m_SpeedN; } }
		public double Speed {get{return m_Speed;}}		
		public speedData(short _SpeedN, ushort _SpeedD)
		{
			m_SpeedN =_SpeedN;
			m_SpeedD=_SpeedD;
			// Division is done in double, so a zero denominator yields infinity or NaN rather than
			// an exception; for example N=-3, D=2 gives -1.5.
			m_Speed = ((double)_SpeedN)/((double)_SpeedD);
		}
	}

	public class ReceivedCommandDataWheel : RemoteController.ReceivedCommandData
	{
		private short m_SpeedN;
		private ushort m_SpeedD;
	    public short SpeedN { get { return m_SpeedN; } set { m_SpeedN = value; } }
	    public ushort SpeedD { get { return m_SpeedD; } set { m_SpeedD = value; } }
		/// <summary>
		/// Passes an empty byte array to the base; the speed is kept in the two fields here
		/// instead.
		/// </summary>
		public ReceivedCommandDataWheel(byte _Command, bool _Shift, byte _WheelPos, byte _WheelTurn, short _SpeedN, ushort _SpeedD) : base(_Command, _Shift, _WheelPos, _WheelTurn, new Byte[0]) 
		{ m_SpeedN = _SpeedN; m_SpeedD = _SpeedD; }	
	}
	public class DoPlay : DoCommandData
	{
		public short SpeedN { get { return m_SpeedN; } }
		public ushort SpeedD { get { return m_SpeedD; } }
		public int Step { get { return m_Inc; } }
		/// <summary>
		/// Without a step argument, Step reads 0, and the brake is left at its default value.
		/// </summary>
		public DoPlay(short _SpeedN, ushort _SpeedD) : base(_SpeedN, _SpeedD, 0, default(RemoteController.WheelBrake)) { }
		public DoPlay(short _SpeedN, ushort _SpeedD, int _Step) : base(_SpeedN, _SpeedD, _Step, default(RemoteController.WheelBrake)) { }		
	}
	public class DoStep : DoCommandData
	{
		public int Inc { get { return m_Inc; } }
		public DoStep(int _Inc) : base(0, 0, _Inc, default(RemoteController.WheelBrake)) { }
	}
	public class DoLock : DoCommandData
	{
		public RemoteController.WheelBrake WheelBrake { get { return m_WheelBrake; } }
		public DoLock(RemoteController.WheelBrake _WheelBrake) : base(0, 0, 0, _WheelBrake) { }		
	}
}
