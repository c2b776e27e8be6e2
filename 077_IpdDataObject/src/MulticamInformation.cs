/*
 * Carries diagnostic figures from a multicam unit: several counters and timeouts, an SdtiLight
 * value, a Status bitmask and three DebugDatas timing records. Each Bad_* property tests one bit
 * of Status through IsBitRised, and Warning is true whenever any status bit is set. ToByte and
 * FromByte share a fixed 53-byte layout: two 2-byte and five 4-byte numbers, one byte of
 * SdtiLight, and three DebugDatas records of four 2-byte values each. SdtiHeavy is not in that
 * layout; FromByte derives it from SdtiLight, so both methods must change together.
 */
using System;
using System.Collections.Generic;

using IpdDataObject.Classes;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class MulticamInformation : DataObjectBase
    {
        #region DataObjectBase properties

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return MulticamInformation.s_PropertiesBinding; }
            set { MulticamInformation.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return MulticamInformation.s_DBPropertiesBinding; }
            set { MulticamInformation.s_DBPropertiesBinding = value; }
        }

        // Default table name
        public override string TableName
        {
            get { return MulticamInformation.s_TableName; }
            set { MulticamInformation.s_TableName = value; }
        } 
        #endregion

        /// <summary>
        /// Indicates a problem on the GLK plug card
        /// </summary>       
        public bool Bad_GLK_KO
        {
            // True only when bit 0 of Status is set; a null Status reads as false.
            get { return IsBitRised(EnumStatus.GLK_KO); }
        }

        /// <summary>
        /// Indicates a write problem to a disk
        /// </summary>
        public bool Bad_DISK_PROBLEM
        {
            get { return IsBitRised(EnumStatus.DISK_PROBLEM); }
        }

        /// <summary>
        /// Indicates tath the SDTI connexion is broken
        /// </summary>
        public bool Bad_SDTI_CONNECTION_ERROR
        {
            get { return IsBitRised(EnumStatus.SDTI_CONNECTION_ERROR); }
        }

        /// <summary>
        /// Indicates that data corruption has occurred between the SDTI clip FIFO and local clip
        /// </summary>
        public bool Bad_SDTI_CORRUPTION_USED_CLIP_FIFO
        {
            get { return IsBitRised(EnumStatus.SDTI_CORRUPTION_USED_CLIP_FIFO); }
        }

        /// <summary>
        /// Indicates that data has been lost between the Windows SDTI driver and the USC
        /// </summary>
        public bool Bad_SDTI_CORRUPTION_NOTIFY_LOST
        {
            get { return IsBitRised(EnumStatus.SDTI_CORRUPTION_NOTIFY_LOST); }
        }

        /// <summary>
        /// Indicates that data corruption has occurred between the SDRAM local clips and storage (HW problem, SW problem, etc.)
        /// </summary>
        public bool Bad_DB_CORRUPTION_LOCAL_CLIPS
        {
            get { return IsBitRised(EnumStatus.DB_CORRUPTION_LOCAL_CLIPS); }
        }
     
        /// <summary>
        /// Indicates that data has been lost between the USC and the storage (-1 returned due an index mismatch or a negative clip duration). This should not be confused with the end-of-clip detection which returns a -1 to the fetch_clip function also. This error is detected on a higher level.
        /// </summary>
        public bool Bad_DB_CORRUPTION_INDEX_MISMATCH
        {
            // Bit 6, the highest bit any Bad_* property checks.
            get { return IsBitRised(EnumStatus.DB_CORRUPTION_INDEX_MISMATCH); }
        }

        /// <summary>
        /// Shifts 1 left by the enum value to build a mask and checks that Status has that bit. For
        /// example, Status 6 (binary 110) with DISK_PROBLEM (1) gives mask 2, and 6 &amp; 2 = 2, so
        /// the result is true. With GLK_KO (0) the mask is 1 and 6 &amp; 1 = 0, so the result is
        /// false. A null Status always gives false.
        /// </summary>
        private bool IsBitRised(EnumStatus _EnumStatus)
        {
            if(!m_Status.IsNull)
            {            
                if(((int)m_Status.Value & (1 << (byte)_EnumStatus)) == (int)(1 << (byte)_EnumStatus))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for any nonzero Status, including bits above 6 that no Bad_* property reports; for
        /// Status 0x80, Warning is true while every Bad_* property is false.
        /// </summary>
        public bool Warning
        {
            get 
            {
                return !m_Status.IsNull && m_Status.Value != 0;
            }
        }
        #region private members
        /// <summary>
        /// Counter fields, each serialized at the width of its type: 4 bytes for uint, 2 for ushort
        /// and 1 for byte.
        /// </summary>
        protected DataPrimitif<uint> m_NbIrq = new DataPrimitif<uint>();
        protected DataPrimitif<ushort> m_BgTaskSpeed = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_BgTaskPer100It = new DataPrimitif<ushort>();
        
        /// <summary>
        /// Div2mCode, ExcessIrq and the two SDTI timeouts are written back to back as 4-byte values
        /// after BgTaskPer100It.
        /// </summary>
        protected DataPrimitif<uint> m_Div2mCode = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_ExcessIrq = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiCmdTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SdtiBdcTimeOut = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_SdtiLight = new DataPrimitif<byte>();
        /// <summary>
        /// Never read from or written to the byte stream. FromByte sets it to 100 minus SdtiLight,
        /// or to 0 when SdtiLight exceeds 100.
        /// </summary>
        protected DataPrimitif<byte> m_SdtiHeavy = new DataPrimitif<byte>();
        /// <summary>
        /// Bitmask read by IsBitRised and Warning; its bit positions are the EnumStatus values.
        /// </summary>
        protected DataPrimitif<uint> m_Status = new DataPrimitif<uint>();

        /// <summary>
        /// Three timing records, each serialized as Average, Worst, DeltaAverage and DeltaWorst in
        /// that order.
        /// </summary>
        protected DataObject<DebugDatas> m_StartItTaskSendCommand = new DataObject<DebugDatas>();
        protected DataObject<DebugDatas> m_EndtTaskControlManager = new DataObject<DebugDatas>();
        protected DataObject<DebugDatas> m_EndItTaskSendCommand = new DataObject<DebugDatas>();

        /// <summary>
        /// Static maps for this class only, shared by all its instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;//For this class
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; //For this class
        private static string s_TableName = "";

        #endregion 

        #region public members

        /// <summary>
        /// Every column in this class uses the attribute's parameterless form.
        /// </summary>
        [FieldDBName()]
        public DataPrimitif<uint> NbIrq 
        { 
            get { return m_NbIrq; } 
        }

        [FieldDBName()]
        public DataPrimitif<ushort> BgTaskSpeed 
        {
            get { return m_BgTaskSpeed; } 
        } 

        [FieldDBName()]
        public DataPrimitif<ushort> BgTaskPer100It 
        {
            get { return m_BgTaskPer100It; } 
        } 

        [FieldDBName()]
        public DataPrimitif<uint> Div2mCode 
        {
            get { return m_Div2mCode; } 
        } 

        [FieldDBName()]
        public DataPrimitif<uint> ExcessIrq 
        {
            get { return m_ExcessIrq; } 
        } 

        [FieldDBName()]
        public DataPrimitif<uint> SdtiCmdTimeOut 
        {
            get { return m_SdtiCmdTimeOut; } 
        } 

        [FieldDBName()]
        public DataPrimitif<uint> SdtiBdcTimeOut 
        {
            get { return m_SdtiBdcTimeOut; } 
        } 

        [FieldDBName()]
        public DataPrimitif<byte> SdtiLight 
        {
            get { return m_SdtiLight; } 
        } 

        [FieldDBName()]
        public DataPrimitif<byte> SdtiHeavy 
        { 
            get { return m_SdtiHeavy; } 
        }

        [FieldDBName()]
        public DataPrimitif<uint> Status 
        {
            get { return m_Status; } 
        } 

        [FieldDBName()]
        public DataObject<DebugDatas> StartItTaskSendCommand 
        {
            get { return m_StartItTaskSendCommand; } 
        }
        /// <summary>
        /// Exposes the field m_EndtTaskControlManager.
        /// </summary>
        [FieldDBName()]
        public DataObject<DebugDatas> EndItTaskControlManager 
        {
            get { return m_EndtTaskControlManager; } 
        }
        [FieldDBName()]
        public DataObject<DebugDatas> EndItTaskSendCommand 
        {
            get { return m_EndItTaskSendCommand; } 
        }     
        #endregion

        #region Constructors

        /// <summary>
        /// Only passes the class name to the base; all fields keep their inline initial wrappers.
        /// </summary>
        public MulticamInformation()
            : base("MulticamInformation")
        {
            
        }
        #endregion Constructors

        /// <summary>
        /// Writes the 53-byte layout in the same order FromByte reads it, skipping SdtiHeavy
        /// because it is derived on reading. If any step throws, the exception is logged and the
        /// list is cleared, so the caller gets an empty array instead of a partial record.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> datas = new List<byte>();
            try
            {            
                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_NbIrq));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_BgTaskSpeed));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_BgTaskPer100It));

                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_Div2mCode));
                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_ExcessIrq));
                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_SdtiCmdTimeOut));
                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_SdtiBdcTimeOut));
                // SdtiLight is the single 1-byte field; everything else is 2 or 4 bytes.
                datas.Add(m_SdtiLight);
                datas.AddRange(CConvert.Converter.UInt32ToByteArray(m_Status));

                // Each DebugDatas contributes 8 bytes: four ushorts.
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_StartItTaskSendCommand.Value.Average ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_StartItTaskSendCommand.Value.Worst));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_StartItTaskSendCommand.Value.DeltaAverage ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_StartItTaskSendCommand.Value.DeltaWorst ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndtTaskControlManager.Value.Average ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndtTaskControlManager.Value.Worst ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndtTaskControlManager.Value.DeltaAverage ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndtTaskControlManager.Value.DeltaWorst ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndItTaskSendCommand.Value.Average ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndItTaskSendCommand.Value.Worst ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndItTaskSendCommand.Value.DeltaAverage ));
                datas.AddRange(CConvert.Converter.UInt16ToByteArray(m_EndItTaskSendCommand.Value.DeltaWorst));
            }
            catch (Exception e)
            {
                //others in Log file
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                datas.Clear();
            }
            return datas.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the layout starting at _StartCounterSource and returns the offset just past it,
        /// which is the start plus 53 on success; starting at 0, it returns 53. Each value is
        /// copied into a small array for the converter, and then the offset advances by its width.
        /// A buffer shorter than the layout throws inside the try; this is logged and the array
        /// length is returned. Values assigned before the failure keep their new contents.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int m_Counter = _StartCounterSource;
            try
            {
                     
                // NbIrq occupies offsets 0 to 3 relative to the start offset.
                m_NbIrq.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;

                // BgTaskSpeed sits at offsets 4 to 5 and BgTaskPer100It at 6 to 7.
                m_BgTaskSpeed.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_BgTaskPer100It.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                

                
                // Offsets 8 to 23 hold Div2mCode, ExcessIrq, SdtiCmdTimeOut and SdtiBdcTimeOut, 4
                // bytes each.
                m_Div2mCode.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;
                m_ExcessIrq.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;
                m_SdtiCmdTimeOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;
                m_SdtiBdcTimeOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;
                // SdtiLight is the single byte at offset 24.
                m_SdtiLight.ForceValue = _ByteData[m_Counter];
                ++m_Counter;
                // Clip the value 
                if (m_SdtiLight.Value <= 100)
                {
                    m_SdtiHeavy.ForceValue = (byte)(100 - m_SdtiLight.Value);
                }
                else
                {
                    m_SdtiHeavy.ForceValue = 0;
                }
                // Status occupies offsets 25 to 28, right after SdtiLight with no SdtiHeavy byte
                // in between, matching ToByte.
                m_Status.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1], _ByteData[m_Counter + 2], _ByteData[m_Counter + 3] });
                m_Counter += 4;
                                     
                // A fresh DebugDatas is created before its fields are filled, so earlier record
                // contents are not reused. This record covers offsets 29 to 36.
                m_StartItTaskSendCommand.ForceValue = new DebugDatas();
                m_StartItTaskSendCommand.Value.Average = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_StartItTaskSendCommand.Value.Worst= CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_StartItTaskSendCommand.Value.DeltaAverage = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_StartItTaskSendCommand.Value.DeltaWorst = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;

                // Second timing record, offsets 37 to 44.
                m_EndtTaskControlManager.ForceValue = new DebugDatas();
                m_EndtTaskControlManager.Value.Average = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndtTaskControlManager.Value.Worst = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndtTaskControlManager.Value.DeltaAverage = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndtTaskControlManager.Value.DeltaWorst = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;

                // Third timing record, offsets 45 to 52, which ends the 53-byte layout.
                m_EndItTaskSendCommand.ForceValue = new DebugDatas();
                m_EndItTaskSendCommand.Value.Average = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndItTaskSendCommand.Value.Worst = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndItTaskSendCommand.Value.DeltaAverage = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                m_EndItTaskSendCommand.Value.DeltaWorst = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[m_Counter], _ByteData[m_Counter + 1] });
                m_Counter += 2;
                  
            }
            catch (Exception e)
            {
                // others in Log file
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                m_Counter = _ByteData.Length;
            }
            return m_Counter;
        }

        

        /// <summary>
        /// Four ushort timing values compared field by field; the outer class serializes them, not
        /// this class.
        /// </summary>
        public class DebugDatas : IComparable, IEquatable<DebugDatas>
        {
            public ushort Average;
            public ushort Worst;
            public ushort DeltaAverage;
            public ushort DeltaWorst;

            #region IComparable Membres

            /// <summary>
            /// Returns 0 for equal records and -1 for everything else, so it tests equality only
            /// and gives no ordering. For two different records, a.CompareTo(b) and b.CompareTo(a)
            /// are both -1.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (Equals(obj))
                {
                    return 0;
                }
                return -1;
            }
          
            #endregion

            #region IEquatable<DebugDatas> Membres

            /// <summary>
            /// Compares all four fields; returns false for null or for any object that is not a
            /// DebugDatas.
            /// </summary>
            public bool Equals(object other)
            {
                return
                    (other is DebugDatas) &&
                    (Average == ((DebugDatas)other).Average) &&
                    (Worst == ((DebugDatas)other).Worst) &&
                    (DeltaAverage == ((DebugDatas)other).DeltaAverage) &&
                    (DeltaWorst == ((DebugDatas)other).DeltaWorst);
            }
            /// <summary>
            /// Routes to the object overload, so both paths share one comparison.
            /// </summary>
            public bool Equals(DebugDatas other)
            {
                return Equals((object)other);

            }
            #endregion
            

        }

        /// <summary>
        /// Values are bit positions (0 to 6), not masks, and IsBitRised shifts them into masks. A
        /// new status bit therefore takes the next position, not a power of two.
        /// </summary>
        [Flags]
        private enum EnumStatus : byte
        {
            GLK_KO = 0,
            DISK_PROBLEM = 1,
            SDTI_CONNECTION_ERROR = 2,
            SDTI_CORRUPTION_USED_CLIP_FIFO = 3,
            SDTI_CORRUPTION_NOTIFY_LOST = 4,
            DB_CORRUPTION_LOCAL_CLIPS = 5,
            DB_CORRUPTION_INDEX_MISMATCH = 6,
        };
    }


}
