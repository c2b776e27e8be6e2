using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	#region >> TimeStamp

	/// <summary>
	/// Classe comportant les informations du Timestamp de la trame IPDirector
	/// </summary>
	[Serializable] internal class TimeStamp: IInfraTimeStamp
	{
		#region << member >>

        private static readonly string m_LogType = "RemoteCom";
		/// <summary>
		/// TimeStamp in Hour
		/// </summary>
		protected byte m_Hour;
		/// <summary>
		/// Timestamp in Minute
		/// </summary>
		protected byte m_Minute;
		/// <summary>
		/// TimeStamp in Seconde
		/// </summary>
		protected byte m_Seconde;
		/// <summary>
		/// TimeStamp in Frame
		/// </summary>
		protected byte m_Frame;

		#endregion

		#region << properties >>

		/// <summary>
		/// Gets the hour.
		/// </summary>
		/// <value>The hour.</value>
		public byte Hour
		{
			get{return m_Hour;}
		}
		/// <summary>
		/// Gets the minute.
		/// </summary>
		/// <value>The minute.</value>
		public byte Minute
		{
			get{return m_Minute;}
		}
		/// <summary>
		/// Gets the seconde.
		/// </summary>
		/// <value>The seconde.</value>
		public byte Seconde
		{
			get{return m_Seconde;}
		}
		/// <summary>
		/// Gets the frame.
		/// </summary>
		/// <value>The frame.</value>
		public byte Frame
		{
			get{return m_Frame;}
		}
		#endregion

		#region << method >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="TimeStamp"/> class.
			/// </summary>
			public TimeStamp()
			{
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="TimeStamp"/> class.
			/// </summary>
			/// <param name="_Hour">The _ hour.</param>
			/// <param name="_Minute">The _ minute.</param>
			/// <param name="_Seconde">The _ seconde.</param>
			/// <param name="_Frame">The _ frame.</param>
			public TimeStamp(byte _Hour, byte _Minute, byte _Seconde, byte _Frame)
			{
				m_Hour = _Hour;
				m_Minute = _Minute;
				m_Seconde = _Seconde;
				m_Frame = _Frame;
			}

			/// <summary>
			/// Construit un tableau d'octet contenant les informations de la classe.
			/// </summary>
			/// <returns>Les information de la classe au format de l'API IPDirector.</returns>
			public byte[] ToByte()
			{
				Int32 timeStamp;
				List<Byte> h = new List<byte>();

				try
				{
					// Counts frames at 50 per second: 01:02:03:04 gives 3600*50 + 2*3000 + 3*50 +
					// 4 = 186154.
					timeStamp = ((Convert.ToInt32(m_Hour) * 60 * 60 * 50) + (Convert.ToInt32(m_Minute) * 60 * 50) + (Convert.ToInt32(m_Seconde) * 50) + Convert.ToInt32(m_Frame));

					// Stored little-endian in 3 bytes, which covers up to 16777215 frames, about
					// 93 hours; larger values lose their top byte.
					h.Add(Convert.ToByte(timeStamp & 0xff));
					h.Add(Convert.ToByte((timeStamp & 0xff00) >> 8));
					h.Add(Convert.ToByte((timeStamp & 0xff0000) >> 16));
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					h.Clear();
				}
				
				return h.ToArray();
			}
			
			/// <summary>
			/// Initialise la classe à partir d'un tableau d'octet.
			/// </summary>
			/// <param name="_byteData">Tableau d'octet dont il faut initialiser la classe.</param>
			/// <returns>Position de l'offset pour la suite des informations.</returns>
			public int FromByte(params byte[] _byteData)
			{
				return FromByte(0, _byteData);
			}

			/// <summary>
			/// Initialise la classe à partir d'un tableau d'octet.
			/// </summary>
			/// <param name="_startCounterSource">Position de départ.</param>
			/// <param name="_byteData">Tableau d'octet dont il faut initialiser la classe.</param>
			/// <returns>Position de l'offset pour la suite des informations.</returns>
			public int FromByte(int _startCounterSource, byte[] _byteData)
			{
				int t;
				int h = _startCounterSource;
				
				try
				{
					// Reads the same 3 little-endian bytes and splits them back into hours,
					// minutes, seconds and frames at 50 per second.
					t = (_byteData[h] + (_byteData[h + 1] << 8) + (_byteData[h + 2] << 16)); h += 3;
					// Hours above 255 make Convert.ToByte throw, which ends in the catch.
					m_Hour = Convert.ToByte(t / (60 * 60 * 50)); t -= (Convert.ToInt32(m_Hour) * 60 * 60 * 50);
					m_Minute = Convert.ToByte(t / (60 * 50)); t -= (Convert.ToInt32(m_Minute) * 60 * 50);
					m_Seconde = Convert.ToByte(t / (50)); t -= (Convert.ToInt32(m_Seconde) * 50);
					m_Frame = Convert.ToByte(t);
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					// Same fallback as Version: the offset jumps to the end of the buffer and
					// fields may be partly set.
					h = _byteData.Length;
				}

				return h;
			}

			/// <summary>
			/// Remet toutes les valeurs du Timestamp à 0.
			/// </summary>
			public void Reset()
			{
				m_Hour = 0;
				m_Minute = 0;
				m_Seconde = 0;
				m_Frame = 0;
			}

			#endregion

		#endregion
	}

	#endregion
}
