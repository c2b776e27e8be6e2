/*
 * Holds a recorder's state (counters, capacity, timecodes and user in/out points) and converts it
 * to and from bytes. The base class's field selector bitmap uses positions 0 to 7, one per group.
 * ToByte writes the selected groups from bit 7 down to bit 0. FromByte calls Reset(false), reads
 * the same groups in the same order and returns the index after the last byte read. BorneIn and
 * each user point carry both a TOD and a USR timecode, the user points also carry a 4-byte field
 * count, and InSetByUser/OutSetByUser expose one copy chosen by Tc's primary timecode type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    /// <summary>
    /// Classe contenant les informations relatives à Info Recorders.
    /// </summary>
    public class InfoRecorder : DataObjectBase, IEquatable<InfoRecorder>
    {
        /// <summary>
        /// Static, so every InfoRecorder instance shares one binding dictionary, and a set through
        /// any instance replaces it for all.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Shared by all instances and empty until assigned.
        /// </summary>
        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #region Declaration des champs de l'objet.
        /// <summary>
        /// Structure de la position booléenne de chaque champs.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            /// <summary>
            /// All eight positions, 7 to 0, are used, and ToByte and FromByte handle the groups in
            /// this listed order.
            /// </summary>
            public const int BorneIn = 7;
            public const int Capacity = 6;
            public const int InSetByUser = 5;
            public const int OutSetByUser = 4;
            public const int Field = 3;
            public const int Tc = 2;
            public const int Status = 1;
            public const int VideoFormatTc = 0;
        }
        /// <summary>
        /// counter field
        /// </summary>
        [FieldDBName]
        public DataPrimitif<uint> Field { get { return m_Field; } }
        /// <summary>
        /// Counter written and read as 4 bytes through Converter.UInt32ToByteArray and
        /// ByteArrayToUInt32.
        /// </summary>
        protected DataPrimitif<uint> m_Field = new DataPrimitif<uint>();
        /// <summary>
        /// UserTimeCode
        /// </summary>
        [FieldDBName]
        public DataObject<TimeCodeGlobalInfo> Tc { get { return m_Tc; } }
        /// <summary>
        /// Nested timecode object that serializes itself; its PrimaryTcType also decides which copy
        /// InSetByUser and OutSetByUser return.
        /// </summary>
        protected DataObject<TimeCodeGlobalInfo> m_Tc = new DataObject<TimeCodeGlobalInfo>();
        /// <summary>
        /// //Etat du recorder: Plein, vide, etc
        /// </summary>
        [FieldDBName]
        public DataPrimitif<byte> Status { get { return m_Status; } }
        protected DataPrimitif<byte> m_Status = new DataPrimitif<byte>();
        /// <summary>
        /// //Type du timecode du recorder: LTC, TOD, USR, etc
        /// </summary>
        [FieldDBName]
        public DataPrimitif<byte> VideoFormatTc { get { return m_VideoFormatTc; } }
        protected DataPrimitif<byte> m_VideoFormatTc = new DataPrimitif<byte>();

        [FieldDBName]
        public DataObject<TimeCode> InSetByUser 
        {
            get
            {
                // Only the TOD primary type selects the TOD copy; any other value, not just USR,
                // falls through to the USR copy.
                if (m_Tc.Value.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD)
                {
                    return m_InSetByUserTOD;
                }
                else
                {
                    return m_InSetByUserUSR;
                }
            } 
        }
        [FieldDBName]
        public DataObject<TimeCode> OutSetByUser 
        {
            get
            {
                // Same selection rule as InSetByUser, applied to the out point.
                if (m_Tc.Value.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD)
                {
                    return m_OutSetByUserTOD;
                }
                else
                {
                    return m_OutSetByUserUSR;
                }
            } 
        }
        [FieldDBName]
        public DataObject<TimeCode> OutSetByUserTOD { get { return m_OutSetByUserTOD; } }
        [FieldDBName]
        public DataObject<TimeCode> OutSetByUserUSR { get { return m_OutSetByUserUSR; } }
        [FieldDBName]
        public DataObject<TimeCode> InSetByUserTOD { get { return m_InSetByUserTOD; } }
        [FieldDBName]
        public DataObject<TimeCode> InSetByUserUSR { get { return m_InSetByUserUSR; } }
        [FieldDBName]
        public DataPrimitif<uint> InSetByUserField { get { return m_InSetByUserField; } }
        [FieldDBName]
        public DataPrimitif<uint> OutSetByUserField { get { return m_OutSetByUserField; } }
        /// <summary>
        /// TOD and USR copies of each user point exist side by side, and the
        /// InSetByUser/OutSetByUser bits always serialize both, whichever one the getters above
        /// expose.
        /// </summary>
        protected DataObject<TimeCode> m_InSetByUserTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OutSetByUserTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_InSetByUserUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OutSetByUserUSR = new DataObject<TimeCode>();
        /// <summary>
        /// Field counts for the in and out points; each is written as 4 bytes right after that
        /// point's USR timecode.
        /// </summary>
        protected DataPrimitif<uint> m_InSetByUserField = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_OutSetByUserField = new DataPrimitif<uint>();
        /// <summary>
        /// Capacity
        /// </summary>
        [FieldDBName]
        public DataPrimitif<uint> Capacity { get { return m_Capacity; } }
        protected DataPrimitif<uint> m_Capacity = new DataPrimitif<uint>();
        /// <summary>
        /// BorneIn USR
        /// </summary>		
        [FieldDBName]
        public DataObject<TimeCode> BorneInUSR { get { return m_BorneInUSR; } }
        /// <summary>
        /// The BorneIn bit writes and reads both bounds, TOD first and then USR.
        /// </summary>
        protected DataObject<TimeCode> m_BorneInUSR = new DataObject<TimeCode>();
        /// <summary>
        /// BorneIn TOD
        /// </summary>
        [FieldDBName]
        public DataObject<TimeCode> BorneInTOD { get { return m_BorneInTOD; } }
        protected DataObject<TimeCode> m_BorneInTOD = new DataObject<TimeCode>(); 
        #endregion

        /// <summary>
        /// Constructeur. Une structure de la classe InfoRecorder.
        /// </summary>
        public InfoRecorder()
            : base("InfoRecorder", 0, 0)
        {
        }

        /// <summary>
        /// Transforme ce représentant de la classe dans un tableau de byte.
        /// Attribut toujours le type d'objet concerné en premier octet.
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            List<byte> __bBuffer = new List<byte>();
            try
            {
                // Each raised bit appends its group in this fixed order, and nested timecode
                // objects add whatever their own ToByte returns. With only Capacity and Status
                // raised the result is 4 + 1 = 5 bytes.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.BorneIn, m_FieldSelector)) { __bBuffer.AddRange(m_BorneInTOD.Value.ToByte()); __bBuffer.AddRange(m_BorneInUSR.Value.ToByte()); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Capacity, m_FieldSelector)) { __bBuffer.AddRange(Converter.UInt32ToByteArray(m_Capacity.Value)); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.InSetByUser, m_FieldSelector)) { __bBuffer.AddRange(m_InSetByUserTOD.Value.ToByte()); __bBuffer.AddRange(m_InSetByUserUSR.Value.ToByte()); __bBuffer.AddRange(Converter.UInt32ToByteArray(m_InSetByUserField.Value)); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.OutSetByUser, m_FieldSelector)) { __bBuffer.AddRange(m_OutSetByUserTOD.Value.ToByte()); __bBuffer.AddRange(m_OutSetByUserUSR.Value.ToByte()); __bBuffer.AddRange(Converter.UInt32ToByteArray(m_OutSetByUserField.Value)); }
                // Same 4-byte encoding as Capacity, appended one byte at a time.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Field, m_FieldSelector)) { foreach (byte bByteTmp in Converter.UInt32ToByteArray(m_Field.Value)) { __bBuffer.Add(bByteTmp); } }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Tc, m_FieldSelector)) { __bBuffer.AddRange(m_Tc.Value.ToByte()); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Status, m_FieldSelector)) { __bBuffer.Add(m_Status.Value); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.VideoFormatTc, m_FieldSelector)) { __bBuffer.Add(m_VideoFormatTc.Value); }
            }
            catch (Exception __Exception)
            {
                // The exception is logged and the bytes gathered so far are returned, so the
                // result can be shorter than the selector implies.
                CLog.Log.AddException(m_LogType, __Exception);
            }
            return __bBuffer.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from index 0.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Transforme un tableau de byte en un objet du type courant.
        /// le type d'objet en premier octet est enlevé car cette information est juste utilisée pour savoir comment transformer un tableau de byte en object.
        /// Il n'est d'aucune utilité plus haut.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Nested FromByte calls return the next index, and fixed-size values move it by 4 or
            // 1.
            int __ReadIndexSource = _StartCounterSource;

            try
            {
                // Reset(false) runs before anything is read; groups whose bits are clear are not
                // touched by the reads that follow.
                Reset(false);
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.BorneIn, m_FieldSelector)) { __ReadIndexSource = m_BorneInTOD.Value.FromByte(__ReadIndexSource, _ByteData); __ReadIndexSource = m_BorneInUSR.Value.FromByte(__ReadIndexSource, _ByteData); }
                // Four bytes are copied in stream order into a new array for ByteArrayToUInt32,
                // the inverse of the UInt32ToByteArray call in ToByte. Starting at index 10 this
                // reads bytes 10 to 13 and leaves the index at 14.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Capacity, m_FieldSelector)) { m_Capacity.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[__ReadIndexSource], _ByteData[__ReadIndexSource + 1], _ByteData[__ReadIndexSource + 2], _ByteData[__ReadIndexSource + 3] }); __ReadIndexSource += 4; }
                // Mirrors ToByte: TOD point, then USR point, then the 4-byte field count.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.InSetByUser, m_FieldSelector)) { __ReadIndexSource = m_InSetByUserTOD.Value.FromByte(__ReadIndexSource, _ByteData); __ReadIndexSource = m_InSetByUserUSR.Value.FromByte(__ReadIndexSource, _ByteData); m_InSetByUserField.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[__ReadIndexSource], _ByteData[__ReadIndexSource + 1], _ByteData[__ReadIndexSource + 2], _ByteData[__ReadIndexSource + 3] }); __ReadIndexSource += 4; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.OutSetByUser, m_FieldSelector)) { __ReadIndexSource = m_OutSetByUserTOD.Value.FromByte(__ReadIndexSource, _ByteData); __ReadIndexSource = m_OutSetByUserUSR.Value.FromByte(__ReadIndexSource, _ByteData); m_OutSetByUserField.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[__ReadIndexSource], _ByteData[__ReadIndexSource + 1], _ByteData[__ReadIndexSource + 2], _ByteData[__ReadIndexSource + 3] }); __ReadIndexSource += 4; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Field, m_FieldSelector)) { m_Field.ForceValue = (Converter.ByteArrayToUInt32(new byte[] { _ByteData[__ReadIndexSource], _ByteData[__ReadIndexSource + 1], _ByteData[__ReadIndexSource + 2], _ByteData[__ReadIndexSource + 3] })); __ReadIndexSource += 4; }
                // The nested Tc decoder decides how many bytes it consumes.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Tc, m_FieldSelector)) { __ReadIndexSource = m_Tc.Value.FromByte(__ReadIndexSource, _ByteData); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Status, m_FieldSelector)) { m_Status.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.VideoFormatTc, m_FieldSelector)) { m_VideoFormatTc.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
                // On failure, for example a buffer too short for the selected groups, the index
                // jumps to the buffer end so callers read no further; groups decoded before the
                // failure keep their values.
                __ReadIndexSource = _ByteData.Length;
            }
            return __ReadIndexSource;
        }

        /// <summary>
        /// Implements IEquatable by forwarding to the base class Equals, so the equality rules live
        /// there.
        /// </summary>
        public bool Equals(InfoRecorder other)
        {
            return base.Equals(other);
        }
    }
}
