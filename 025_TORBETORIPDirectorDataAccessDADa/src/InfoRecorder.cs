/*
 * Encodes and decodes one recorder's status record as a byte stream. A field selector inherited
 * from the base class decides which parts the stream holds. Each selector bit, named in
 * FIELD_SELECTOR_POS_V1, switches one group of values on or off. ToByte appends the selected
 * groups and FromByte reads them back in the same fixed order, from bit 7 down to bit 0, so the
 * two methods must stay in step. The In and Out points are stored twice, as time-of-day (TOD) and
 * user (USR) time codes, and the primary type held in Tc decides which copy InSetByUser and
 * OutSetByUser return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBName("NO_TABLE")]
    class InfoRecorder : DataObjectBase<IDAInfoRecorder, InfoRecorder>, IDAInfoRecorder
    {
        #region Field(s)

#region SELECTOR_POS

        /// <summary>
        /// Bit positions in the field selector. A group is serialized only when its bit is set, and
        /// the byte order follows these positions from highest (BorneIn) to lowest (VideoFormatTc),
        /// not the order in which the fields are declared below.
        /// </summary>
        internal class FIELD_SELECTOR_POS_V1
        {
            public const int BorneIn = 7;
            public const int Capacity = 6;
            /// <summary>
            /// InSetByUser and OutSetByUser each cover three values on the wire: the TOD time code,
            /// the USR time code and a uint field number.
            /// </summary>
            public const int InSetByUser = 5;
            public const int OutSetByUser = 4;
            public const int Field = 3;
            public const int Tc = 2;
            public const int Status = 1;
            public const int VideoFormatTc = 0;
        }
#endregion


	/// <summary>
	/// The binding tables and the table name are static, so every InfoRecorder instance reads and
	/// overwrites the same dictionaries and name through these overrides.
	/// </summary>
	internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
	private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

	public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
	private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        private static string s_TableName = string.Empty;
        
        /// <summary>
        /// Every wrapper is created when the object is built, so the serializers never need to
        /// create one before using .Value.
        /// </summary>
        protected DataPrimitif<uint> m_Field = new DataPrimitif<uint>();
        protected DataObject<TimeCodeGlobalInfo> m_Tc = new DataObject<TimeCodeGlobalInfo>();
        protected DataPrimitif<byte> m_Status = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFormatTc = new DataPrimitif<byte>();
        /// <summary>
        /// Each In/Out/BorneIn point has a TOD and a USR copy. Whenever the point's selector bit is
        /// set, both copies are serialized, whichever one the Tc type makes current.
        /// </summary>
        protected DataObject<TimeCode> m_InSetByUserTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OutSetByUserTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_InSetByUserUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OutSetByUserUSR = new DataObject<TimeCode>();
        protected DataPrimitif<uint> m_InSetByUserField = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_OutSetByUserField = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_Capacity = new DataPrimitif<uint >();
        protected DataObject<TimeCode> m_BorneInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_BorneInTOD = new DataObject<TimeCode>();

        #endregion 

        #region Properties(s)

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> Field { get { return m_Field; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCodeGlobalInfo> Tc { get { return m_Tc; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Status { get { return m_Status; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VideoFormatTc { get { return m_VideoFormatTc; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> Capacity { get { return m_Capacity; } }
        /// <summary>
        /// Returns the time-of-day copy when Tc's primary type is TC_PRIMARY_TIME_OF_DAY and the
        /// user copy for any other type. It reads m_Tc.Value, so Tc must hold a value before this
        /// getter is called.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> InSetByUser {
            get
            {
                if (m_Tc.Value.PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TIME_OF_DAY)
                {
                    return m_InSetByUserTOD;
                }
                else
                {
                    return m_InSetByUserUSR;
                }
            }
        }
        /// <summary>
        /// Makes the same TOD/USR choice as InSetByUser, applied to the Out point.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> OutSetByUser {
            get
            {
                if (m_Tc.Value.PrimaryTcType == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TIME_OF_DAY)
                {
                    return m_OutSetByUserTOD;
                }
                else
                {
                    return m_OutSetByUserUSR;
                }
            }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> OutSetByUserTOD { get { return m_OutSetByUserTOD; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> OutSetByUserUSR { get { return m_OutSetByUserUSR; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> InSetByUserTOD { get { return m_InSetByUserTOD; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> InSetByUserUSR { get { return m_InSetByUserUSR; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> InSetByUserField { get { return m_InSetByUserField; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> OutSetByUserField { get { return m_OutSetByUserField; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> BorneInUSR { get { return m_BorneInUSR; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> BorneInTOD { get { return m_BorneInTOD; } }

        #endregion

        #region METHODS

        public InfoRecorder() : base("InfoRecorder", 0, 0) { }

        /// <summary>
        /// Builds the payload by testing each selector bit from 7 down to 0 and appending that
        /// group's bytes; unselected groups add nothing, so a selector with no bits set yields an
        /// empty array. Example: with only bits 6 and 1 set, the output is Capacity's bytes
        /// followed by the single Status byte. If any step throws, the exception is logged and the
        /// bytes gathered so far are returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lRetval = new List<byte>();
            try
            {
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.BorneIn))
                {
                    // TOD is written before USR, and FromByte reads the two copies back in this
                    // order.
                    lRetval.AddRange(m_BorneInTOD.Value.ToByte());
                    lRetval.AddRange(m_BorneInUSR.Value.ToByte());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Capacity))
                {
                    lRetval.AddRange(m_Capacity.Value.IPD_ToByteArray());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.InSetByUser))
                {
                    lRetval.AddRange(m_InSetByUserTOD.Value.ToByte());
                    lRetval.AddRange(m_InSetByUserUSR.Value.ToByte());
                    // The field number comes after the two time codes inside the same group.
                    lRetval.AddRange(m_InSetByUserField.Value.IPD_ToByteArray());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.OutSetByUser))
                {
                    lRetval.AddRange(m_OutSetByUserTOD.Value.ToByte());
                    lRetval.AddRange(m_OutSetByUserUSR.Value.ToByte());
                    lRetval.AddRange(m_OutSetByUserField.Value.IPD_ToByteArray());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Field))
                {
                    lRetval.AddRange(m_Field.Value.IPD_ToByteArray());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Tc))
                {
                    lRetval.AddRange(m_Tc.Value.ToByte());
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Status))
                {
                    // Status and VideoFormatTc go out as single raw bytes, with no conversion.
                    lRetval.Add(m_Status.Value);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.VideoFormatTc))
                {
                    lRetval.Add(m_VideoFormatTc.Value);
                }
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
            }
            return lRetval.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the selected groups starting at _StartCounterSource and returns the index just
        /// past the last byte consumed, which lets a container chain several records through one
        /// buffer. Example: starting at 10 with bits 6 and 1 set, Capacity comes from bytes 10 to
        /// 13, Status from byte 14, and 15 is returned. The selector must be set before the call,
        /// because it alone decides which bytes are expected.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int lRetval = _StartCounterSource;
            try
            {
                // Reset(false) runs before any value is read, so decoding starts from the state
                // Reset leaves and not from the values of an earlier decode.
                this.Reset(false);

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.BorneIn))
                {
                    // Each time-code FromByte returns the next index, and that index feeds the
                    // following read.
                    lRetval = m_BorneInTOD.Value.FromByte(lRetval, _ByteData); 
                    lRetval = m_BorneInUSR.Value.FromByte(lRetval, _ByteData); 
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Capacity))
                {
                    // The four bytes at lRetval go to IPD_FromByteArray and the index then
                    // advances by sizeof(uint), which is 4. A buffer shorter than that throws
                    // IndexOutOfRangeException, which the catch below handles.
                    m_Capacity.ForceValue = m_Capacity.ForceValue.IPD_FromByteArray(_ByteData[lRetval], _ByteData[lRetval + 1], _ByteData[lRetval + 2], _ByteData[lRetval + 3]);
                    lRetval += sizeof(uint);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.InSetByUser))
                {
                    lRetval = m_InSetByUserTOD.Value.FromByte(lRetval, _ByteData); 
                    lRetval = m_InSetByUserUSR.Value.FromByte(lRetval, _ByteData); 
                    m_InSetByUserField.ForceValue = m_InSetByUserField.ForceValue.IPD_FromByteArray(_ByteData[lRetval], _ByteData[lRetval + 1], _ByteData[lRetval + 2], _ByteData[lRetval + 3]);
                    lRetval += sizeof(uint);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.OutSetByUser))
                {
                    lRetval = m_OutSetByUserTOD.Value.FromByte(lRetval, _ByteData); 
                    lRetval = m_OutSetByUserUSR.Value.FromByte(lRetval, _ByteData); 
                    m_OutSetByUserField.ForceValue = m_OutSetByUserField.ForceValue.IPD_FromByteArray(_ByteData[lRetval], _ByteData[lRetval + 1], _ByteData[lRetval + 2], _ByteData[lRetval + 3]);
                    lRetval += sizeof(uint);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Field))
                {
                    m_Field.ForceValue = m_Field.ForceValue.IPD_FromByteArray(_ByteData[lRetval], _ByteData[lRetval + 1], _ByteData[lRetval + 2], _ByteData[lRetval + 3]);
                    lRetval += sizeof(uint);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Tc))
                {
                    lRetval = m_Tc.Value.FromByte(lRetval, _ByteData);
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.Status))
                {
                    m_Status.ForceValue = _ByteData[lRetval];
                    lRetval++;
                }

                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.VideoFormatTc))
                {
                    m_VideoFormatTc.ForceValue = _ByteData[lRetval];
                    lRetval++;
                }
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
                // After a failure the index jumps to the buffer length, so a caller that continues
                // from the returned index finds nothing left to read.
                lRetval = _ByteData.Length;
            }
            return lRetval;
        }
        #endregion
    }
}
