/*
 * Holds nine single-byte settings (six channel modes, then Info, TC and Time) and converts them to
 * and from a flat nine-byte block in that fixed order. ToByte writes the bytes in field order.
 * FromByte reads them back in the same order from a start index and returns the index just past
 * the last byte it consumed. The binding dictionaries and table name are static, so every
 * PLOSDConfig instance shares them, while each instance keeps its own byte values in DataPrimitif
 * holders that read-only properties expose.
 */
using System;
using System.Collections.Generic;

using RenlaNix;


using CLog = global::Log.CLog;



namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	[Serializable()]
	public class PLOSDConfig : DataObjectBase, IEquatable <PLOSDConfig>
	{
		#region Redefinition abstract

		/// <summary>
		/// Static, so one assignment through the PropertiesBinding setter serves every PLOSDConfig;
		/// it stays null until something sets it.
		/// </summary>
		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Starts empty, and because it is static, a change through TableName applies to all
		/// instances.
		/// </summary>
		private static String s_TableName = "";
		public override String TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion
		#region Correspondances DB <--> Objet
		/// <summary>
		/// The nine tagged properties only return their holders; values change through the holder
		/// itself, as FromByte does with ForceValue.
		/// </summary>
		[FieldDBName()]
		public DataPrimitif<Byte> Chan1Mode
		{
			get
			{
				return m_Chan1Mode;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Chan2Mode
		{
			get
			{
				return m_Chan2Mode;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Chan3Mode
		{
			get
			{
				return m_Chan3Mode;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Chan4Mode
		{
			get
			{
				return m_Chan4Mode;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Chan5Mode
		{
			get
			{
				return m_Chan5Mode;
			}
		}
		
		[FieldDBName()]
		public DataPrimitif<Byte> Chan6Mode
		{
			get
			{
				return m_Chan6Mode;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Info
		{
			get
			{
				return m_Info;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> TC
		{
			get
			{
				return m_TC;
			}
		}

		[FieldDBName()]
		public DataPrimitif<Byte> Time
		{
			get
			{
				return m_Time;
			}
		}

		#endregion

		//-----------------------------------
		// Variables internes
		//-----------------------------------
		protected DataPrimitif<Byte> m_Chan1Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Chan2Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Chan3Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Chan4Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Chan5Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Chan6Mode = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Info = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_TC = new DataPrimitif<Byte>();
		protected DataPrimitif<Byte> m_Time = new DataPrimitif<Byte>();
		//-----------------------------------


        public PLOSDConfig()
            :base("PLOSDConfig")
        {
           
        }

		#region IEquatable<PLOSDConfig> Members

		public bool Equals(PLOSDConfig other)
		{
			// Casting to object makes the call bind to the object overload instead of recursing
			// into this method, so the comparison is whatever that overload does.
			return Equals((object)other);
		}

		#endregion
        #region operator

        /// <summary>
        /// Encodage des données au format adequat.
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            // If reading a holder throws, the exception is logged and the bytes collected so far
            // are still returned, so the result can be shorter than nine.
            List<Byte> MyByte = new List<Byte>();
            try
            {
                MyByte.Add(Chan1Mode.Value);
                MyByte.Add(Chan2Mode.Value);
                MyByte.Add(Chan3Mode.Value);
                MyByte.Add(Chan4Mode.Value);
                MyByte.Add(Chan5Mode.Value);
                MyByte.Add(Chan6Mode.Value);
                MyByte.Add(Info.Value);
                MyByte.Add(TC.Value);
                MyByte.Add(Time.Value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return MyByte.ToArray();
        }

        /// <summary>
        /// Decode le tableau de byte envoyé en parametre. Pret à l'emploi. 
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Decodes from index 0, so a nine-byte array fills every field and returns 9.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Running read index; each field consumes one byte, so a successful call returns
            // _StartCounterSource + 9, for example 4 + 9 = 13.
            int _rcnt = _StartCounterSource;
            try
            {
                // Fields are assigned one at a time, so if the array ends early, the fields read
                // before the failure keep their new values and the rest keep their old ones.
                m_Chan1Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Chan2Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Chan3Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Chan4Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Chan5Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Chan6Mode.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_Info.ForceValue = _ByteData[_rcnt]; _rcnt++;
                m_TC.ForceValue  = _ByteData[_rcnt]; _rcnt++;
                m_Time.ForceValue = _ByteData[_rcnt]; _rcnt++;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On a failure, such as fewer than nine bytes after the start index, the returned
                // index jumps to the array end so a caller looping on it stops; for example, start
                // 3 with a 10-byte array reads 7 fields and returns 10.
                _rcnt = _ByteData.Length;
            }
            return _rcnt;
        }

        #endregion
	}
}
