/*
 * Converts one machine's network description to and from a fixed binary record. ToByte packs a
 * leading flag byte, the multicam number in tenths, two notification bitmaps, a 21-byte name,
 * three single-byte counters and one packed flags byte, 36 bytes in all. FromByte walks the same
 * layout from a start offset and uses bit 7 of the leading byte to choose how the name is decoded.
 * Then, only if bytes remain, it reads two address/port pairs, a login and a password, which
 * ToByte does not write. Both methods share m_UnicodeFlag: ToByte updates it from the name and
 * FromByte reloads it from the first byte.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Each property hands out a protected wrapper field created with the instance, so callers read
    /// and change values through that wrapper rather than replacing it. Only the six network fields
    /// carry a true FieldDBName flag with a name; the rest are marked false.
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    internal class NetInfoMachine : DataObjectBase<IDANetInfoMachine, NetInfoMachine>, IDANetInfoMachine
    {
        #region Membres

        #region IDADataObjectBase<IDANetInfoMachine> membres

        #region Records

        /// <summary>
        /// Bit positions inside the leading flag byte. The name uses bit 7, so setting it ORs in
        /// 0x80 and clearing it ANDs with 0x7F. FromByte tests this same bit for the name, the
        /// login and the password.
        /// </summary>
        [Serializable()]
        internal class UNICODE_FLAGS_POS_V1
        {
            public const Int32 name = 7;
        }

        #endregion
        #endregion

        #region IDANetInfoMachine membres

        /// <summary>
        /// Held at full value but carried in the record in tenths, so only multiples of 10 survive
        /// a round trip through ToByte and FromByte.
        /// </summary>
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Int32> NumMulticam
        {
            get { return m_NumMulticam; }
        }
        protected DataPrimitif<Int32> m_NumMulticam = new DataPrimitif<Int32>();
        /// <summary>
        /// Both bitmaps are copied to and from the record as four bytes each, clip first, then cue.
        /// </summary>
        [FieldDBNameAttribute(false)]
        public DataPrimitif<UInt32> BitmapMachToNotifyClip
        {
            get { return m_BitmapMachToNotifyClip; }
        }
        protected DataPrimitif<UInt32> m_BitmapMachToNotifyClip = new DataPrimitif<uint>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<UInt32> BitmapMachToNotifyCue
        {
            get { return m_BitmapMachToNotifyCue; }
        }
        protected DataPrimitif<UInt32> m_BitmapMachToNotifyCue = new DataPrimitif<uint>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> NumSDTI
        {
            get { return m_NumSDTI; }
        }
        protected DataPrimitif<Byte> m_NumSDTI = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> NumUserXFile
        {
            get { return m_NumUserXFile; }
        }
        protected DataPrimitif<Byte> m_NumUserXFile = new DataPrimitif<Byte>();
        /// <summary>
        /// TypeMachine, TypeSDTI, EditClipByNetwork and EtatMachine share one packed byte in the
        /// record, so each must fit its bit width of 2, 2, 1 and 3 bits.
        /// </summary>
        [FieldDBNameAttribute(false)]
        public DataEnum<CIPRemoteConstants.TypeMachine, Byte> TypeMachine
        {
            get { return m_TypeMachine; }
        }
        protected DataEnum<CIPRemoteConstants.TypeMachine, Byte> m_TypeMachine = new DataEnum<CIPRemoteConstants.TypeMachine, Byte>();
        [FieldDBNameAttribute(false)]
        public DataEnum<CIPRemoteConstants.TypeSDTI, Byte> TypeSDTI
        {
            get { return m_TypeSDTI; }
        }
        protected DataEnum<CIPRemoteConstants.TypeSDTI, Byte> m_TypeSDTI = new DataEnum<CIPRemoteConstants.TypeSDTI, Byte>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> EditClipByNetwork
        {
            get { return m_EditClipByNetwork; }
        }
        protected DataPrimitif<Byte> m_EditClipByNetwork = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> EtatMachine
        {
            get { return m_EtatMachine; }
        }
        protected DataPrimitif<Byte> m_EtatMachine = new DataPrimitif<Byte>();
        /// <summary>
        /// These six network fields are filled only by FromByte, from the optional tail after the
        /// flags byte; ToByte does not write them.
        /// </summary>
        [FieldDBNameAttribute(true, "IpAddress")]
        public DataPrimitif<string> IpAddress
        {
            get { return m_IpAddress; }
        }
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();
        [FieldDBNameAttribute(true, "IpAddress2")]
        public DataPrimitif<string> IpAddress2
        {
            get { return m_IpAddress2; }
        }
        protected DataPrimitif<string> m_IpAddress2 = new DataPrimitif<string>();
        [FieldDBNameAttribute(true, "Port")]
        public DataPrimitif<Int32> Port
        {
            get { return m_Port; }
        }
        protected DataPrimitif<Int32> m_Port = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(true, "Port2")]
        public DataPrimitif<Int32> Port2
        {
            get { return m_Port2; }
        }
        protected DataPrimitif<Int32> m_Port2 = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(true, "User")]
        public DataPrimitif<string> User
        {
            get { return m_User; }
        }
        protected DataPrimitif<string> m_User = new DataPrimitif<string>();
        [FieldDBNameAttribute(true, "Pass")]
        public DataPrimitif<string> Pass
        {
            get { return m_Pass; }
        }
        protected DataPrimitif<string> m_Pass = new DataPrimitif<string>();
        #endregion

        #endregion

        #region Links

        #region IDADataObjectBase<IDANetInfoMachine> membres

        /// <summary>
        /// These three statics belong to NetInfoMachine alone, so every instance shares them, and a
        /// set through any instance changes them for all. The two maps start null and the table
        /// name starts empty until something assigns them.
        /// </summary>
        static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        static string s_TableName = String.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #endregion

        #endregion

        #region Constructeurs

        public NetInfoMachine()
            : base("NetInfoMachine", 0, 1)
        {
        }

        #endregion

        #region Methodes

        #region IDADataObjectBase<IDANetInfoMachine> membres

        /// <summary>
        /// Builds the 36-byte record in field order. If any step throws, the exception is logged
        /// and the bytes added so far are returned, so a caller can get a shorter array with no
        /// exception.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lRetour = new List<byte>();
            try
            {
                #region UnicodeFlag

                // Written now with the current flag value and overwritten once the name's encoding
                // is known. It must therefore stay the first byte, because the name step writes to
                // index 0.
                lRetour.Add(m_UnicodeFlag[0]);

                #endregion

                #region NumMulticam

                // Sent as a two-byte Int16 of tenths, and integer division drops the remainder:
                // 125 becomes 12, which FromByte restores as 120. A value whose tenth falls
                // outside Int16 range, such as 400000 giving 40000, makes Convert.ToInt16 throw
                // and ends the record here.
                lRetour.AddRange(Convert.ToInt16(m_NumMulticam.Value / 10).IPD_ToByteArray());

                #endregion

                #region BitmapMachToNotifyClip

                lRetour.AddRange(m_BitmapMachToNotifyClip.Value.IPD_ToByteArray());

                #endregion

                #region BitmapMachToNotifyCue

                lRetour.AddRange(m_BitmapMachToNotifyCue.Value.IPD_ToByteArray());

                #endregion

                #region Name

                bool lIsUnicode;
                // Name is padded or cut to exactly 21 bytes. The out flag is copied into
                // m_UnicodeFlag and into the byte already written at the front, which is what the
                // reader uses.
                lRetour.AddRange(m_Name.Value.IPD_ToByteArray(21, out lIsUnicode));
                // Only bit 7 of m_UnicodeFlag[0] is changed, to match the encoding just used for
                // the name; the other bits keep their values.
                if (lIsUnicode)
                    m_UnicodeFlag[0] |= (byte)(1 << UNICODE_FLAGS_POS_V1.name);
                else
                    m_UnicodeFlag[0] &= (byte)(~(1 << UNICODE_FLAGS_POS_V1.name) & 0xFF);
                lRetour[0] = m_UnicodeFlag[0];

                #endregion

                #region NumSDTI

                // The three single bytes after the name sit at offsets 32, 33 and 34 of the
                // record.
                lRetour.Add(m_NumSDTI.Value);

                #endregion

                #region NumUser

                lRetour.Add(m_NumUser.Value);

                #endregion

                #region NumUserXFile

                lRetour.Add(m_NumUserXFile.Value);

                #endregion

                #region flags

                // Packs four fields into byte 35: TypeMachine in bits 7-6, TypeSDTI in bits 5-4,
                // EditClipByNetwork in bit 3 and EtatMachine in bits 2-0. The parts are simply
                // added, so each must stay within its bits. A value too large spills into the next
                // field, and a sum above 255 makes Convert.ToByte throw. Example: 2, 1, 1, 5 gives
                // 128 + 16 + 8 + 5 = 157.
                lRetour.Add(Convert.ToByte((Convert.ToByte(m_TypeMachine.Value) << 6) /*0b11000000*/ +
                                           (Convert.ToByte(m_TypeSDTI.Value) << 4) /*0b00110000*/ +
                                           (Convert.ToByte(m_EditClipByNetwork.Value) << 3) /*0b00001000*/ +
                                           Convert.ToByte(m_EtatMachine.Value) /*0b00000111*/
                                           ));

                #endregion
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lRetour.ToArray();
        }
        /// <summary>
        /// Decodes from the start of the array and returns the index just past the last byte read.
        /// </summary>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset just past the record, so a caller can decode the next object from the
        /// same buffer. Fields decoded before a failure keep their new values. On any exception,
        /// such as reading past the end of a short buffer, the error is logged and the array length
        /// is returned instead.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 lCounterSource = _StartCounterSource;
            try
            {
                #region UnicodeFlag

                // Loaded first because the name, login and password decoders below all test bit 7
                // of this byte.
                m_UnicodeFlag[0] = _ByteData[lCounterSource++];

                #endregion

                #region NumMulticam

                // Two bytes of tenths multiplied back by 10, so a stored 12 yields 120.
                m_NumMulticam.ForceValue = ((Int16)0).IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1]) * 10;
                lCounterSource += 2;

                #endregion

                #region BitmapMachToNotifyClip

                m_BitmapMachToNotifyClip.ForceValue = m_BitmapMachToNotifyClip.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                lCounterSource += 4;

                #endregion

                #region BitmapMachToNotifyCue

                m_BitmapMachToNotifyCue.ForceValue = m_BitmapMachToNotifyCue.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                lCounterSource += 4;

                #endregion

                #region Name

                // Always consumes 21 bytes, whatever the encoding bit says, to match the fixed
                // width ToByte writes.
                m_Name.ForceValue = m_Name.ForceValue.IPD_FromByteArray(m_UnicodeFlag.IPD_IsBitRised(UNICODE_FLAGS_POS_V1.name),
                                                             _ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3],
                                                             _ByteData[lCounterSource + 4], _ByteData[lCounterSource + 5], _ByteData[lCounterSource + 6], _ByteData[lCounterSource + 7],
                                                             _ByteData[lCounterSource + 8], _ByteData[lCounterSource + 9], _ByteData[lCounterSource + 10], _ByteData[lCounterSource + 11],
                                                             _ByteData[lCounterSource + 12], _ByteData[lCounterSource + 13], _ByteData[lCounterSource + 14], _ByteData[lCounterSource + 15],
                                                             _ByteData[lCounterSource + 16], _ByteData[lCounterSource + 17], _ByteData[lCounterSource + 18], _ByteData[lCounterSource + 19],
                                                             _ByteData[lCounterSource + 20]);
                lCounterSource += 21;

                #endregion

                #region NumSDTI

                m_NumSDTI.ForceValue = _ByteData[lCounterSource];
                lCounterSource++;

                #endregion

                #region NumUser

                m_NumUser.ForceValue = _ByteData[lCounterSource];
                lCounterSource++;

                #endregion

                #region NumUserXFile

                m_NumUserXFile.ForceValue = _ByteData[lCounterSource];
                lCounterSource++;

                #endregion

                #region flags

                // Unpacks byte 35 with the same layout ToByte uses. For example, 157 (binary
                // 10011101) gives TypeMachine 2, TypeSDTI 1, EditClipByNetwork 1 and EtatMachine
                // 5.
                byte lTmpByte = _ByteData[lCounterSource];
                lCounterSource++;

                // The two-bit TypeMachine field can hold 0 to 3. A decoded 3 is mapped to
                // IPR_TORBETOR instead of being cast directly, so 3 never reaches m_TypeMachine
                // through this path.
                if ((((byte)((lTmpByte & 192 /*0b11000000*/) >> 6)) == 3)) //bug IPDAQM restore le TypeMachine = 3 !!!
                    m_TypeMachine.ForceValue = CIPRemoteConstants.TypeMachine.IPR_TORBETOR;
                else
                    m_TypeMachine.ForceValue = (CIPRemoteConstants.TypeMachine)((byte)((lTmpByte & 192 /*0b11000000*/) >> 6));

                m_TypeSDTI.ForceValue = (CIPRemoteConstants.TypeSDTI)((byte)((lTmpByte & 48 /*0b00110000*/) >> 4));
                m_EditClipByNetwork.ForceValue = (byte)((lTmpByte & 8 /*0b00001000*/) >> 3);
                m_EtatMachine.ForceValue = (byte)(lTmpByte & 7 /*0b00000111*/);

                // Reused for both addresses; all four elements are overwritten before each use.
                Byte[] lIP = new Byte[4] {0, 0, 0, 0};

                // The network tail is optional: a 36-byte record ends here and leaves the six
                // network fields untouched. When the tail is present it must hold all 36 further
                // bytes: 4 + 4 for the first address and port, 4 + 4 for the second pair, 12 for
                // the login and 8 for the password. A partial tail reads past the end and lands in
                // the catch.
                if (lCounterSource < _ByteData.Length)
                {
                    #region EthernetAddress

                    lIP[0] = _ByteData[lCounterSource];
                    lIP[1] = _ByteData[lCounterSource + 1];
                    lIP[2] = _ByteData[lCounterSource + 2];
                    lIP[3] = _ByteData[lCounterSource + 3];
                    lCounterSource += 4;

                    m_IpAddress.ForceValue = lIP[0].ToString() + "." + lIP[1] + "." + lIP[2] + "." + lIP[3];
                    if (String.IsNullOrEmpty(m_IpAddress.Value.Trim()) ||
                        m_IpAddress.Value.Trim() == "0.0.0.0")
                        m_IpAddress.ForceValue = null;
                    // The four-byte port follows its address directly.
                    m_Port.ForceValue = m_Port.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;

                    #endregion

                    #region EthernetAddress2

                    // Same layout as the first address, followed by its own four-byte port.
                    lIP[0] = _ByteData[lCounterSource];
                    lIP[1] = _ByteData[lCounterSource + 1];
                    lIP[2] = _ByteData[lCounterSource + 2];
                    lIP[3] = _ByteData[lCounterSource + 3];
                    lCounterSource += 4;

                    m_IpAddress2.ForceValue = lIP[0].ToString() + "." + lIP[1] + "." + lIP[2] + "." + lIP[3];
                    if (String.IsNullOrEmpty(m_IpAddress2.Value.Trim()) ||
                        m_IpAddress2.Value.Trim() == "0.0.0.0")
                        m_IpAddress2.ForceValue = null;
                    m_Port2.ForceValue = m_Port2.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;

                    #endregion

                    #region EthernetUSER

                    // The login is a fixed 12 bytes, decoded with the name's encoding bit, since
                    // the flag byte defines no separate bit for it.
                    Byte[] lUserLogin = { _ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3],
                                          _ByteData[lCounterSource + 4], _ByteData[lCounterSource + 5], _ByteData[lCounterSource + 6], _ByteData[lCounterSource + 7],
                                          _ByteData[lCounterSource + 8], _ByteData[lCounterSource + 9], _ByteData[lCounterSource + 10], _ByteData[lCounterSource + 11] };
                    lCounterSource += 12;

                    m_User.ForceValue = m_User.ForceValue.IPD_FromByteArray(m_UnicodeFlag.IPD_IsBitRised(UNICODE_FLAGS_POS_V1.name),
                            lUserLogin[0], lUserLogin[1], lUserLogin[2], lUserLogin[3],
                            lUserLogin[4], lUserLogin[5], lUserLogin[6], lUserLogin[7],
                            lUserLogin[8], lUserLogin[9], lUserLogin[10], lUserLogin[11]
                        );

                    #endregion

                    #region EthernetPassword

                    // The password is a fixed 8 bytes, decoded with the same bit. These are the
                    // last bytes of the extended 72-byte record.
                    Byte[] lUserPassword = { _ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3],
                                          _ByteData[lCounterSource + 4], _ByteData[lCounterSource + 5], _ByteData[lCounterSource + 6], _ByteData[lCounterSource + 7] };
                    lCounterSource += 8;

                    m_Pass.ForceValue = m_Pass.ForceValue.IPD_FromByteArray(m_UnicodeFlag.IPD_IsBitRised(UNICODE_FLAGS_POS_V1.name),
                            lUserPassword[0], lUserPassword[1], lUserPassword[2], lUserPassword[3],
                            lUserPassword[4], lUserPassword[5], lUserPassword[6], lUserPassword[7]
                        );

                    #endregion
                }

                #endregion
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Jumping to the end tells a caller that is walking a buffer that nothing more can
                // be decoded from it.
                lCounterSource = _ByteData.Length;
            }
            return lCounterSource;
        }
        #endregion

        #endregion         
    }
}
