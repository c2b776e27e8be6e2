/*
 * Holds one program status record as wrapped byte and UInt32 values plus two TimeCode values, and
 * converts it to and from a flat byte sequence. ToByte appends the fields in a fixed order.
 * FromByte reads them back in the same order from a given offset and returns the offset just past
 * the record, so a caller can read several records from one buffer. The two methods must therefore
 * be changed together. The property bindings and table name live in static fields, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [System.Serializable]
    [TableDBName("NO_TABLE")]
    internal class InfoPgm : DataObjectBase<IDAInfoPgm, InfoPgm>, IDAInfoPgm
    {
        #region Datas

        #region IDataObjectBase

        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so setting it through any instance
        /// changes the binding every InfoPgm sees. DBPropertiesBinding and TableName below behave
        /// the same way.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        } 

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion


        /// <summary>
        /// Each data field is created by its initializer, so FromByte can write into .Value on a
        /// new instance without allocating first. The public setters can still replace a wrapper
        /// with another object.
        /// </summary>
        protected DataPrimitif<byte> m_NumPgm = new DataPrimitif<byte>();

        public DataPrimitif<byte> NumPgm
        {
            get { return m_NumPgm; }
            set { m_NumPgm = value; }
        }

        protected DataPrimitif<byte> m_NumTL = new DataPrimitif<byte>();

        public DataPrimitif<byte> NumTL
        {
            get { return m_NumTL; }
            set { m_NumTL = value; }
        }

        protected DataPrimitif<UInt32> m_NowLine = new DataPrimitif<UInt32>();

        public DataPrimitif<UInt32> NowLine
        {
            get { return m_NowLine; }
            set { m_NowLine = value; }
        }

        protected DataPrimitif<UInt32> m_EffectiveDuration = new DataPrimitif<UInt32>();

        public DataPrimitif<UInt32> EffectiveDuration
        {
            get { return m_EffectiveDuration; }
            set { m_EffectiveDuration = value; }
        }

        protected DataPrimitif<UInt32> m_IRQOut = new DataPrimitif<UInt32>();

        public DataPrimitif<UInt32> IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        protected DataObject<TimeCode> m_TCOutTod = new DataObject<TimeCode>();

        public DataObject<TimeCode> TCOutTod
        {
            get { return m_TCOutTod; }
            set { m_TCOutTod = value; }
        }

        protected DataObject<TimeCode> m_TCOutUsr = new DataObject<TimeCode>();

        public DataObject<TimeCode> TCOutUsr
        {
            get { return m_TCOutUsr; }
            set { m_TCOutUsr = value; }
        }

        protected DataPrimitif<byte> m_TcPrimary = new DataPrimitif<byte>();

        public DataPrimitif<byte> TcPrimary
        {
            get { return m_TcPrimary; }
            set { m_TcPrimary = value; }
        }

        protected DataPrimitif<UInt32> m_DeltaAnalogLtcNowLine = new DataPrimitif<UInt32>();

        public DataPrimitif<UInt32> DeltaAnalogLtcNowLine
        {
            get { return m_DeltaAnalogLtcNowLine; }
            set { m_DeltaAnalogLtcNowLine = value; }
        }

        /// <summary>
        /// These are private and static, so the overriding properties above are the only writers
        /// shown. They stay null and empty until one of those setters is called.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion


        public InfoPgm()
            : base("InfoPgm", 0, 0)
        {
        }

        #region ToByte() / fromByte(byte[])

        /// <summary>
        /// Appends field bytes in the exact order FromByte reads them: NumPgm, NumTL, NowLine,
        /// EffectiveDuration, IRQOut, TCOutTod, TCOutUsr, TcPrimary, DeltaAnalogLtcNowLine.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> _return = new List<byte>();
            try
            {
                // NumPgm
                _return.Add(m_NumPgm);

                // NumTL
                _return.Add(m_NumTL);

                // NowLine
                _return.AddRange(m_NowLine.Value.IPD_ToByteArray());

                // EffectiveDuration
                _return.AddRange(m_EffectiveDuration.Value.IPD_ToByteArray());

                // IRQOut
                _return.AddRange(m_IRQOut.Value.IPD_ToByteArray());

                // TCOutTod
                if (m_TCOutTod != null)
                    _return.AddRange(m_TCOutTod.Value.ToByte());
                else
                    _return.AddRange(TimeCode.Empty.ToByte());

                // TCOutUsr
                if (m_TCOutUsr != null)
                    _return.AddRange(m_TCOutUsr.Value.ToByte());
                else
                    _return.AddRange(TimeCode.Empty.ToByte());

                // TcPrimary
                _return.Add(m_TcPrimary);

                // DeltaAnalogLtcNowLine
                _return.AddRange(m_DeltaAnalogLtcNowLine.Value.IPD_ToByteArray());
            }
            catch (Exception _e)
            {
                // The exception is logged and not rethrown. The bytes gathered before the failing
                // field are still returned, so the array can be shorter than a full record.
                InfraStaticPublic.Instance.Log.AddException(m_LogType,_e);
            }

            return _return.ToArray();
        }
        #region Members-Methods
        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from index 0 and returns the index just past the record, which is 35 for a
            // complete record.
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Consumes 1+1+4+4+4+8+8+1+4 = 35 bytes starting at _StartCounterSource and returns the
        /// index just past them. For example, a start of 10 returns 45, which a caller can pass as
        /// the next start. Each field is decoded from its own slice, and the counter then advances
        /// by that field's fixed width.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _Counter = _StartCounterSource;
            try
            {
                // NumPgm
                m_NumPgm.Value = _ByteData[_Counter];
                _Counter++;

                // NumTL
                m_NumTL.Value = _ByteData[_Counter];
                _Counter++;

                // NowLine
                m_NowLine.Value = m_NowLine.Value.IPD_FromByteArray(
                                        _ByteData[_Counter],
                                        _ByteData[_Counter + 1],
                                        _ByteData[_Counter + 2],
                                        _ByteData[_Counter + 3]);
                _Counter += 4;

                // EffectiveDuration
                m_EffectiveDuration.Value = m_EffectiveDuration.Value.IPD_FromByteArray(
                                                _ByteData[_Counter],
                                                _ByteData[_Counter + 1],
                                                _ByteData[_Counter + 2],
                                                _ByteData[_Counter + 3]);
                _Counter += 4;

                // IRQOut
                m_IRQOut.Value = m_IRQOut.Value.IPD_FromByteArray(
                                    _ByteData[_Counter],
                                    _ByteData[_Counter + 1],
                                    _ByteData[_Counter + 2],
                                    _ByteData[_Counter + 3]);
                _Counter += 4;

                // TCOutTod
                m_TCOutTod.ForceValue = new TimeCode();
                // The wrapper first gets a new TimeCode through ForceValue, and that TimeCode then
                // decodes the next eight bytes. The counter moves by a fixed 8 whatever the
                // TimeCode reads.
                m_TCOutTod.Value.FromByte(
                            _ByteData[_Counter],
                            _ByteData[_Counter + 1],
                            _ByteData[_Counter + 2],
                            _ByteData[_Counter + 3],
                            _ByteData[_Counter + 4],
                            _ByteData[_Counter + 5],
                            _ByteData[_Counter + 6],
                            _ByteData[_Counter + 7]);
                _Counter += 8;
                
                // TCOutUsr
                m_TCOutUsr.ForceValue = new TimeCode();
                m_TCOutUsr.Value.FromByte(
                            _ByteData[_Counter],
                            _ByteData[_Counter + 1],
                            _ByteData[_Counter + 2],
                            _ByteData[_Counter + 3],
                            _ByteData[_Counter + 4],
                            _ByteData[_Counter + 5],
                            _ByteData[_Counter + 6],
                            _ByteData[_Counter + 7]);
                _Counter += 8;

                // TcPrimary
                m_TcPrimary.Value = _ByteData[_Counter];
                _Counter++;

                // DeltaAnalogLtcNowLine
                m_DeltaAnalogLtcNowLine.Value = m_DeltaAnalogLtcNowLine.Value.IPD_FromByteArray(
                                                            _ByteData[_Counter],
                                                            _ByteData[_Counter + 1],
                                                            _ByteData[_Counter + 2],
                                                            _ByteData[_Counter + 3]);
                _Counter += 4;


            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Any failure, such as a buffer too short for all 35 bytes, is logged and the
                // counter jumps to the array length, so a caller looping to the end stops instead
                // of rereading. Fields decoded before the failure keep their new values.
                _Counter = _ByteData.Length;
            }
            return _Counter;
        }

		#endregion
		#endregion
	}
}
