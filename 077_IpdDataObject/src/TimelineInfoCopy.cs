/*
 * Holds the data of a timeline copy (source and destination timeline and machine, copy progress
 * counters, clip identifiers, ownership and playlist number) and packs it into, or reads it back
 * from, a fixed-order byte buffer. Each numeric field is a DataPrimitif whose WasChanged flag
 * decides whether its value or zero is written. ToByte and FromByte walk the same field order and
 * must stay in step. The timeline name width depends on m_CodageStyle and on bit 0 of
 * m_UnicodeFlag, which ToByte raises and FromByte only reads, so both sides need the same style
 * and flag. Both methods log any exception and fall back to an empty array or to the buffer
 * length.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static RenlaNix.CConvert;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CUtilities;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Embend en tant qu'information complementaire dans les TL en cours de copies.
    /// </summary>
    public class TimelineInfoCopy : DataObjectBase
    {

        /// <summary>
        /// Static, so one binding table is shared by every TimelineInfoCopy instance, and assigning
        /// it through any instance replaces it for all of them. It stays null until something
        /// assigns it.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Also static and shared by all instances, separate from PropertiesBinding, and null until
        /// assigned.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

		/// <summary>
		/// Static table name shared by all instances, empty until assigned.
		/// </summary>
		static private string s_TableName = "";
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

        /// <summary>
        /// Numero de la TL source
        /// </summary>
        [FieldDBName(false, "NumTLSource", false, false, false, false, true)]
        public DataPrimitif<short> NumTLSource
        {
            get { return m_NumTLSource; }
        }

        [FieldDBName(false, "NumMachineSource", false, false, false, false, true)]
        public DataPrimitif<byte> NumMachineSource
        {
            get { return m_NumMachineSource; }
        }

        [FieldDBName(false, "NumTLDest", false, false, false, true, true)]
        public DataPrimitif<short> NumTLDest
        {
            get { return m_NumTLDest; }
        }
        [FieldDBName(false, "NumMachineDest", false, false, false, true, true)]
        public DataPrimitif<byte> NumMachineDest
        {
            get { return m_NumMachineDest; }
        }
        [FieldDBName(false, "CopyWithClip", false, false, false, true, true)]
        public DataPrimitif<byte> CopyWithClip
        {
            get { return m_CopyWithClip; }
        }
        [FieldDBName(false, "ShortCopy", false, false, false, true, true)]
        public DataPrimitif<byte> ShortCopy
        {
            get { return m_ShortCopy; }
        }
        [FieldDBName(false, "Guardband", false, false, false, true, true)]
        public DataPrimitif<uint> Guardband
        {
            get { return m_Guardband; }
        }
        [FieldDBName(false, "NumPage", false, false, false, true, true)]
        public DataPrimitif<short> NumPage
        {
            get { return m_NumPage; }
        }
        [FieldDBName(false, "NumUser", false, false, false, true, true)]
        public DataPrimitif<short> NumUser
        {
            get { return m_NumUser; }
        }
        [FieldDBName(false, "m_TLName", false, false, false, false, true)]
        public DataPrimitif<string> TLName
        {
            get { return m_TLName; }
        }

        [FieldDBName(false, "ClipInTrack_Copied", false, false, false, true, true)]
        public DataPrimitif<short> ClipInTrack_Copied
        {
            get { return m_ClipInTrack_Copied; }
        }
        [FieldDBName(false, "NbClipInTrackToBeCopied", false, false, false, true, true)]
        public DataPrimitif<short> NbClipInTrackToBeCopied
        {
            get { return m_NbClipInTrackToBeCopied; }
        }
        [FieldDBName(false, "Processing_Error", false, false, false, true, true)]
        public DataPrimitif<short> Processing_Error
        {
            get { return m_Processing_Error; }
        }
        [FieldDBName(false, "CopyRequestedByTLine", false, false, false, true, true)]
        public DataPrimitif<byte> CopyRequestedByTLine
        {
            get { return m_CopyRequestedByTLine; }
        }



		// We need 1 bytes to avoid problems in Client IP version. Our works with char.
		private char[] m_IdClipOnAir = null;
		/// <summary>
		/// The three char[] identifiers are plain fields with no DataPrimitif change tracking.
		/// ToByte replaces a null one with eight NUL chars and writes one byte per char, so a
		/// non-null array must hold exactly eight chars to keep the layout FromByte expects.
		/// </summary>
		public char[] IdClipOnAir { get { return m_IdClipOnAir; } set { m_IdClipOnAir = value; } }

        [FieldDBName(false, "ChannelOnAir", false, false, false, true, true)]
        public DataPrimitif<byte> ChannelOnAir
        {
            get { return m_ChannelOnAir; }
        }
        [FieldDBName(false, "Ticket", false, false, false, true, true)]
        public DataPrimitif<uint> Ticket
        {
            get { return m_Ticket; }
        }


		// We need 1 bytes to avoid problems in Client IP version. Our works with char.
		private char[] m_IdClipCopyingSource = null;
		public char[] IdClipCopyingSource { get { return m_IdClipCopyingSource; } set { m_IdClipCopyingSource = value; } }

		// We need 1 bytes to avoid problems in Client IP version. Our works with char.
		private char[] m_IdClipCopyingDest = null;
		public char[] IdClipCopyingDest { get { return m_IdClipCopyingDest; } set { m_IdClipCopyingDest = value; } }


        [FieldDBName(false, "PercentClipCopying", false, false, false, true, true)]
        public DataPrimitif<ushort> PercentClipCopying
        {
            get { return m_PercentClipCopying; }
        }
        [FieldDBName(false, "Ownership", false, false, false, true, true)]
        public DataPrimitif<uint> Ownership
        {
            get { return m_Ownership; }
        }
        [FieldDBName(false, "DuplicateRec", false, false, false, true, true)]
        public DataPrimitif<byte> DuplicateRec
        {
            get { return m_DuplicateRec; }
        }
        [FieldDBName(false, "IRQElem", false, false, false, true, true)]
        public DataPrimitif<uint> IRQElem
        {
            get { return m_IRQElem; }
        }
        [FieldDBName(false, "VarID", false, false, false, false, true)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }
        [FieldDBName(false, "OriginalPlaylistNum", false, false, false, true, true)]
        public DataPrimitif<int> OriginalPlaylistNum
        {
            get { return m_OriginalPlaylistNum; }
        }


		protected DataPrimitif<short> m_NumTLSource = new DataPrimitif<short>();
		protected DataPrimitif<byte> m_NumMachineSource = new DataPrimitif<byte>();
		protected DataPrimitif<short> m_NumTLDest = new DataPrimitif<short>();
		protected DataPrimitif<byte> m_NumMachineDest = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_CopyWithClip = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_ShortCopy = new DataPrimitif<byte>();
		protected DataPrimitif<uint> m_Guardband = new DataPrimitif<uint>();
		protected DataPrimitif<short> m_NumPage = new DataPrimitif<short>();
		protected DataPrimitif<short> m_NumUser = new DataPrimitif<short>();
		protected DataPrimitif<string> m_TLName = new DataPrimitif<string>();
		protected DataPrimitif<short> m_ClipInTrack_Copied = new DataPrimitif<short>();
		protected DataPrimitif<short> m_NbClipInTrackToBeCopied = new DataPrimitif<short>();
		protected DataPrimitif<short> m_Processing_Error = new DataPrimitif<short>();
		protected DataPrimitif<byte> m_CopyRequestedByTLine = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_ChannelOnAir = new DataPrimitif<byte>();
		protected DataPrimitif<uint> m_Ticket = new DataPrimitif<uint>();
		protected DataPrimitif<ushort> m_PercentClipCopying = new DataPrimitif<ushort>();
		protected DataPrimitif<uint> m_Ownership = new DataPrimitif<uint>();
		protected DataPrimitif<byte> m_DuplicateRec = new DataPrimitif<byte>();
		protected DataPrimitif<uint> m_IRQElem = new DataPrimitif<uint>();
		protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
		protected DataPrimitif<int> m_OriginalPlaylistNum = new DataPrimitif<int>();

		/// <summary>
		/// Every DataPrimitif field is already allocated by its initializer, so the properties
		/// never return null, even before FromByte runs.
		/// </summary>
		public TimelineInfoCopy() : base("TimelineInfoCopy", 0, 0) { }
	
		/// <summary>
		/// Converti les attributs en tableau d'octets afin d'envoyer des echanges secured tcp.
		/// </summary>
		public override byte[] ToByte()
		{

			// Bytes accumulate here in wire order. From offset 0 the layout is NumTLSource 0–1,
			// NumMachineSource 2, NumTLDest 3–4, NumMachineDest 5, CopyWithClip 6, ShortCopy 7,
			// Guardband 8–11, NumPage 12–13, NumUser 14–15, and TLName from 16.
			List<byte> allData = new List<byte>();
			

			// Any exception inside is logged and turns the result into an empty array rather than
			// a partial one.
			try
			{
				// Initialize unicode flag
				bool toUnicode = false;

				// We use int pour gerer les cas ou les numeros sont en trop ou < 0.
				int intValue = 0;
                uint uintValue = 0;
                short shortValue = 0;
                ushort ushortValue = 0;

                // Initialise UnicodeFlag
                m_UnicodeFlag = new byte[1];

				// NumTLSource (int16) 2 + 2
                if (m_NumTLSource.WasChanged)
                {
                    shortValue = m_NumTLSource.Value;
                }
				else
				{
                    shortValue = 0;
				}
				// Each short, ushort, uint and int field follows this pattern: the value if
				// WasChanged, otherwise 0, then its fixed-size encoding. An unset field is
				// therefore indistinguishable from a real zero on the receiving side.
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));
				// NumMachineSource (byte) 1
				allData.Add(Convert.ToByte(NumMachineSource.Value));

				// NumTLDest (int16) 2 + 2
                if (m_NumTLDest.WasChanged)
                {
                    shortValue = m_NumTLDest.Value;
                }
                else
                {
                    shortValue = 0;
                }
				// After NumTLDest, the next three single-byte fields are written straight from
				// Value with no WasChanged check.
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));
				// NumMachineDest : byte) 1
				allData.Add(Convert.ToByte(m_NumMachineDest.Value));
				// CopyWithClip (byte) 1
				allData.Add(Convert.ToByte(m_CopyWithClip.Value));
				// ShortCopy (byte) 1
				allData.Add(Convert.ToByte(m_ShortCopy.Value));
				// Guardband (uint32) 4 + 4
                if (m_Guardband.WasChanged)
                {
                    uintValue = m_Guardband.Value;
                }
                else
                {
                    uintValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
				// NumPage (int16) 2 + 2
                if (m_NumPage.WasChanged)
                {
                    shortValue = m_NumPage.Value;
                }
                else
                {
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));
				// NumUser (int16) 2 + 2
                if (m_NumUser.WasChanged)
                {
                    shortValue = m_NumUser.Value;
                }
                else
                {
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));

				// TLName (string) 50 + 100
                string tLName;
				// The name width is TimelineNameSize by default. For IPCLIENT it is
				// TimelineLongNameSize, doubled when the name holds a Unicode character so that
				// each char gets two bytes. With a long-name size of N, such a name occupies 2N
				// bytes.
				int tLNameSize = CIPRemoteConstants.TimelineNameSize;
				if (m_TLName.WasChanged)
				{
                    if (m_CodageStyle == CodageStyle.IPCLIENT)
                    {
                        if (CUtil.StringContainsUnicodeChar(m_TLName.Value))
                        {
                            tLNameSize = CIPRemoteConstants.TimelineLongNameSize * 2;
                        }
                        else
                        {
                            tLNameSize = CIPRemoteConstants.TimelineLongNameSize;
                        }
                        
                    }
                    tLName = m_TLName.Value;
				}
				else
				{
                    // For IPCLIENT, an unset name still reserves the long-name width, but never
                    // the doubled one.
                    if (m_CodageStyle == CodageStyle.IPCLIENT)
                    {
                        tLNameSize = CIPRemoteConstants.TimelineLongNameSize;
                    }
                    tLName = "";
				}
				// StringToByteArray reports through toUnicode whether it encoded the name as
				// Unicode. That result, not the earlier check, raises bit 0 of m_UnicodeFlag for
				// FromByte to read.
				allData.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(tLName, tLNameSize, out toUnicode));

				if (toUnicode)
					ManageBitmap.riseBit(0, m_UnicodeFlag);

				// ClipInTrack_Copied (int16) 2 + 2
				if (m_ClipInTrack_Copied.WasChanged)
				{
                    shortValue = m_ClipInTrack_Copied.Value;
				}
				else
				{
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));

				// NbClipInTrackToBeCopied (int16) 2 + 2
				if (m_NbClipInTrackToBeCopied.WasChanged)
				{
                    shortValue = m_NbClipInTrackToBeCopied.Value;
				}
				else
				{
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));
				// Processing_Error (int16) 2 + 2
				if (m_Processing_Error.WasChanged)
				{
                    shortValue = m_Processing_Error.Value;
				}
				else
				{
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(shortValue));
				//CopyRequestedByTLine : byte) 1
				allData.Add(Convert.ToByte(m_CopyRequestedByTLine.Value));

				// IdClipOnAir (char[8]) 8 + 8
				if(m_IdClipOnAir == null) m_IdClipOnAir = new char[8];
				// Each char is cast to byte, keeping only its low 8 bits, so a char above U+00FF
				// loses its high byte (U+0141 is sent as 0x41). The array length sets how many
				// bytes go out.
				foreach (char c in m_IdClipOnAir)
				{
                    byte b = (byte)c;
					allData.Add(Convert.ToByte(b));
				}
				// ChannelOnAir (int8) 1
				allData.Add(Convert.ToByte(m_ChannelOnAir.Value));
				// Ticket (uint32) 4 + 4
				if(m_Ticket.WasChanged)
				{
                    uintValue = m_Ticket.Value;
				}
				else
				{
                    uintValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
				
				// IdClipCopyingSource (char[8]) 8 + 8
				if (m_IdClipCopyingSource == null) m_IdClipCopyingSource = new char[8];
				// Same one-byte-per-char rule as IdClipOnAir, and a null array likewise becomes
				// eight zero bytes.
				foreach (char c in m_IdClipCopyingSource)
				{
					byte b = (byte)c;
					allData.Add(Convert.ToByte(b));
				}
				// IdClipCopyingDest (char[8]) 8 + 8
				if (m_IdClipCopyingDest == null) m_IdClipCopyingDest = new char[8];
				foreach (char c in m_IdClipCopyingDest)
				{
                    byte b = (byte)c; 
                    allData.Add(Convert.ToByte(b));
				}



				// PercentClipCopying (uint16) 2 + 2
				if(m_PercentClipCopying.WasChanged)
				{
                    ushortValue = m_PercentClipCopying.Value;
				}
				else
				{
                    shortValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(ushortValue));
				// Ownership (int32) 4 + 4
				if(m_Ownership.WasChanged)
				{
                    uintValue = m_Ownership.Value;
				}
				else
				{
                    uintValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
				// DuplicateRec (int8) 1
				allData.Add(Convert.ToByte(m_DuplicateRec.Value));
				// IRQElem (int32) 4
				if (m_IRQElem.WasChanged)
				{
                    uintValue = m_IRQElem.Value;
				}
				else
				{
                    uintValue = 0;
                }
				allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
				//VarId
				if (m_VarID.WasChanged)
				{
                    tLName = m_VarID.Value;
				}
				else
				{
					tLName = "";
				}
                // VarID uses the fixed width TimelineVarIDSize and sits just before the final
                // OriginalPlaylistNum. FromByte reads it only when enough bytes remain.
                allData.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(tLName, CIPRemoteConstants.TimelineVarIDSize, out toUnicode));

				// OriginalPlaylistNum (int32) 4 + 4
				if(m_OriginalPlaylistNum.WasChanged)
				{
                    intValue = m_OriginalPlaylistNum.Value;
				}
				else
				{
                    intValue = 0;
                }
				// OriginalPlaylistNum closes the record. When the two string encodings fill
				// exactly their widths, a name of N bytes and a VarID of V bytes give an array of
				// N + V + 67 bytes.
				allData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(intValue));
			}
			catch(Exception e)
			{
				//log
                CLog.Log.AddException(DataObjectBase.m_LogType, e);				
				// Clearing drops whatever was appended before the failure, so callers get a
				// zero-length array instead of a truncated record.
				allData.Clear();
            }

			return allData.ToArray();
		}
		
		/// <summary>
		/// Convertit un tableau d'octets en valeur. Les attributs doivent etre fixes. 
		/// </summary>
		/// <param name="_ByteData">Tableau d'octets a convertir</param>
		/// <returns>Index du dernier octet lu</returns>
		public override int FromByte(params byte[] _ByteData)
		{
			// Reads from offset 0 and returns the same end offset as the two-argument overload.
			return this.FromByte(0, _ByteData);
		}

		/// <summary>
		/// Convertit un tableau d'octets en valeur. Les attributs doivent etre fixes. 
		/// </summary>
		/// <param name="_StartCounterSource">Index de la premiere valeur a convertir</param>
		/// <param name="_ByteData">Tableau d'octets a convertir</param>
		/// <returns>Index du dernier octet lu</returns>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{

			// Retrieve the last counter value.
			int counter = _StartCounterSource;


			// Fields are read in exactly the order ToByte wrote them. An index past the end
			// throws, and the catch turns that into a return of the buffer length.
			try
			{
				// Unserialize NumTLSource => DataPrimitif<short> : 2 	+2
				m_NumTLSource.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize NumMachineSource => DataPrimitif<byte> :1
				m_NumMachineSource.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize NumTLDest => DataPrimitif<short> : 2  +2
				m_NumTLDest.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize NumMachineDest => DataPrimitif<byte> :1
				m_NumMachineDest.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize CopyWithClip => DataPrimitif<byte> : 1
				m_CopyWithClip.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize ShortCopy => DataPrimitif<byte> :1
				m_ShortCopy.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize Guardband => DataPrimitif<uint> : 4 + 4
				m_Guardband.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
				counter += 4;

				// Unserialize NumPage => DataPrimitif<short> : 2 + 2
				m_NumPage.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize NumUser => DataPrimitif<short> : 2 + 2
				m_NumUser.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize TLName => DataPrimitif<string> : 50 + 100
                int tLNameSize = CIPRemoteConstants.TimelineNameSize;
                // The width follows the same style rule as ToByte, but the doubling here depends
                // only on bit 0 of m_UnicodeFlag. This method never sets that bit, so the flag
                // must already reflect how the sender encoded the name.
                if (m_CodageStyle == CodageStyle.IPCLIENT)
                {
                    tLNameSize = CIPRemoteConstants.TimelineLongNameSize;
                }
                if (ManageBitmap.isBitRised(0, m_UnicodeFlag))
                {
                    tLNameSize *= 2;
                }
                // Decodes tLNameSize bytes in place starting at counter, as Unicode when the flag
                // bit is set. With IPCLIENT and the bit raised, the name spans 2 ×
                // TimelineLongNameSize bytes.
                m_TLName.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(_ByteData, counter, tLNameSize, ManageBitmap.isBitRised(0, m_UnicodeFlag));
                counter += tLNameSize;

				// Unserialize ClipInTrack_Copied => DataPrimitif<short>: 2 + 2
				m_ClipInTrack_Copied.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize NbClipInTrackToBeCopied => DataPrimitif<short> : 2 + 2
				m_NbClipInTrackToBeCopied.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize Processing_Error => DataPrimitif<short> : 2 + 2
				m_Processing_Error.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;
				
				// Unserialize CopyRequestedByTLine => DataPrimitif<byte> : 1
				m_CopyRequestedByTLine.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize idClipOnAir => char[8] : 8 + 8
				m_IdClipOnAir = new char[8];
				for (int cpt = 0; cpt < 8; cpt++)
				{
					// Each byte widens to a char between U+0000 and U+00FF, which undoes ToByte's
					// low-byte cast for chars in that range.
					m_IdClipOnAir[cpt] = (char)_ByteData[counter];
					counter ++;
				}
				// Unserialize ChannelOnAir => DataPrimitif<byte> : 1
				m_ChannelOnAir.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize m_Ticket => DataPrimitif<uint> : 4 + 4
				m_Ticket.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
				counter += 4;

				// Unserialize idClipCopyingSource => char[8] : 8 + 8
				m_IdClipCopyingSource = new char[8];
				for (int cpt = 0; cpt < 8; cpt++)
				{
					m_IdClipCopyingSource[cpt] = (char)_ByteData[counter];
					counter ++;
				}
				// Unserialize idClipCopyingDest => char[8] : 8 + 8
				m_IdClipCopyingDest = new char[8];
				for (int cpt = 0; cpt < 8; cpt++)
				{
					m_IdClipCopyingDest[cpt] = (char)_ByteData[counter];
					counter ++;
				}

				// Unserialize m_PercentClipCopying => DataPrimitif<ushort> : 2 + 2
				m_PercentClipCopying.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[counter], _ByteData[counter + 1] });
				counter += 2;

				// Unserialize m_Ownership => DataPrimitif<uint> : 4 + 4
				m_Ownership.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
				counter += 4;

				// Unserialize DuplicateRec => DataPrimitif<byte> : 1
				m_DuplicateRec.ForceValue = _ByteData[counter];
				counter ++;

				// Unserialize IRQElem => 4
				m_IRQElem.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
				counter += 4;

				// Unserialize VarId => string
				if (counter + CIPRemoteConstants.TimelineVarIDSize < _ByteData.Length)  // For compatibilty with old version...
				{
					// VarID is read only when strictly more than TimelineVarIDSize bytes remain,
					// that is, when there is room for at least one byte after it. Otherwise
					// m_VarID keeps its prior value, and OriginalPlaylistNum is read from where
					// VarID would have started.
					byte[] varIDByte = new byte[CIPRemoteConstants.TimelineVarIDSize];
					int dest = 0;
					for (int cpt = counter; cpt < counter + CIPRemoteConstants.TimelineVarIDSize; cpt++)
					{
						varIDByte[dest] = _ByteData[cpt];
						dest++;
					}
					// The copied VarID bytes are decoded as Unicode only if bit 0 of m_UnicodeFlag
					// is set, the same bit that governs the name.
					m_VarID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(0, m_UnicodeFlag), varIDByte);
					counter += CIPRemoteConstants.TimelineVarIDSize;
				}

				// Unserialize OriginalPlaylistNum => DataPrimitif<int> : 4 + 4
				m_OriginalPlaylistNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
				counter += 4;
			}
			catch (Exception e)
			{
				//log
				CLog.Log.AddException(DataObjectBase.m_LogType, e);

				// Returning the buffer length marks the whole input as consumed, even though the
				// fields after the failure point were not read.
				counter = _ByteData.Length;
			}
			// This is the offset of the first byte after the last field read, which a caller such
			// as a derived class can use as its own starting point in the same buffer.
			return counter;
		}

	}

}
