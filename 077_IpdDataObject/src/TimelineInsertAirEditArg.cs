/*
 * Carries timeline insertion arguments (two IRQ points, a clip identifier, two short-field values
 * and two single-byte options) that are serialized after the fields of TimelineArgBase. ToByte
 * starts from base.ToByte() and appends its own fields. FromByte first lets base.FromByte consume
 * the base part, then reads its own fields from the offset that call returns, so both methods must
 * keep the same order. Unset fields go out as zero, and exceptions are logged and yield an empty
 * array or the buffer length.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Xml.Serialization;
using static RenlaNix.CConvert;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Class used to set the AirEdit arguments for the timeline
    /// </summary>
    public class TimelineInsertAirEditArg : TimelineArgBase
    {
        [FieldDBName(false, "PointIRQIn", false, false, false, false, true)]
        public DataPrimitif<uint> PointIRQIn
        {
            get { return m_PointIRQIn; }
        }
        [FieldDBName(false, "PointIRQOut", false, false, false, false, true)]
        public DataPrimitif<uint> PointIRQOut
        {
            get { return m_PointIRQOut; }
        }
        [FieldDBName(false, "ClipLouthID", false, false, false, false, false)]
        public DataPrimitif<string> ClipLouthID
        {
            get { return m_ClipLouthID; }
        }
        [FieldDBName(false, "FieldShortIn", false, false, false, false, true)]
        public DataPrimitif<uint> FieldShortIn
        {
            get { return m_FieldShortIn; }
        }
        [FieldDBName(false, "FieldShortOut", false, false, false, false, true)]
        public DataPrimitif<uint> FieldShortOut
        {
            get { return m_FieldShortOut; }
        }
        [FieldDBName(true, "InsertAtSecurityZone", false, false, false, true, true)]
        public DataPrimitif<byte> InsertAtSecurityZone
        {
            get { return m_InsertAtSecurityZone; }
        }
        [FieldDBName(true, "FreezeOnShortIn", false, false, false, true, true)]
        public DataPrimitif<byte> FreezeOnShortIn
        {
            get { return m_FreezeOnShortIn; }
        }



        /// <summary>
        /// All seven fields are allocated here, so the properties never return null, even before
        /// FromByte or any setter runs.
        /// </summary>
        protected DataPrimitif<uint> m_PointIRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_PointIRQOut = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataPrimitif<uint> m_FieldShortIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_FieldShortOut = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_InsertAtSecurityZone = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FreezeOnShortIn = new DataPrimitif<byte>();

        /// <summary>
        /// Constructeur
        /// </summary>
        public TimelineInsertAirEditArg() { }

        /// <summary>
        /// Converti les attributs en tableau d'octets afin d'envoyer des echanges secured tcp.
        /// </summary>
        public override byte[] ToByte()
        {
            // The base class's bytes come first, and this class's fields are appended after them
            // in the order FromByte expects.
            List<byte> allData = new List<byte>(base.ToByte());

            // If anything throws, the whole list, base part included, is cleared and an empty
            // array is returned.
            try
            {

                // Initialize unicode flag
                bool toUnicode = false;

                uint uintValue = 0;

                // Initialise UnicodeFlag
                m_UnicodeFlag = new byte[1];

                // PointIRQIn (uint32) 4 + 4
                if (m_PointIRQIn.WasChanged)
                {
                    uintValue = m_PointIRQIn.Value;
                }
                else
                {
                    uintValue = 0;
                }
                allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
                // PointIRQOut (uint32) 4 + 4
                if (m_PointIRQOut.WasChanged)
                {
                    uintValue = m_PointIRQOut.Value;
                }
                else
                {
                    uintValue = 0;
                }
                allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
                // ClipLouthID (string) 8
                string tLName;
                if (m_ClipLouthID.WasChanged)
                {
                    tLName = m_ClipLouthID.Value;
                }
                else
                {
                    tLName = "";
                }
                // The clip identifier is packed to ClipLouthIdSize bytes. Its toUnicode result is
                // not fed into m_UnicodeFlag, and FromByte always decodes this field as
                // non-Unicode.
                allData.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(tLName, CIPRemoteConstants.ClipLouthIdSize, out toUnicode));
                // FieldShortIn (uint32) 4 + 4
                if (m_FieldShortIn.WasChanged)
                {
                    uintValue = m_FieldShortIn.Value;
                }
                else
                {
                    uintValue = 0;
                }
                allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
                // FieldShortOut (uint32) 4 + 4
                if (m_FieldShortOut.WasChanged)
                {
                    uintValue = m_FieldShortOut.Value;
                }
                else
                {
                    uintValue = 0;
                }
                allData.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(uintValue));
                // InsertAtSecurityZone (byte) 1
                byte value;
                if (m_InsertAtSecurityZone.WasChanged)
                {
                    // The byte options follow the same rule as the integers: 0 unless WasChanged.
                    value = m_InsertAtSecurityZone.Value;
                }
                else
                {
                    value = 0;
                }
                allData.Add(value);

                // FreezeOnShortIn (byte) 1
                if (m_FreezeOnShortIn.WasChanged)
                {
                    value = m_FreezeOnShortIn.Value;
                }
                else
                {
                    value = 0;
                }
                allData.Add(value);
            }
            catch (Exception e)
            {
                //log
                CLog.Log.AddException(DataObjectBase.m_LogType, e);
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
            // Reads from offset 0, so the buffer must start with the base part.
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
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);

            // The base part ends wherever base.FromByte says, so this class's fields start there.
            // Relative to that offset, PointIRQIn is at +0, PointIRQOut at +4 and ClipLouthID at
            // +8, followed by FieldShortIn, FieldShortOut, InsertAtSecurityZone and
            // FreezeOnShortIn.
            int counter = _StartCounterSource;               


            // If the base read failed and returned the buffer length, the first index here is out
            // of range, and the catch returns the length again.
            try
            {
                // Unserialize PointIRQIn => DataPrimitif<uint> : 4 + 4
                m_PointIRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;

                // Unserialize PointIRQOut => DataPrimitif<uint> : 4 + 4
                m_PointIRQOut.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;

                // Unserialize ClipLouthID => DataPrimitif<string> : 8
                m_ClipLouthID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(false, new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3], _ByteData[counter + 4], _ByteData[counter + 5], _ByteData[counter + 6], _ByteData[counter + 7] });
                // Exactly eight bytes are decoded above, but counter advances by ClipLouthIdSize,
                // so that constant must be eight for the following fields to line up.
                counter += CIPRemoteConstants.ClipLouthIdSize;

                // Unserialize FieldShortIn => DataPrimitif<uint> : 4 + 4
                m_FieldShortIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;

                // Unserialize FieldShortOut => DataPrimitif<uint> : 4 + 4
                m_FieldShortOut.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;

                // Unserialize InsertAtSecurityZone => DataPrimitif<byte> : 1
                m_InsertAtSecurityZone.ForceValue = _ByteData[counter];
                counter++;

                // Unserialize FreezeOnShortIn => DataPrimitif<byte> : 1
                m_FreezeOnShortIn.ForceValue = _ByteData[counter];
                counter++;


            }
            catch (Exception e)
            {
                //log
                CLog.Log.AddException(DataObjectBase.m_LogType, e);

                counter = _ByteData.Length;
            }
            // Returns the offset just past FreezeOnShortIn. With a ClipLouthIdSize of eight, this
            // class adds 4+4+8+4+4+1+1 = 26 bytes to the base part.
            return counter;
        }
    }
}
