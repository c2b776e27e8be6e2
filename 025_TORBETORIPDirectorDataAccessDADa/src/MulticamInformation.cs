/*
 * Decodes and encodes a fixed binary block holding multicam counters, timeouts, a status bit field
 * and three sets of debug timing figures, and exposes each value as a DataPrimitif or DataObject
 * property. FromByte reads the fields in a fixed order from a start offset and returns the offset
 * just past the 53 bytes it consumes. ToByte writes the same fields in the same order, so the two
 * methods must change together. SdtiHeavy is not carried in the block; it is derived from
 * SdtiLight while parsing. Warning and the Bad_ properties read Status through IsBitRised.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class MulticamInformation : DataObjectBase<IDAMulticamInformation, MulticamInformation>, IDAMulticamInformation
    {
        #region Members
        #region Protected
        /// <summary>
        /// Field order below follows the order FromByte and ToByte use, except m_SdtiHeavy, which
        /// is computed rather than read.
        /// </summary>
        protected DataPrimitif<uint> m_NbIrq = new DataPrimitif<uint>();
        protected DataPrimitif<ushort> m_BgTaskSpeed = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_BgTaskPer100It = new DataPrimitif<ushort>();
        protected DataPrimitif<uint> m_Div2mCode = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_ExcessIrq = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiCmdTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiBdcTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_SdtiLight = new DataPrimitif<byte>();
        /// <summary>
        /// Never read from or written to the block; FromByte sets it from m_SdtiLight.
        /// </summary>
        protected DataPrimitif<byte> m_SdtiHeavy = new DataPrimitif<byte>();

        /// <summary>
        /// Bit field read by IsBitRised; bit n corresponds to the EnumStatus member whose value is
        /// n.
        /// </summary>
        protected DataPrimitif<uint> m_Status = new DataPrimitif<uint>();

        /// <summary>
        /// Each debug field holds four figures (Average, Worst, DeltaAverage, DeltaWorst), each
        /// read from two bytes. FromByte replaces the constructor's factory-made object with a new
        /// DebugDatas on every parse.
        /// </summary>
        protected DataObject<IDADebugDatas> m_StartItTaskSendCommand = new DataObject<IDADebugDatas>();
        protected DataObject<IDADebugDatas> m_EndtTaskControlManager = new DataObject<IDADebugDatas>();
        protected DataObject<IDADebugDatas> m_EndItTaskSendCommand = new DataObject<IDADebugDatas>();
        #endregion
        #region Private
        /// <summary>
        /// These three are static, so the bindings and table name are shared by every
        /// MulticamInformation instance, and assigning through one instance's property changes them
        /// for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        #endregion
        #endregion
        #region Constructor Destructor
        /// <summary>
        /// Fills the three debug wrappers with factory-created objects so their Value is set before
        /// any parse. A factory failure is only logged, so construction still completes, and any
        /// wrapper not yet assigned keeps what its own initializer gave it.
        /// </summary>
        public MulticamInformation()
            : base("MulticamInformation", 0, 0)
        {
            try
            {
                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value = DAFactory.Instance.CreateIDADebugDatas("MulticamInformation");
                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value = DAFactory.Instance.CreateIDADebugDatas("MulticamInformation");
                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value = DAFactory.Instance.CreateIDADebugDatas("MulticamInformation");
            }
            catch (System.Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

        }
        #endregion

        #region Properties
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

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> NbIrq
        {
            get { return m_NbIrq; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> BgTaskSpeed
        {
            get { return m_BgTaskSpeed; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> BgTaskPer100It
        {
            get { return m_BgTaskPer100It; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> Div2mCode
        {
            get { return m_Div2mCode; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> ExcessIrq
        {
            get { return m_ExcessIrq; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> SdtiCmdTimeOut
        {
            get { return m_SdtiCmdTimeOut; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> SdtiBdcTimeOut
        {
            get { return m_SdtiBdcTimeOut; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SdtiLight
        {
            get { return m_SdtiLight; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SdtiHeavy
        {
            get { return m_SdtiHeavy; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> Status
        {
            get { return m_Status; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDADebugDatas> StartItTaskSendCommand
        {
            get { return m_StartItTaskSendCommand; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDADebugDatas> EndItTaskControlManager
        {
            // Exposes m_EndtTaskControlManager, the second debug block in the byte order.
            get { return m_EndtTaskControlManager; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDADebugDatas> EndItTaskSendCommand
        {
            get { return m_EndItTaskSendCommand; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Appends the fields in exactly the order FromByte reads them, so a block produced here
        /// parses back at offset 0. Any exception is logged and the partial buffer is cleared, so
        /// the caller gets an empty array rather than a truncated block.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> buffer = new List<byte>();

            try
            {
                buffer.AddRange(m_NbIrq.Value.IPD_ToByteArray());
                buffer.AddRange(m_BgTaskSpeed.Value.IPD_ToByteArray());
                buffer.AddRange(m_BgTaskPer100It.Value.IPD_ToByteArray());

                buffer.AddRange(m_Div2mCode.Value.IPD_ToByteArray());

                buffer.AddRange(m_ExcessIrq.Value.IPD_ToByteArray());

                buffer.AddRange(m_SdtiCmdTimeOut.Value.IPD_ToByteArray());
                buffer.AddRange(m_SdtiBdcTimeOut.Value.IPD_ToByteArray());

                // m_SdtiHeavy is skipped because FromByte rebuilds it from this byte; writing only
                // this one byte keeps Status at the offset FromByte expects.
                buffer.Add((byte)m_SdtiLight);
                buffer.AddRange(m_Status.Value.IPD_ToByteArray());

                // The debug wrappers are cast to DataPrimitif to reach Value; each block writes
                // Average, Worst, DeltaAverage and DeltaWorst in that order.
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Average.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Worst.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaAverage.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaWorst.IPD_ToByteArray());

                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Average.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Worst.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaAverage.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaWorst.IPD_ToByteArray());

                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Average.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Worst.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaAverage.IPD_ToByteArray());
                buffer.AddRange(((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaWorst.IPD_ToByteArray());
            }
            catch (System.Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                buffer.Clear();
            }

            return buffer.ToArray();
        }

        #region User Method
        /// <summary>
        /// True whenever Status is set and non-zero, including bits 7 and above that no Bad_
        /// property reports. For example, Status 0x80 makes Warning true while every Bad_ property
        /// is false.
        /// </summary>
        public bool Warning
        {
            get
            {
                return ((!m_Status.IsNull) && (m_Status.Value != 0));
            }
        }
        
        /// <summary>
        /// Each Bad_ property tests a single Status bit, and all of them return false while Status
        /// is null.
        /// </summary>
        public bool Bad_GLK_KO
        {
            get
            {
                return IsBitRised(EnumStatus.GLK_KO);
            }
        }
        
        public bool Bad_DISK_PROBLEM
        {
            get
            {
                return IsBitRised(EnumStatus.DISK_PROBLEM);
            }
        }
        
        public bool Bad_SDTI_CONNECTION_ERROR
        {
            get
            {
                return IsBitRised(EnumStatus.SDTI_CONNECTION_ERROR);
            }
        }
        
        public bool Bad_SDTI_CORRUPTION_USED_CLIP_FIFO
        {
            get
            {
                return IsBitRised(EnumStatus.SDTI_CORRUPTION_USED_CLIP_FIFO);
            }
        }
        
        public bool Bad_SDTI_CORRUPTION_NOTIFY_LOST
        {
            get
            {
                return IsBitRised(EnumStatus.SDTI_CORRUPTION_NOTIFY_LOST);
            }
        }
        
        public bool Bad_DB_CORRUPTION_LOCAL_CLIPS
        {
            get
            {
                return IsBitRised(EnumStatus.DB_CORRUPTION_LOCAL_CLIPS);
            }
        }
        
        public bool Bad_DB_CORRUPTION_INDEX_MISMATCH
        {
            get
            {
                return IsBitRised(EnumStatus.DB_CORRUPTION_INDEX_MISMATCH);
            }
        }

        /// <summary>
        /// Members hold bit positions 0 to 6, not masks, and IsBitRised turns a position into a
        /// mask; combining members with | therefore does not describe a status value.
        /// </summary>
        [Flags]
        private enum EnumStatus : byte
        {
            GLK_KO = 0,
            DISK_PROBLEM,
            SDTI_CONNECTION_ERROR,
            SDTI_CORRUPTION_USED_CLIP_FIFO,
            SDTI_CORRUPTION_NOTIFY_LOST,
            DB_CORRUPTION_LOCAL_CLIPS,
            DB_CORRUPTION_INDEX_MISMATCH,
        }
        
        /// <summary>
        /// Builds the mask 1 &lt;&lt; position and requires that bit to be set in Status. For
        /// example, SDTI_CONNECTION_ERROR is 2, giving mask 4, so Status 0x06 returns true for it
        /// and for DISK_PROBLEM (mask 2) but false for GLK_KO (mask 1).
        /// </summary>
        private bool IsBitRised(EnumStatus _EnumStatus)
        {
            if(!m_Status.IsNull)
            {
                short mask = (short)(1 << ((byte)_EnumStatus));
                if ((m_Status.Value & mask) == mask)
                {
                    return true;
                }
            }
            
            return false;
        }
        #endregion
        #endregion

        #region IIPD_ByteDataBlock Membres

        /// <summary>
        /// Parses from the start of the array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the block starting at _StartCounterSource and returns the offset just past it,
        /// which is _StartCounterSource + 53 on success, so a caller can chain several blocks in
        /// one buffer. Positions relative to the start are NbIrq 0-3, BgTaskSpeed 4-5,
        /// BgTaskPer100It 6-7, Div2mCode 8-11, ExcessIrq 12-15, the two timeouts 16-23, SdtiLight
        /// 24 and Status 25-28. These are followed by three 8-byte debug blocks at 29-52.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCounter = _StartCounterSource;

            try
            {
                // Each value is rebuilt from its bytes through IPD_FromByteArray called on the
                // current value, and the counter then advances by the number of bytes passed.
                m_NbIrq.ForceValue = m_NbIrq.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;
                m_BgTaskSpeed.ForceValue = m_BgTaskSpeed.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                m_BgTaskPer100It.ForceValue = m_BgTaskPer100It.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;

                m_Div2mCode.ForceValue = m_Div2mCode.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;

                m_ExcessIrq.ForceValue = m_ExcessIrq.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;

                m_SdtiCmdTimeOut.ForceValue = m_SdtiCmdTimeOut.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;
                m_SdtiBdcTimeOut.ForceValue = m_SdtiBdcTimeOut.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;

                m_SdtiLight.ForceValue = _ByteData[iCounter];
                iCounter += 1;
                // Heavy is the remainder to 100: light 30 gives heavy 70 and light 100 gives 0.
                // Any light above 100 gives heavy 0 instead of letting the byte subtraction wrap.
                if (m_SdtiLight.Value <= 100)
                {
                     m_SdtiHeavy.ForceValue = (byte)(100 - m_SdtiLight.Value);
                }
                else
                {
                     m_SdtiHeavy.ForceValue = (byte)0;
                }
                
                // Status follows SdtiLight directly, because the derived SdtiHeavy takes no bytes.
                m_Status.ForceValue = m_Status.ForceValue.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3]);
                iCounter += 4;

                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).ForceValue = new DebugDatas();
                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Average = ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Average.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                // The line above replaced the debug object with a new DebugDatas, so figures from
                // an earlier parse or from the constructor's factory object do not carry over;
                // each figure takes two bytes.
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Worst = ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.Worst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaAverage = ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaAverage.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaWorst = ((DataPrimitif<IDADebugDatas>)m_StartItTaskSendCommand).Value.DeltaWorst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;

                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).ForceValue = new DebugDatas();
                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Average = ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Average.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Worst = ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.Worst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaAverage = ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaAverage.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaWorst = ((DataPrimitif<IDADebugDatas>)m_EndtTaskControlManager).Value.DeltaWorst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;

                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).ForceValue = new DebugDatas();
                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Average = ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Average.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Worst = ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.Worst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaAverage = ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaAverage.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
                ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaWorst = ((DataPrimitif<IDADebugDatas>)m_EndItTaskSendCommand).Value.DeltaWorst.IPD_FromByteArray(_ByteData[iCounter], _ByteData[iCounter + 1]);
                iCounter += 2;
            }
            catch (System.Exception _e)
            {
                // On any failure, such as an index past the end of a short array, the error is
                // logged and the counter is set to the array length so the caller treats the
                // buffer as consumed. Fields parsed before the failure keep their new values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                iCounter = _ByteData.Length;
            }

            return iCounter;
        }

        #endregion
    }
}
