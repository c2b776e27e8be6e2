/*
 * Packs user-related values into a compact byte stream and reads them back, with bit masks
 * choosing which values are present. InfoUser handles one record. A single selector byte picks
 * which of its six fields are written, and the fields always go in the same order. InfoUsers holds
 * seven InfoUser slots. Its first selector byte picks which slots are included, and its second
 * byte is handed to every chosen slot as that slot's own selector. Reading and writing must use
 * the same selectors, because the stream carries no field markers or lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	#region InfoUser

	[Serializable()]
	public class InfoUser : DataObjectBase, IEquatable<InfoUser>
	{
		/// <summary>
		/// These are per-class statics hiding the base ones, so every InfoUser instance shares one
		/// binding table and one table name.
		/// </summary>
		private static new Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";

        #region Field selector

		/// <summary>
		/// Bit positions within selector byte 0. Bits 1 and 0 are not used by InfoUser.
		/// </summary>
		public class FIELD_SELECTOR_POS_V1
		{
			public const int UserPlay = 7;
			public const int UserRec = 6;
			public const int UserRes = 5;
			public const int UserCom = 4;
			public const int UserCtrlPlay = 3;
			public const int UserCtrlRec = 2;
		}
		#endregion

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#region "Composite IPD Data"
		protected DataPrimitif<byte> m_UserPlay = new DataPrimitif<byte>();
		public DataPrimitif<byte> UserPlay { get { return this.m_UserPlay; } }

		protected DataPrimitif<byte> m_UserRec = new DataPrimitif<byte>();
		public DataPrimitif<byte> UserRec { get { return this.m_UserRec; } }

		protected DataPrimitif<UInt16> m_UserRes = new DataPrimitif<UInt16>();
		public DataPrimitif<UInt16> UserRes { get { return this.m_UserRes; } }

		protected DataPrimitif<byte> m_UserCom = new DataPrimitif<byte>();
		public DataPrimitif<byte> UserCom { get { return this.m_UserCom; } }

        protected DataPrimitif<byte> m_UserCtrlPlay = new DataPrimitif<byte>();
        public DataPrimitif<byte> UserCtrlPlay { get { return this.m_UserCtrlPlay; } }

        protected DataPrimitif<byte> m_UserCtrlRec = new DataPrimitif<byte>();
        public DataPrimitif<byte> UserCtrlRec { get { return this.m_UserCtrlRec; } }

		#endregion

		public InfoUser()
			: base("InfoUser", 1, 0)
		{

		}

        #region ToByte
		/// <summary>
		/// Each set bit adds its field in a fixed order: UserPlay, UserRec, UserRes (2 bytes),
		/// UserCom, UserCtrlPlay, UserCtrlRec. For example, selector 0xA0 (bits 7 and 5) gives 3
		/// bytes: UserPlay, then the two bytes of UserRes.
		/// </summary>
		public override byte[] ToByte()
		{
			// Stays null if an exception is logged before the array is built.
			byte[] resArray = null;
			try
			{

				//info stocké sur un octet maximum
				byte localSelecteur = m_FieldSelector[0];

				List<byte> listByte = new List<byte>();

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserPlay)) != 0)
					listByte.Add(m_UserPlay.Value);

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserRec)) != 0)
                    listByte.Add(m_UserRec.Value);

				// (ushort)
				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserRes)) != 0)
					listByte.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray((short)m_UserRes.Value));



				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCom)) != 0)
					listByte.Add(m_UserCom.Value);

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCtrlPlay)) != 0)
                    listByte.Add(m_UserCtrlPlay.Value);

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCtrlRec)) != 0)
                    listByte.Add(m_UserCtrlRec.Value);


				resArray = new byte[listByte.Count];
				listByte.CopyTo(0, resArray, 0, listByte.Count);

			}
			catch (Exception ex)
			{
				global::Log.CLog.Log.AddException(m_LogType, ex);
			}
			return (resArray);
		}
        #endregion

        #region FromByte
		public override int FromByte(params byte[] _ByteData)
		{
			return (FromByte(0, _ByteData));
		}

		/// <summary>
		/// Reads fields in the same order and with the same selector test as ToByte, starting at
		/// _StartCounterSource. It returns the index just past the last byte consumed, so a caller
		/// can chain further reads.
		/// </summary>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			int compteurSource = _StartCounterSource;
			try
			{
				//info stocké sur un octet maximum
				byte localSelecteur = m_FieldSelector[0];

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserPlay)) != 0)
				{
					m_UserPlay.ForceValue = _ByteData[compteurSource];
					compteurSource++;
				}

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserRec)) != 0)
				{
					m_UserRec.ForceValue = _ByteData[compteurSource];
					compteurSource++;
				}

				// (ushort)
				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserRes)) != 0)
				{
					// Two bytes are read here, so the buffer must hold at least compteurSource + 2
					// bytes.
					m_UserRes.ForceValue = (ushort)RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[compteurSource], _ByteData[compteurSource + 1] });
					compteurSource += 2;
				}

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCom)) != 0)
				{
					m_UserCom.ForceValue = _ByteData[compteurSource];
					compteurSource++;
				}

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCtrlPlay)) != 0)
                {
                    m_UserCtrlPlay.ForceValue = _ByteData[compteurSource];
					compteurSource++;
				}

				if ((localSelecteur & (1 << FIELD_SELECTOR_POS_V1.UserCtrlRec)) != 0)
                {
                    m_UserCtrlRec.ForceValue = _ByteData[compteurSource];
					compteurSource++;
				}

				
			}
			catch (Exception ex)
			{
				global::Log.CLog.Log.AddException(m_LogType, ex);
				// After a failure, such as a buffer too short for the selected fields, the method
				// reports the whole buffer as consumed so a chained reader goes no further.
				compteurSource = _ByteData.Length;
			}
			return (compteurSource);
		}
        #endregion

        #region Egal
		/// <summary>
		/// Equality is left entirely to the base object comparison.
		/// </summary>
		public bool Equals(InfoUser other)
		{
			return base.Equals((object)other);
		}
        #endregion
	}


	#endregion


	#region Class InfoUsers

	[Serializable()]
	public class InfoUsers : DataObjectBase, IEquatable<InfoUsers>
	{
		/// <summary>
		/// This matches the length of m_InfoUserList, but the loops use the array length rather
		/// than this constant.
		/// </summary>
		public const byte NB_USERS = 7;

		/// <summary>
		/// These are separate statics from InfoUser's, shared by all InfoUsers instances.
		/// </summary>
		private static new Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#region "Composite IPD Data"
		/// <summary>
		/// All seven slots are filled by the constructor, so the loops can use .Value without a
		/// null check.
		/// </summary>
		protected DataObject<InfoUser>[] m_InfoUserList = new DataObject<InfoUser>[7];
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<InfoUser>[] InfoUserList { get { return this.m_InfoUserList; } }
		#endregion

		public InfoUsers()
			: base("IngestGroup", 2, 0)
		{
			for (int i = 0; i < m_InfoUserList.Length; i++)
				m_InfoUserList[i] = new DataObject<InfoUser>();
		}

        #region ToByte
		/// <summary>
		/// The output is the selected slots' bytes joined in slot order, with no separators.
		/// </summary>
		public override byte[] ToByte()
		{
            List<byte> listData = new List<byte>();
			try
			{
				//info stocké sur un octet maximum
				byte fsUserInfosList = m_FieldSelector[0];
				// The second selector byte is wrapped in an array because it is assigned to each
				// child's FieldSelector.
				byte[] fsInfoUser = { m_FieldSelector[1] };

				for (int counterInfoUser = 0; counterInfoUser < m_InfoUserList.Length; counterInfoUser++)
				{
					byte maskSelector = 0x01;
					// Slot i is chosen by bit i, so slot 0 is 0x01 and slot 6 is 0x40. At i = 8
					// the shifted value 256 would not fit a byte and Convert.ToByte would throw.
					maskSelector = Convert.ToByte(maskSelector << counterInfoUser);
					if ((maskSelector & fsUserInfosList) != 0)
					{
						// This must be set before the child's ToByte, because that method reads
						// its selector byte 0.
						m_InfoUserList[counterInfoUser].Value.FieldSelector = fsInfoUser;
                        listData.AddRange(m_InfoUserList[counterInfoUser].Value.ToByte());
					}
				}
			}
			catch (Exception ex)
			{
				global::Log.CLog.Log.AddException(m_LogType, ex);
			}
			return (listData.ToArray());
		}
        #endregion

        #region FromByte
		public override int FromByte(params byte[] _ByteData)
		{
			return (FromByte(0, _ByteData));
		}

		/// <summary>
		/// Each selected child reads from the current offset and returns the next one. For example,
		/// selectors 0x05 and 0x80 read one byte for slot 0, then one for slot 2, and return start
		/// + 2.
		/// </summary>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			int compteurSource = _StartCounterSource;
			try
			{
				//info stocké sur un octet maximum
				byte fsUserInfosList = m_FieldSelector[0];
				byte[] fsInfoUser = { m_FieldSelector[1] };

				for (int counterInfoUser = 0; counterInfoUser < m_InfoUserList.Length; counterInfoUser++)
				{
					byte maskSelector = 0x01;
					maskSelector = Convert.ToByte(maskSelector << counterInfoUser);
					if ((maskSelector & fsUserInfosList) != 0)
					{
						m_InfoUserList[counterInfoUser].Value.FieldSelector = fsInfoUser;
						// A child that fails returns the buffer length. Any later child then reads
						// out of range, throws, and is caught here, which also ends at the buffer
						// length.
						compteurSource = m_InfoUserList[counterInfoUser].Value.FromByte(compteurSource, _ByteData);
					}
				}
			}
			catch (Exception ex)
			{
				global::Log.CLog.Log.AddException(m_LogType, ex);
				compteurSource = _ByteData.Length;
			}
			return (compteurSource);
		}
        #endregion

        #region Egal
		public bool Equals(InfoUsers other)
		{
			// Casting to object routes the call to the object-based Equals overload rather than
			// back to this method.
			return (this.Equals((object)other));
		}
        #endregion
	}
	#endregion
}
