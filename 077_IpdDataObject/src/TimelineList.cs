/*
 * Holds a list of timeline ids and serializes it as a 2-byte count followed by one 2-byte value
 * per id. It derives from DataObjectBase directly and writes no base bytes, so FromByte starts
 * reading at the given offset. The property bindings, the database bindings and the table name
 * live in static fields that every TimelineList instance shares through the overridden properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections;
    using System.Collections.Generic;


    [Serializable]
    public class TimelineList : DataObjectBase
    {
        /// <summary>
        /// Static, so a single dictionary serves all instances. It is reached only through the
        /// PropertiesBinding override.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        private static string s_TableName = "";


        internal override  Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TimelineList.s_PropertiesBinding; }
            set { TimelineList.s_PropertiesBinding = value; }
        }



        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TimelineList.s_DBPropertiesBinding; }
            set { TimelineList.s_DBPropertiesBinding = value; }
        }


        /// <summary>
        /// The setter writes the static field, so setting TableName on any one instance changes it
        /// for all of them.
        /// </summary>
        public override string TableName
        {
            set { TimelineList.s_TableName = value; }
            get { return TimelineList.s_TableName; }
        }

        #region Attribut
        public DataPrimitif<UInt16> NbrTimeline
        { get { return m_NbrTimeline; } }

        protected DataPrimitif<UInt16> m_NbrTimeline = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16>[] m_aTimelineID;
        public DataPrimitif<UInt16>[] aTimelineID
        { get { return m_aTimelineID; } }

        #endregion


        #region Constructor
        public TimelineList()
            : base("TimelineList", 0, 0)
        {
            // Starts as an empty array, so ToByte on a new object writes a count of zero and no
            // ids.
            m_aTimelineID = new DataPrimitif<ushort>[0];
        }
        #endregion



        #region overrideInterface
        //Binary Export and Import
        public override byte[] ToByte()
        {
            Byte[] aRes = null;
            try
            {
                ArrayList sRes = new ArrayList();


                if (m_aTimelineID == null)
                {
                    // With no array, only the count is written, after Reset, and no ids follow.
                    m_NbrTimeline.Reset();
                    foreach (Byte data in Converter.UInt16ToByteArray(m_NbrTimeline.Value)) sRes.Add(data);
                }
                else
                {
                    // The count is recomputed from the array length, so the count written always
                    // matches the ids that follow. More than 65535 ids makes Convert.ToUInt16
                    // throw, and ToByte then returns null.
                    m_NbrTimeline.Value = Convert.ToUInt16(m_aTimelineID.Length);
                    sRes.AddRange(Converter.UInt16ToByteArray(m_NbrTimeline.Value));

                    // Example: for ids 7 and 9 the output is six bytes: the count 2, then 7, then
                    // 9, each as two bytes.
                    foreach(DataPrimitif<UInt16> aTimelineID in  m_aTimelineID)
                    {
                        sRes.AddRange(Converter.UInt16ToByteArray(aTimelineID.Value)); 
                    }

                }
                aRes = new Byte[sRes.Count];
                sRes.CopyTo(0, aRes, 0, sRes.Count);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Returns null on failure, unlike the argument classes, which return an empty array.
            return aRes;
        }

        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            Int32 iCpt = _StartCounterSource;
            try
            {
                m_NbrTimeline.ForceValue = Converter.ByteArrayToUInt16(_ByteData[iCpt], _ByteData[iCpt + 1]);
                iCpt += 2;
                // The array is sized from the count just read, and each entry needs two more
                // bytes. A count of 3 needs eight bytes from the offset.
                m_aTimelineID = new DataPrimitif<ushort>[m_NbrTimeline];
                for (int i = 0; i < m_NbrTimeline; i++)
                {
                    m_aTimelineID[i] = new DataPrimitif<UInt16>();
                    m_aTimelineID[i].Value = Converter.ByteArrayToUInt16(_ByteData[iCpt], _ByteData[iCpt + 1]);
                    iCpt += 2;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A buffer shorter than the count requires ends here. The buffer length is
                // returned so the caller stops parsing.
                iCpt = _ByteData.Length;
            }

            return iCpt;
        }

        #endregion
    }
}
