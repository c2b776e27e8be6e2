/*
 * Three DataObjectBase types for values that travel on the wire rather than in the database: a
 * recorder description, a time code and a version. TimeStamp and Version convert themselves to
 * bytes with ToByte and back with FromByte. The one-argument FromByte starts at offset 0, and the
 * two-argument form returns the offset after its bytes, so reads can be chained over one buffer.
 * On failure these methods log through CLog; ToByte then returns an empty array and FromByte
 * returns the buffer length. Each class keeps its property bindings and table name in its own
 * static fields, shared by all its instances.
 */
using System;
using System.Collections.Generic;
using ZaltaRel;
using IpdDataObject;
using CLog = global::Log.CLog;
using XFileManager;

namespace IpdDataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// Every property is flagged as absent from the database; GetCamera and GetChannelName turn Num
	/// and UserName into display names.
	/// </summary>
	[Serializable]
	public class Recorder : DataObjectBase {
		///////////// Attro /////////////////////
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
		/// <summary>
		/// Positional arguments follow the seven-argument FieldDBName constructor: not in the
		/// database, empty name, not primary, not nullable, not identity, no secondary key, not in
		/// ToString.
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<Int32> LsmSerialNum { get { return m_LsmSerialNum; } }
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Num { get { return m_Num; } }
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<String> UserName { get { return m_UserName; } }
		protected DataPrimitif<Int32> m_LsmSerialNum = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();
		protected DataPrimitif<String> m_UserName = new DataPrimitif<string>();

		public Recorder() : base("Recorder", 2, 0) {		}
		///////////// Methodes /////////////////////
		/// <summary>
		/// Retourne "CAP-A" pour recorder 1 etc ....
		/// </summary>
		/// <returns> "CAP-A" pour recorder 1 etc ....</returns>
		public String GetCamera() {
			String ResultString;
			try {
				// Any exception from the lookup or its ToString is caught and gives an empty
				// string.
				ResultString = RenlaNix.CUtilities.GetCameraName(Num.Value).ToString();
			}
			catch {
				return "";
			}
			return ResultString;
		}
		/// <summary>
		/// Si aucun nom est définit => retourne XT_$Num_REC
		/// sinon retourne le nom
		/// </summary>
		/// <param name="_numuser"></param>
		/// <param name="_XTName"></param>
		/// <returns></returns>
		public String GetChannelName(int _numuser, String _XTName) {
			try {
				String ReturnString = "";
				// An empty UserName builds a default name: _numuser 3 and _XTName "XT1" give
				// "03_XT1_REC" followed by the text of Num. A null UserName.Value throws here, and
				// the catch returns an empty string.
				if (UserName.Value.Length == 0) {
					ReturnString = _numuser.ToString("00") + "_" + _XTName + "_REC";
					ReturnString += Num.ToString();
				}
				else {
					ReturnString = UserName.Value;
				}
				return ReturnString;
			}
			catch {
			}
			return "";
		}

		#region IIPSerialize Member

		public override byte[] ToByte() {
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData) {
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		/// <summary>
		/// Static, so all Recorder instances share one binding set and table name; they start null
		/// and empty.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";
	}

	/// <summary>
	/// Hours, minutes, seconds and frames at 50 frames per second, carried on the wire as a
	/// three-byte little-endian frame count.
	/// </summary>
	[Serializable]
	public class TimeStamp : DataObjectBase  {
		/// <summary>Set on the command byte of an AVSP frame when a TimeStamp follows it.</summary>
		public const byte ENCODE_MASK = 0x80;
		///////////// Attro /////////////////////
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Hour { get { return m_Hour; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Minute { get { return m_Minute; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Seconde { get { return m_Seconde; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Frame { get { return m_Frame; } }

		protected DataPrimitif<byte> m_Hour = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_Minute = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_Seconde = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_Frame = new DataPrimitif<byte>();


		public TimeStamp() : base("TimeStamp", 0, 0) {
		}

		/// <summary>The time of day this stamp gives, today (a frame is 20 ms at 50 frames per second); the earliest date for
		/// a message without a stamp.</summary>
		public static implicit operator DateTime(TimeStamp _TimeStamp) {
			// Frame 25 adds 500 ms, so 10:00:00:25 gives today at 10:00:00.500. The cast to object
			// makes the null test a plain reference check.
			return (object)_TimeStamp == null ? DateTime.MinValue : DateTime.Today.Add(new TimeSpan(0, (byte)_TimeStamp.m_Hour, (byte)_TimeStamp.m_Minute, (byte)_TimeStamp.m_Seconde, (byte)_TimeStamp.m_Frame * 20));
		}

		/// <summary>The total frame count at 50 frames per second that ToByte packs; 0 when there is no stamp.</summary>
		public static implicit operator uint(TimeStamp _TimeStamp) {
			// An hour is 3600 × 50 = 180000 frames and a minute is 3000, so 01:02:03:04 gives
			// 180000 + 6000 + 150 + 4 = 186154.
			return (object)_TimeStamp == null ? 0 : (uint)((byte)_TimeStamp.m_Hour * 180000 + (byte)_TimeStamp.m_Minute * 3000 + (byte)_TimeStamp.m_Seconde * 50 + (byte)_TimeStamp.m_Frame);
		}

		public override byte[] ToByte() {
			List<byte> tempValue = new List<byte>();
			try {
				// Same frame count as the uint conversion, written low byte first: 186154 is
				// 0x02D72A, so the bytes are 0x2A, 0xD7, 0x02. Any count wider than 24 bits loses
				// its top bits to the masks.
				Int32 i = Convert.ToInt32((byte)m_Hour) * 60 * 60 * 50 + Convert.ToInt32((byte)m_Minute) * 60 * 50 + Convert.ToInt32((byte)m_Seconde) * 50 + Convert.ToInt32((byte)m_Frame);
				tempValue.Add(Convert.ToByte(i & 0x000000FF));
				tempValue.Add(Convert.ToByte((i & 0x0000FF00) >> 8));
				tempValue.Add(Convert.ToByte((i & 0x00FF0000) >> 16));
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType, e);
				// Drops any bytes already added, so a failure yields an empty array and never a
				// partial stamp.
				tempValue.Clear();
			}
			return tempValue.ToArray();
		}

		public override int FromByte(params byte[] _ByteData) {
			Int32 StartCounter = 0;
			return FromByte(StartCounter, _ByteData);
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData) {
			int StartCounter = _StartCounterSource;
			try {
				// Rebuilds the count from three little-endian bytes, then peels off each unit by
				// integer division: 186154 gives 1 hour (6154 left), 2 minutes (154 left), 3
				// seconds (4 left) and frame 4.
				Int32 i = _ByteData[StartCounter] + (_ByteData[StartCounter + 1] << 8) + (_ByteData[StartCounter + 2] << 16);
				StartCounter += 3;
				m_Hour.ForceValue = Convert.ToByte(i / 3600 / 50);
				i -= Convert.ToInt32((byte)m_Hour) * 60 * 60 * 50;
				m_Minute.ForceValue = Convert.ToByte(i / 60 / 50);
				i -= Convert.ToInt32((byte)m_Minute) * 60 * 50;
				m_Seconde.ForceValue = Convert.ToByte(i / 50);
				i -= Convert.ToInt32((byte)m_Seconde) * 50;
				m_Frame.ForceValue = Convert.ToByte(i);
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType, e);
				// With fewer than three bytes after the start offset, the read throws before any
				// field changes. The returned offset is then the array length, so a caller
				// chaining reads stops at the end.
				StartCounter = _ByteData.Length;
			}
			// Offset just past the consumed bytes, e.g. 5 for a start of 2.
			return StartCounter;
		}

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";
	}

	/// <summary>
	/// Three one-byte parts (major, minor and revision), serialized in that order.
	/// </summary>
	[Serializable]
	public class Version : DataObjectBase  {
		///////////// Attro /////////////////////
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Major { get { return m_Major; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Minor { get { return m_Minor; } }

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> Revision { get { return m_Revision; } }

		protected DataPrimitif<byte> m_Major = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_Minor = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_Revision = new DataPrimitif<byte>();


		public Version() : base("Version", 0, 0) {
		}

		public Version(byte _Major, byte _Minor, byte _Revision) : base("Version", 0, 0) {
			m_Major.Value = _Major;
			m_Minor.Value = _Minor;
			m_Revision.Value = _Revision;
		}

		public override byte[] ToByte() {
			List<byte> tempValue = new List<byte>();
			try {
				// Version 1.2.4 becomes {1, 2, 4}.
				tempValue.Add(m_Major.Value);
				tempValue.Add(m_Minor.Value);
				tempValue.Add(m_Revision.Value);
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType, e);
				tempValue.Clear();
			}
			return tempValue.ToArray();
		}

		public override int FromByte(params byte[] _ByteData) {
			Int32 StartCounter = 0;
			return FromByte(StartCounter, _ByteData);
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData) {
			int StartCounter = _StartCounterSource;
			try {
				// Reads one byte per part and advances after each. If the buffer ends partway,
				// parts already read keep their new values and the returned offset is the buffer
				// length.
				m_Major.Value = _ByteData[StartCounter];
				StartCounter++;
				m_Minor.Value = _ByteData[StartCounter];
				StartCounter++;
				m_Revision.Value = _ByteData[StartCounter];
				StartCounter++;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType, e);
				StartCounter = _ByteData.Length;
			}
			return StartCounter;
		}
		///////////// Methodes /////////////////////
		/// <summary>
		/// Retourne la version sous forme de string (ex : "1.2.4").
		/// 
		/// </summary>
		/// <returns> Retourne la version sous forme de string</returns>
		public String GetStringVersion() {
			return Major.ToString() + "." + Minor.ToString() + "." + Revision.ToString();
		}

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";
	}

}
