using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	#region >> Version

	/// <summary>
	/// Informations sur la version du controle
	/// </summary>
	[Serializable] internal class Version: IInfraVersion
	{
		#region << member >>

        private static readonly string m_LogType = "RemoteCom";
		/// <summary>
		/// Represent the Major digit of the Version (X.x.z)
		/// </summary>
		protected byte m_Major;
		/// <summary>
		/// Represent the Minor digit of the Version (x.X.z)
		/// </summary>
		protected byte m_Minor;
		/// <summary>
		/// Represent the Revision digit of the Version (x.x.X)
		/// </summary>
		protected byte m_Revision;

		#endregion

		#region << properties >>

		/// <summary>
		/// Gets the major.
		/// </summary>
		/// <value>The major.</value>
		public byte Major
		{
			get{return m_Major;}
		}
		/// <summary>
		/// Gets the minor.
		/// </summary>
		/// <value>The minor.</value>
		public byte Minor
		{
			get{return m_Minor;}
		}
		/// <summary>
		/// Obtient le revision à un index.
		/// </summary>
		/// <value>The revision.</value>
		public byte Revision
		{
			get{return m_Revision;}
		}
	
	
		#endregion

		#region << method >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="Version"/> class.
			/// </summary>
			public Version()
			{
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="Version"/> class.
			/// </summary>
			/// <param name="_major">Valeur pour la propriété major</param>
			/// <param name="_minor">Valeur pour la propriété minor</param>
			/// <param name="_revision">Valeur pour la propriété revision</param>
			public Version(byte _major, byte _minor, byte _revision)
			{
				m_Major = _major;
				m_Minor = _minor;
				m_Revision = _revision;
			}

			/// <summary>
			/// Construit un tableau d'octet contenant les informations de la classe.
			/// </summary>
			/// <returns>Les information de la classe au format de l'API IPDirector.</returns>
			public byte[] ToByte()
			{
				// Wire form is three bytes in the order Major, Minor, Revision, with no length or
				// marker.
				List<Byte> h = new List<byte>();

				try
				{
					h.Add(m_Major);
					h.Add(m_Minor);
					h.Add(m_Revision);
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					// On failure an empty array is returned rather than a partial one.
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
				// Reads exactly three bytes from the start offset and returns the offset just past
				// them, e.g. start 5 gives 8.
				int h = _startCounterSource;
				
				try
				{
					m_Major = _byteData[h]; h++;
					m_Minor = _byteData[h]; h++;
					m_Revision = _byteData[h]; h++;
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
					// On a short or null buffer the fields read so far stay set and the returned
					// offset jumps to the end, so a caller loop stops instead of rereading; a null
					// buffer throws again here.
					h = _byteData.Length;
				}
					
				return h;
			}

			/// <summary>
			/// Converti une version en texte comportant les 3 informations de la version
			/// </summary>
			/// <returns>string contenant X.x.z ou X est la valeur de Major, x de minor et z de Revision</returns>
			public string GetStringVersion()
			{
				// Each part prints as plain decimal with no padding, e.g. 1, 12, 3 gives "1.12.3".
				return Major.ToString() + "." + Minor.ToString() + "." + Revision.ToString();
			}

			#endregion

		#endregion
	}

	#endregion
}
