using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// Objet gpi de base - general (partagé par les objets timeline et transition)
	/// </summary>
	abstract class TleGPI : ICloneable, ILogicTleGPI
	{
		#region Properties

		protected int m_GpiNum;
		public int GpiNum
		{
			get { return m_GpiNum; }
			set { m_GpiNum = value; }
		}

		private LogicGPIType m_GpiType;
		public LogicGPIType GpiType
		{
			get { return m_GpiType; }
			set { m_GpiType = value; }
		}

		private int m_PulseDuration;
		public int PulseDuration
		{
			get { return m_PulseDuration; }
			set { m_PulseDuration = value; }
		}

		/// <summary>
		/// LogType pour le log de debug
		/// </summary>
		protected string m_LogType = "LogicTimelineEdit";

		public abstract object Clone();
		#endregion

		/// <summary>
		/// Constructeur avec paramètres
		/// </summary>
		public TleGPI(int _num, LogicGPIType _LogicGPIType, int _pulseDuration)
		{
			m_GpiNum = _num;
			m_GpiType = _LogicGPIType;
			m_PulseDuration = _pulseDuration;
		}
		
	}
	/// <summary>
	/// Gpi for clips
	/// </summary>
	class TleClipGPI : TleGPI, ICloneable, ILogicTleClipGPI
	{
		public int Track
		{
			get { return m_Track; }
			set { m_Track = value; }
		}

		private int m_Track;

		/// <summary>
		/// Constructeur avec paramètres
		/// </summary>
		public TleClipGPI(int _track ,int _gpiNum, LogicGPIType _LogicGPIType, int _pulseDuration)
            : base(_gpiNum, _LogicGPIType, _pulseDuration)
		{
			m_Track = _track;
		}

		/// <summary>
		/// Renvoi un clone de l'objet
		/// </summary>
        public override object Clone()
        {
            // The factory already receives every value. The assignments below set the same values
            // again.
            ILogicTleClipGPI _toReturn = LogicFactory.Instance.CreateITleClipGPI("Clone", m_Track, m_GpiNum, this.GpiType, this.PulseDuration);
			try
			{
				_toReturn.GpiNum = m_GpiNum;
				_toReturn.GpiType = this.GpiType;
				_toReturn.PulseDuration = this.PulseDuration;
				_toReturn.Track = m_Track;
			}
            catch(Exception _ex)
			{
                // If an assignment fails the error is logged, and the partly set clone is still
                // returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
			}
			return _toReturn;
		}
	}
}
