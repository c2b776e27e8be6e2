/*
 * Packs a multicam status into a single byte and reads it back. Six boolean flags take bits 7 down
 * to 2, and a small time-code status takes bits 1 and 0. ToByte builds the byte from the current
 * field values, and the two FromByte overloads decode a byte at a given offset into the same
 * fields through ForceValue. Binding tables and the table name live in static fields, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class MulticamStatut : DataObjectBase
    {
       	
        /// <summary>
        /// Both binding properties read and write static fields, so setting them on one instance
        /// changes them for all MulticamStatut objects. They stay null until something assigns
        /// them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return MulticamStatut.s_PropertiesBinding; }
            set { MulticamStatut.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return MulticamStatut.s_DBPropertiesBinding; }
            set { MulticamStatut.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// The table name is likewise one static value for the whole class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #region Liste des propriétés
		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<bool> SatutGenlock
		{
			get {return m_SatutGenlock;}
		}

		
		[FieldDBName(false, "", false, false, false,false, false)]
		public DataPrimitif<bool> ChangementConfigMulticam
		{
			get {return m_ChangementConfigMulticam;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<bool> ChangementConfigAV4
		{
			get {return m_ChangementConfigAV4;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<bool> BgTaskRunning
		{
			get {return m_BgTaskRunning;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<bool> PlayListEvent
		{
			get {return m_PlayListEvent;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<bool> GPIEvent
		{
			get {return m_GPIEvent;}
		}
		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> TCStatus
		{
			get {return m_TCStatus;}
		}
		#endregion
        #region membres
		/// <summary>
		/// Each wrapper is created with the object, so the getters above never hand out null.
		/// </summary>
		protected DataPrimitif<bool> m_SatutGenlock = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_ChangementConfigMulticam = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_ChangementConfigAV4 = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_BgTaskRunning = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_PlayListEvent = new DataPrimitif<bool>();
		protected DataPrimitif<bool> m_GPIEvent = new DataPrimitif<bool>();
		protected DataPrimitif<byte> m_TCStatus = new DataPrimitif<byte>();
		#endregion
        #region constructeur,  enregistrement, et destructeur
        public MulticamStatut()
            : base("MulticamStatut", 0, 0)
		{
			
		}
        #endregion

        #region YY: Fonctions des objets de Base. Elles doivent etre implémentées par les objets dérivés.

        /// <summary>
        /// Sérialisation en binaire pour envoi réseau
        /// </summary>
        /// <returns>La valeur sérialisé sous forme de tableau de byte</returns>
		public override byte[] ToByte()
        {
            // The result holds exactly one byte. TCStatus is written first and each true flag is
            // ORed over it. For example, genlock and GPI set with TCStatus 2 gives 128 | 4 | 2 =
            // 134.
            List<byte> byteData = new List<byte>();
			try
			{
			//Serialisation binaire
				byteData.Add(System.Convert.ToByte(this.TCStatus.Value));
				if (m_SatutGenlock)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 128);
				}
				if (m_ChangementConfigMulticam.Value)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 64);
				}
				if (m_ChangementConfigAV4.Value)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 32);
				}
				if (m_BgTaskRunning.Value)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 16);
				}
				if (m_PlayListEvent.Value)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 8);
				}
				if (m_GPIEvent.Value)
				{
					byteData[0] = System.Convert.ToByte(byteData[0] | 4);
				}
			}
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
			}
            return byteData.ToArray();
        }

		/// <summary>
		/// ConvertFrom - Charge les valeurs à partir d'un tableau de byte dans les dispositions spécifiées
		/// </summary>
		/// <param name="_ByteData">La source de donnée à utiliser.</param>
        /// <returns>Le nombre de byte pris dans le tableau source.</returns>
		public override int FromByte(params byte[] _ByteData)
		{
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// ConvertFrom - Charge les valeurs à partir d'un tableau de byte dans les dispositions spécifiées
        /// </summary>
        /// <param name="_ByteData">La source de donnée à utiliser.</param>
		/// <param name="_StartCounterSource">Indice de départ a utiliser pour la lecture du tableau source.</param>
		/// <returns>Le nombre de byte pris dans le tableau source.</returns>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			// Returns the offset just past the byte it read, so a start of 5 yields 6.
			int StartCounterSource = _StartCounterSource;
			try
			{
			//Deserialization binaire
				byte bStatut = _ByteData[StartCounterSource];
				// Each flag is true when its mask bit is set. Decoding 134 sets genlock and GPI
				// and leaves the other four flags false.
				m_SatutGenlock.ForceValue = ((bStatut & 128) == 0 ? false : true);
				m_ChangementConfigMulticam.ForceValue = ((bStatut & 64) == 0 ? false : true);
				m_ChangementConfigAV4.ForceValue = ((bStatut & 32) == 0 ? false : true);
				m_BgTaskRunning.ForceValue = ((bStatut & 16) == 0 ? false : true);
				m_PlayListEvent.ForceValue = ((bStatut & 8) == 0 ? false : true);
				m_GPIEvent.ForceValue = ((bStatut & 4) == 0 ? false : true);
				// Only bits 1 and 0 carry TCStatus, so decoding 134 gives 134 & 3 = 2.
				m_TCStatus.ForceValue = System.Convert.ToByte(bStatut & 3);
				
				StartCounterSource++;
			}
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
				// When the offset is past the end of the array, the indexer throws before any flag
				// is assigned, so no field changes. The exception is logged and the array length
				// is returned, so the caller treats the buffer as used up.
				StartCounterSource = _ByteData.Length;
			}
			return StartCounterSource;
		}
        #endregion
    
        #region statique
        /// <summary>
        /// Shared by every instance through the overridden properties. The binding tables start as
        /// null.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
}
