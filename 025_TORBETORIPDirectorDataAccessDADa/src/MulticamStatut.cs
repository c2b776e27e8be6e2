/*
 * Packs six status flags and a two-bit TC status into a single byte and unpacks them again. ToByte
 * puts the TC status in the low bits and ORs each flag into bits 7 down to 2. FromByte reads the
 * byte at the given index back into the same fields and advances the index by one. The binding
 * dictionaries and table name are static and shared by every MulticamStatut instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Statut genlock.
    /// Changement Configuration MutlicamIp.
    /// Changement Configuration AV4.
    /// Si Background process en cours (problem connection serveur).
    /// PlaylistRestored
    /// TC statut - 2 Bit
	/// </summary>
	[Serializable()]
	[TableDBNameAttribute("NO_TABLE")]
	internal class MulticamStatut: DataObjectBase<IDAMulticamStatut, MulticamStatut>, IDAMulticamStatut
	{
		#region Membres de DataObjectBase

		/// <summary>
		/// Static, so every MulticamStatut instance sees the same dictionary, and assigning it
		/// replaces it for all of them.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return MulticamStatut.s_PropertiesBinding; }
			set { MulticamStatut.s_PropertiesBinding = value; }
		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return MulticamStatut.s_DBPropertiesBinding; }
			set { MulticamStatut.s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Shared by all instances, empty until assigned.
		/// </summary>
		private static string s_TableName = String.Empty;
		public override String TableName
		{
			get { return MulticamStatut.s_TableName; }
			set { MulticamStatut.s_TableName = value; }
		}

        #region Propriétés de l'objet
        
        protected DataPrimitif<Boolean> m_SatutGenlock = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> SatutGenlock
        {
            get { return m_SatutGenlock; }
        }        
        
        protected DataPrimitif<Boolean> m_ChangementConfigMulticam = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> ChangementConfigMulticam
        {
            get { return m_ChangementConfigMulticam; }
        }        
        
        protected DataPrimitif<Boolean> m_ChangementConfigAV4 = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> ChangementConfigAV4
        {
            get { return m_ChangementConfigAV4; }
        }        
        
        protected DataPrimitif<Boolean> m_BgTaskRunning = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> BgTaskRunning
        {
            get { return m_BgTaskRunning; }
        }        
        
        protected DataPrimitif<Boolean> m_PlayListEvent = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> PlayListEvent
        {
            get { return m_PlayListEvent; }
        }        
        
        protected DataPrimitif<Boolean> m_GPIEvent = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> GPIEvent
        {
            get { return m_GPIEvent; }
        }        
        
        protected DataPrimitif<Byte> m_TCStatus = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> TCStatus
        {
            get { return m_TCStatus; }
        }   
        #endregion
        #endregion

		#region Constructeurs
		
		public MulticamStatut() : base("MulticamStatut", 0, 0) { }
		
		#region Methodes
		/// <summary>
		/// Always yields one byte unless an exception occurs. Example: genlock and AV4 change set
		/// with TC status 2 gives 0x80 | 0x20 | 0x02 = 0xA2.
		/// </summary>
		public override Byte[] ToByte()
		{
			List<Byte> bytes = new List<byte>();

			try 
			{
                // The TC status starts as the whole byte, and the flags below are ORed over it, so
                // it occupies bits 1 and 0, the range FromByte reads back.
                bytes.Add(Convert.ToByte(m_TCStatus.Value));


                // Bit 7 carries genlock, then bits 6 to 2 carry multicam change, AV4 change,
                // background task, playlist event and GPI event, matching the masks in FromByte.
                if (m_SatutGenlock)
                    bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 7)));

                if (m_ChangementConfigMulticam.Value)
                    bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 6)));

                if (m_ChangementConfigAV4.Value)
                    bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 5)));

                if (m_BgTaskRunning.Value)
                    bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 4)));

                if (m_PlayListEvent.Value)
                   bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 3)));

                if (m_GPIEvent.Value)
                    bytes[0] = Convert.ToByte(bytes[0] | (Convert.ToByte(1 << 2)));

            }
			catch (Exception e)  
            {
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e); 
            }
			
            // If the conversion failed, the error has been logged and the array may be empty.
            return bytes.ToArray();

        }

		#endregion

		#endregion

		#region METHODES SPECIFIQUES

		public override Int32 FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// Consumes exactly one byte at _StartCounterSource and returns the next position so
		/// parsing can continue with following data.
		/// </summary>
		public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
		{
			Int32 currentIndex = _StartCounterSource; // Position courante dans le bytes[] à traiter

			try
			{
                byte _byte = _ByteData[currentIndex];

                // Each flag is true exactly when its bit is set; decoding 0xA2 gives genlock true,
                // multicam change false, AV4 change true and the other flags false.
                m_SatutGenlock.ForceValue = ((_byte & (1 << 7)) != 0);

                m_ChangementConfigMulticam.ForceValue = ((_byte & (1 << 6)) != 0);

                m_ChangementConfigAV4.ForceValue = ((_byte & (1 << 5)) != 0);

                m_BgTaskRunning.ForceValue = ((_byte & (1 << 4)) != 0);

                m_PlayListEvent.ForceValue = ((_byte & (1 << 3)) != 0);

                m_GPIEvent.ForceValue = ((_byte & (1 << 2)) != 0);

                // Masking with 0x3 keeps only bits 1 and 0, so the TC status is always between 0
                // and 3; for 0xA2 it is 2.
                m_TCStatus.ForceValue = Convert.ToByte(_byte & 0x3);

                ++currentIndex; // On décale d'un byte pour être suvant
			}
			catch (Exception e)  
            {
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// A start index past the end of the buffer lands here: the error is logged and the
				// buffer length is returned, marking it as fully consumed.
				currentIndex = _ByteData.Length;
			}

			return currentIndex;
		}





		#endregion
	}
}
