/*
 * Describes a networked machine and converts it to and from a fixed byte layout for network
 * transfer. FromByte reads a 36-byte base record: a flag byte whose bit 7 picks how the strings
 * are decoded, a multicam number scaled down by ten, two 32-bit notification bitmaps, a 21-byte
 * name, three single-byte numbers, and one byte packing machine type, SDTI type, an edit flag and
 * a state. ToByte writes the same fields in the same order. When more bytes follow, FromByte also
 * reads a 36-byte extension with two addresses, two ports, a user and a pass, which ToByte never
 * writes.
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
    public class NetInfoMachine : DataObjectBase
    {
         #region PropertiesBinding
		
        /// <summary>
        /// Both binding properties read and write static fields, so every NetInfoMachine instance
        /// sees the same dictionaries. They are null until something assigns them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return NetInfoMachine.s_PropertiesBinding; }
            set { NetInfoMachine.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return NetInfoMachine.s_DBPropertiesBinding; }
            set { NetInfoMachine.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// The table name is one static value shared by the whole class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
		
		#region Liste des propriétés
		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<int> NumMulticam
		{
			get {return m_NumMulticam;}
		}

		
		[FieldDBName(false, "", false, false, false,false, false)]
		public DataPrimitif<uint> BitmapMachToNotifyClip
		{
			get {return m_BitmapMachToNotifyClip;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<uint> BitmapMachToNotifyCue
		{
			get {return m_BitmapMachToNotifyCue;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<string> Name
		{
			get {return m_Name;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> NumSDTI
		{
			get {return m_NumSDTI;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> NumUser
		{
			get {return m_NumUser;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> NumUserXFile
		{
			get {return m_NumUserXFile;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, byte> TypeMachine
		{
			get {return m_TypeMachine;}
		}

		
		[FieldDBName(false, "", false, false, false,false, false)]
		public DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, byte> TypeSDTI
		{
			get {return m_TypeSDTI;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> EditClipByNetwork
		{
			get {return m_EditClipByNetwork;}
		}

		
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<byte> EtatMachine
		{
			get {return m_EtatMachine;}
		}

		
		/// <summary>
		/// Unlike the properties above, the six from here on name a column in their FieldDBName
		/// attribute. They are filled only from the optional extension block in FromByte and are
		/// never written by ToByte.
		/// </summary>
		[FieldDBName(true, "IpAddress", false, true, false, false, false)]
		public DataPrimitif<string> IpAddress
		{
			get {return m_IpAddress;}
		}

		
		[FieldDBName(true, "IpAddress2", false, true, false, false, false)]
		public DataPrimitif<string> IpAddress2
		{
			get {return m_IpAddress2;}
		}

		
		[FieldDBName(true, "Port", false, true, false, false, false)]
		public DataPrimitif<int> Port
		{
			get {return m_Port;}
		}

		
		[FieldDBName(true, "Port2", false, true, false, false, false)]
		public DataPrimitif<int> Port2
		{
			get {return m_Port2;}
		}

		
		[FieldDBName(true, "User", false, true, false, false, false)]
		public DataPrimitif<string> User
		{
			get {return m_User;}
		}

		
		[FieldDBName(true, "Pass", false, true, false, false, false)]
		public DataPrimitif<string> Pass
		{
			get {return m_Pass;}
		}
		#endregion
        #region membres
		/// <summary>
		/// Every wrapper is created with the object, so the getters never return null.
		/// </summary>
		protected DataPrimitif<int> m_NumMulticam = new DataPrimitif<int>();
		protected DataPrimitif<uint> m_BitmapMachToNotifyClip = new DataPrimitif<uint>();
		protected DataPrimitif<uint> m_BitmapMachToNotifyCue = new DataPrimitif<uint>();
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<byte> m_NumSDTI = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_NumUserXFile = new DataPrimitif<byte>();
		protected DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, byte> m_TypeMachine = new DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, byte>();
		protected DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, byte> m_TypeSDTI = new DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, byte>();
		protected DataPrimitif<byte> m_EditClipByNetwork = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_EtatMachine = new DataPrimitif<byte>();
		protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();
		protected DataPrimitif<string> m_IpAddress2 = new DataPrimitif<string>();
		protected DataPrimitif<int> m_Port = new DataPrimitif<int>();
		protected DataPrimitif<int> m_Port2 = new DataPrimitif<int>();
		protected DataPrimitif<string> m_User = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Pass = new DataPrimitif<string>();
		#endregion
        #region constructeur,  enregistrement, et destructeur
        public NetInfoMachine()
            : base("NetInfoMachine", 0, 1)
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
            // The first byte is a copy of m_UnicodeFlag[0]. It is added before the name so its bit
            // 7 can be patched in place once the name's encoding is known.
            List<byte> byteData = new List<byte>();
			// Integer division drops the last digit of NumMulticam: 123 is sent as 12, and
			// FromByte restores 120. A value whose tenth falls outside the Int16 range makes
			// Convert.ToInt16 throw, and the catch then returns only the flag byte.
			try
			{
			// rajout de la structure du bitmap des champs UnicodeFlags
				byteData.Add(this.m_UnicodeFlag[0]);
			//Serialisation binaire
				foreach (byte b in RenlaNix.CConvert.Converter.Int16ToByteArray(System.Convert.ToInt16(m_NumMulticam.Value / 10)))
				{
					byteData.Add(b);
				}
				// Both notification bitmaps are sent as unsigned 32-bit values, clip first and
				// then cue, matching the order FromByte reads them.
				foreach (byte b in RenlaNix.CConvert.Converter.UInt32ToByteArray(m_BitmapMachToNotifyClip.Value))
				{
					byteData.Add(b);
				}
				foreach (byte b in RenlaNix.CConvert.Converter.UInt32ToByteArray(m_BitmapMachToNotifyCue.Value))
				{
					byteData.Add(b);
				}
				{
					bool isUnicode;
					// StringToByteArray reports through isUnicode which encoding it used. FromByte
					// reads this field back as 21 bytes.
					foreach (byte b in RenlaNix.CConvert.Converter.StringToByteArray(m_Name.Value, 21, out isUnicode))
					{
						byteData.Add(b);
					}
					// Bit 7 of the output's first byte is set or cleared to match the encoding.
					// m_UnicodeFlag itself is left unchanged.
					byteData[0] = isUnicode
						? (byte)(byteData[0] | (1 << UNICODE_FLAGS_POS_V1.name))
						: (byte)(byteData[0] & ~(1 << UNICODE_FLAGS_POS_V1.name));
					// Three raw bytes follow in the order FromByte reads them back.
					byteData.Add(m_NumSDTI.Value);
					byteData.Add(m_NumUser.Value);
					byteData.Add(m_NumUserXFile.Value);
					// Machine type goes in bits 7-6, SDTI type in bits 5-4, the edit flag in bit 3
					// and the state in bits 2-0. For example, type 1, SDTI 2, edit 1 and state 5
					// give 64 + 32 + 8 + 5 = 109.
					byteData.Add(System.Convert.ToByte((System.Convert.ToByte(m_TypeMachine.Value) << 6)
						+ (System.Convert.ToByte(m_TypeSDTI.Value) << 4)
						+ (System.Convert.ToByte(m_EditClipByNetwork.Value) << 3)
						+ System.Convert.ToByte(m_EtatMachine.Value)
					));
				}
			}
			catch (Exception e)
			{
				// On any failure the exception is logged and the bytes added so far are returned.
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
			// Returns the offset after the last byte consumed: start + 36 for a base record, or
			// start + 72 when the extension is present.
			int StartCounterSource = _StartCounterSource;
			// The flag byte is stored first because its bit 7 chooses how the name, user and pass
			// bytes are turned into text.
			try
			{
			// lecture de la structure du bitmap des champs UnicodeFlags
				this.m_UnicodeFlag[0]= _ByteData[StartCounterSource];
				StartCounterSource++;
			//Deserialization binaire
				this.m_NumMulticam.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16( _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1]) * 10;
				StartCounterSource += 2;
				this.m_BitmapMachToNotifyClip.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32( _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3]);
				StartCounterSource += 4;
				this.m_BitmapMachToNotifyCue.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32( _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3]);
				StartCounterSource += 4;
				// The name occupies offsets start + 11 to start + 31, which is 21 bytes.
				this.m_Name.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, this.m_UnicodeFlag),
					_ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3], _ByteData[StartCounterSource + 4], _ByteData[StartCounterSource + 5], _ByteData[StartCounterSource + 6], _ByteData[StartCounterSource + 7], _ByteData[StartCounterSource + 8], _ByteData[StartCounterSource + 9], _ByteData[StartCounterSource + 10],
					_ByteData[StartCounterSource + 11], _ByteData[StartCounterSource + 12], _ByteData[StartCounterSource + 13], _ByteData[StartCounterSource + 14], _ByteData[StartCounterSource + 15], _ByteData[StartCounterSource + 16], _ByteData[StartCounterSource + 17], _ByteData[StartCounterSource + 18], _ByteData[StartCounterSource + 19], _ByteData[StartCounterSource + 20]);
				StartCounterSource += 21;
				this.m_NumSDTI.ForceValue = _ByteData[StartCounterSource];
				StartCounterSource++;
				this.m_NumUser.ForceValue = _ByteData[StartCounterSource];
				StartCounterSource++;
				this.m_NumUserXFile.ForceValue = _ByteData[StartCounterSource];
				StartCounterSource++;
				// This packed byte is the last one of the base record, at start + 35.
				byte bTypeMachine = _ByteData[StartCounterSource];
				StartCounterSource++;
				// The top two bits hold the machine type. A value of 3 is mapped to NO_DEFINE,
				// while 0 to 2 are cast straight to the enum.
				if (System.Convert.ToByte((bTypeMachine & 192) >> 6) == 3)
				{
					this.m_TypeMachine.ForceValue = RenlaNix.CIPRemoteConstants.TypeMachine.NO_DEFINE;
				}
				else
				{
					this.m_TypeMachine.ForceValue = (RenlaNix.CIPRemoteConstants.TypeMachine)System.Convert.ToByte((bTypeMachine & 192) >> 6);
				}
				// Bits 5-4, bit 3 and bits 2-0 hold the SDTI type, the edit flag and the state.
				// Byte 109 decodes to SDTI 2, edit 1 and state 5.
				this.m_TypeSDTI.ForceValue = (RenlaNix.CIPRemoteConstants.TypeSDTI)System.Convert.ToByte((bTypeMachine & 48) >> 4);
				this.m_EditClipByNetwork.ForceValue = System.Convert.ToByte((bTypeMachine & 8) >> 3);
				this.m_EtatMachine.ForceValue = System.Convert.ToByte(bTypeMachine & 7);
				byte[] bIPAddress = new byte[4];
				// The extension is read whenever at least one byte follows the base record, but it
				// needs 36 bytes. If fewer remain, an index exception sends control to the catch,
				// and fields already decoded keep their new values.
				if (StartCounterSource < _ByteData.Length)//Control Manger envoi en extension de structure cette section de champs a la fin
				{
					bIPAddress[0] = _ByteData[StartCounterSource];
					bIPAddress[1] = _ByteData[StartCounterSource + 1];
					bIPAddress[2] = _ByteData[StartCounterSource + 2];
					bIPAddress[3] = _ByteData[StartCounterSource + 3];
					StartCounterSource += 4;
					// Address bytes are formatted as dotted decimal, so 10, 0, 0, 5 becomes
					// 10.0.0.5. An all-zero address is stored as null.
					this.m_IpAddress.ForceValue = bIPAddress[0] + "." + bIPAddress[1] + "." + bIPAddress[2] + "." + bIPAddress[3];
					if (this.m_IpAddress.Value.Trim() == "" || this.m_IpAddress.Value.Trim() == "0.0.0.0")
					{
						this.m_IpAddress.ForceValue = null;
					}
					// Each port is a signed 32-bit value that directly follows its address.
					this.m_Port.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32( _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3]);
					StartCounterSource += 4;

					//Bilame : ajout du 2éme port pour la machine servant d'esclave a l'IPAD
					bIPAddress[0] = _ByteData[StartCounterSource];
					bIPAddress[1] = _ByteData[StartCounterSource + 1];
					bIPAddress[2] = _ByteData[StartCounterSource + 2];
					bIPAddress[3] = _ByteData[StartCounterSource + 3];
					StartCounterSource += 4;
					// The second address and port reuse the same four-byte buffer and the same
					// zero-to-null rule.
					this.m_IpAddress2.ForceValue = bIPAddress[0] + "." + bIPAddress[1] + "." + bIPAddress[2] + "." + bIPAddress[3];
					if (this.m_IpAddress2.Value.Trim() == "" || this.m_IpAddress2.Value.Trim() == "0.0.0.0")
					{
						this.m_IpAddress2.ForceValue = null;
					}
					this.m_Port2.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32( _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3]);
					StartCounterSource += 4;
					// User takes 12 bytes and pass takes 8. Both are decoded with the name's bit
					// 7, so one flag governs all three strings.
					this.m_User.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, this.m_UnicodeFlag),
						_ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3], _ByteData[StartCounterSource + 4], _ByteData[StartCounterSource + 5],
						_ByteData[StartCounterSource + 6], _ByteData[StartCounterSource + 7], _ByteData[StartCounterSource + 8], _ByteData[StartCounterSource + 9], _ByteData[StartCounterSource + 10],
						_ByteData[StartCounterSource + 11]);
					StartCounterSource += 12;
					this.m_Pass.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, this.m_UnicodeFlag),
						_ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3], _ByteData[StartCounterSource + 4], _ByteData[StartCounterSource + 5],
						_ByteData[StartCounterSource + 6], _ByteData[StartCounterSource + 7]);
					StartCounterSource += 8;
				}
			}
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
				// Any failure, such as a buffer holding fewer than 36 bytes from the start offset,
				// is logged and the array length is returned, so the caller treats the rest of the
				// buffer as consumed.
				StartCounterSource = _ByteData.Length;
			}
			return StartCounterSource;
		}
        #endregion
    
        #region statique
        /// <summary>
        /// Shared by every instance through the overridden properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
        #region Structures de positions des attributs dans le field selector.

        /// <summary>
        /// Bit positions inside the flag byte. The value 7 is both the shift ToByte uses (1
        /// &lt;&lt; 7 = 128) and the position FromByte passes to isBitRised.
        /// </summary>
        [Serializable()]
        public class UNICODE_FLAGS_POS_V1
        {
            public const int name = 7;
        }
        #endregion
   
    }
}
