/*
 * Wraps a list of TargetJobProgressInfo records and serializes it as a four-byte count followed by
 * each record's own bytes, in list order. FromByte rebuilds the list from that layout, and any
 * failure leaves the list empty and returns the buffer length. The binding and table-name
 * properties are backed by static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("TargetJobProgressInfos")]
    [Serializable]
    internal class TargetJobProgressInfos : DataObjectBase<IDATargetJobProgressInfos, TargetJobProgressInfos>, IDATargetJobProgressInfos
    {
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TargetJobProgressInfos.s_PropertiesBinding; }
            set { TargetJobProgressInfos.s_PropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TargetJobProgressInfos.s_DBPropertiesBinding; }
            set { TargetJobProgressInfos.s_DBPropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        public override string TableName
        {
            get { return TargetJobProgressInfos.s_TableName; }
            set { TargetJobProgressInfos.s_TableName = value; }
        }

        static private string s_TableName = string.Empty;

        [FieldDBName(WsdlIgnore= true,FieldName="TargetJobProgressInfoList",IsPrimaryKey=true,IsNullable=false,IsFilterParameter=true, UsedForClone = true)]
        public ClonableList<IDATargetJobProgressInfo> TargetJobProgressInfoList
        {
            get { return m_TargetJobProgressInfoList; }
        }

        private ClonableList<IDATargetJobProgressInfo> m_TargetJobProgressInfoList = new ClonableList<IDATargetJobProgressInfo>();

        public TargetJobProgressInfos()
            : base("TargetJobProgressInfos")
        {

        }

        /// <summary>
        /// If writing an item fails, the catch logs it and throws it again, so a buffer whose
        /// count at the front gives more items than it holds is never returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> byteData = new List<byte>();

            try
            {
                // The count goes first so that FromByte knows how many records to read.
                byteData.AddRange(m_TargetJobProgressInfoList.Count.IPD_ToByteArray());

                for (int i = 0; i < m_TargetJobProgressInfoList.Count; i++)
                {
                    // Each record appends its own layout; an exception from a record's ToByte
                    // reaches the catch below and is rethrown.
                    byteData.AddRange(m_TargetJobProgressInfoList[i].ToByte());
                }


            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                throw;
            }

            return byteData.ToArray();
        }

        public override Int32 FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Returns the offset after the last record, or the buffer length if anything fails.
        /// </summary>
        public override Int32 FromByte(Int32 _startCounterSource, byte[] _byteData)
        {
            Int32 iStartCounter = _startCounterSource;
            Int32 iSizeOfList = 0;

            try
            {
                // The list is cleared first so that a reused instance never mixes old entries with
                // newly read ones.
                m_TargetJobProgressInfoList.Clear();
                iSizeOfList = iSizeOfList.IPD_FromByteArray(_byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++], _byteData[iStartCounter++]);

                // Each record takes at least one byte, so a count larger than the bytes left
                // cannot fit; for example, a count of 1000 with 200 bytes left throws before any
                // record is read.
                if (iSizeOfList > _byteData.Length - iStartCounter)
                {
                    throw new IndexOutOfRangeException("List size exceeds the available data");
                }

                for (int i = 0; i < iSizeOfList; i++)
                {
                    if (iStartCounter >= _byteData.Length)
                    {
                        throw new IndexOutOfRangeException("Progress info data ended before all entries were read");
                    }
                    // A fresh instance is made for each record, so no field values carry over from
                    // the previous entry.
                    TargetJobProgressInfo tstepIndex = new TargetJobProgressInfo();
                    // Each record returns the offset where the next one begins; after a failure
                    // that offset is the buffer length, and the check above throws.
                    iStartCounter = tstepIndex.FromByte(iStartCounter, _byteData);
                    m_TargetJobProgressInfoList.Add(tstepIndex);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Clearing drops the records parsed before the failure, so a caller gets either
                // the whole list or an empty one.
                m_TargetJobProgressInfoList.Clear();
                iStartCounter = _byteData.Length;
            }

            return iStartCounter;
        }
    }
}
