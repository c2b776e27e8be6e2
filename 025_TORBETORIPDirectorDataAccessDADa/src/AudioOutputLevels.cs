/*
 * Holds eight byte-sized audio output levels and converts them to and from a flat byte array, one
 * byte per level in array order. The table attribute names NO_TABLE, so ToByte and FromByte are
 * how its data moves. The constructor must fill the array first, because both conversions
 * dereference every slot.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBNameAttribute("NO_TABLE")]
	class AudioOutputLevels : DataObjectBase<IDAAudioOutputLevels, AudioOutputLevels>, IDAAudioOutputLevels
	{
		#region Static data
		// -------------------------------------------------
		// Static global list of read / write properties
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		// -------------------------------------------------
		// Static global list of read only properties
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static Table Name
		private static string s_TableName = String.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
		#endregion Static data


		#region Class member fields

        /// <summary>
        /// The array is fixed at eight slots, and its length sets how many bytes ToByte writes and
        /// FromByte consumes.
        /// </summary>
        protected DataPrimitif<byte>[] m_AudioOutputLevelList = new DataPrimitif<byte>[8];
        [DataAccess.DADataObject.FieldDBNameAttribute("")]
        public DataPrimitif<byte>[] AudioOutputLevelList
		{
			get
			{
				return m_AudioOutputLevelList;
			}
		}

		#endregion Class member fields


		#region Constructors
		/// <summary>
        /// Constructor
		/// </summary>
		public AudioOutputLevels() : base("AudioOutputLevels")
        {
            // Allocates one wrapper per slot. On failure the exception is logged and the later
            // slots stay null.
            try
            {
                for (int i = 0; i < m_AudioOutputLevelList.Length; i++)
                {
                    m_AudioOutputLevelList[i] = new DataPrimitif<byte>();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


		#endregion Constructors

		/// <summary>
		/// Emits exactly one byte per level. If any conversion throws, the list is cleared and an
		/// empty array is returned rather than a partial one.
		/// </summary>
		public override byte[] ToByte()
		{
			List<byte> Data = new List<byte>();
			try
			{
				foreach (DataPrimitif<byte> _Level in m_AudioOutputLevelList)
				{
					Data.Add((byte)_Level.Value);
				}
			}
			catch (Exception ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				Data.Clear();
			}
			return Data.ToArray();
		}

		public override Int32 FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// Reads eight bytes starting at _StartCounterSource and returns the offset just past them;
		/// for example, start 3 returns 11. If the array is too short, the levels already read keep
		/// their new values, the error is logged, and _ByteData.Length is returned, so a caller
		/// chaining reads sees the end of the buffer.
		/// </summary>
		public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
		{
			Int32 Counter = _StartCounterSource;
			try
			{
				for (int i = 0; i < m_AudioOutputLevelList.Length; i++)
				{
					m_AudioOutputLevelList[i].ForceValue = _ByteData[Counter++];
				}
			}
			catch (Exception ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				Counter = _ByteData.Length;
			}
			return Counter;
		}

    }
}
